/*
 * Supplies arrival rows to a list, with row 0 always drawn as a column header. The constructor
 * starts an asynchronous fetch. When flights arrive, a null placeholder is added first and the
 * flights after it, so each flight's list index equals its row position. Rows after the header are
 * recycled through a holder stored in the view's tag, and long status and place texts are cut
 * short with an ellipsis.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using FlightInfo.Models;
using UrlImageViewHelperLibrary;
using Exception = System.Exception;

namespace FlightInfo.Android.Obvino.DataHelpers
{
    public class ArrivalAdapter : BaseAdapter<Flight>
    {
        /// <summary>
        /// Empty until the fetch completes, so Count is 0 and not even the header is shown;
        /// afterwards it holds null at index 0 followed by the flights.
        /// </summary>
        private readonly List<Flight> _arrivalsList;
        
        private readonly LayoutInflater _layoutInflater;

        private class ArrivalViewHolder : Java.Lang.Object
        {
            public ImageView Logo { get; set; }
            public TextView Destination { get; set; }
            public TextView FlightNumber { get; set; }
            public TextView ArrivalStatus { get; set; }
            public TextView ScheduledTime { get; set; }
        }
        
        public ArrivalAdapter(Context context)
        {
            _layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            
            if (_arrivalsList == null)
                _arrivalsList = new List<Flight>();

            GetArrivals();
        }

        private async void GetArrivals()
        {
            try
            {
                var arrivals = await MainDataSource.Arrivals();
                if (arrivals != null)
                {
                    // The null entry reserves index 0 for the header row that GetView draws
                    // instead of a flight.
                    _arrivalsList.Add(null);
                    _arrivalsList.AddRange(arrivals);
                    NotifyDataSetChanged();
                }
            }
            catch (Exception ex)
            {
                global::Android.Util.Log.Info("BD", ex.Message);
            }
        }

        public override Flight this[int position]
        {
            get { return _arrivalsList[position]; }
        }

        public override long GetItemId(int position)
        {
            // Ids are plain positions, header included.
            return position;
        }

        /// <summary>
        /// Inflated fresh for every call, without a parent; its four column titles are set to the
        /// regular font in bold style.
        /// </summary>
        private View GetHeader()
        {
            var theView = _layoutInflater.Inflate(Resource.Layout.ArrivalsTitle, null, false);
            var typeface = global::Android.Graphics.Typeface.CreateFromAsset(theView.Context.Assets, "fonts/HelveticaNeue.otf");
            theView.FindViewById<TextView>(Resource.Id.tvFlightNumberTextView).SetTypeface(typeface, global::Android.Graphics.TypefaceStyle.Bold);
            theView.FindViewById<TextView>(Resource.Id.tvDestinationTextView).SetTypeface(typeface, global::Android.Graphics.TypefaceStyle.Bold);
            theView.FindViewById<TextView>(Resource.Id.tvTimeTextView).SetTypeface(typeface, global::Android.Graphics.TypefaceStyle.Bold);
            theView.FindViewById<TextView>(Resource.Id.tvStatusTextView).SetTypeface(typeface, global::Android.Graphics.TypefaceStyle.Bold);

            return theView;
        }
        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            if (position == 0)
            {
                return GetHeader();
            }
            
            ArrivalViewHolder holder=null;

            var view = convertView;
            if (view != null)
            {
                // The view id's resource name tells an item row apart from the header. Only a view
                // whose name contains the item layout marker has its holder reused; otherwise a
                // new item row is inflated.
                var ctrlType = view.Resources.GetResourceName(view.Id);

                if (ctrlType.Contains("arrivalItemLayout"))
                    holder = view.Tag as ArrivalViewHolder;
            }

            if (holder == null)
            {
                holder = new ArrivalViewHolder();

                view = _layoutInflater.Inflate(Resource.Layout.ArrivalItem, parent, false);
                holder.Logo = view.FindViewById<ImageView>(Resource.Id.ivLogo);
                holder.Destination = view.FindViewById<TextView>(Resource.Id.tvDestination);
                holder.FlightNumber = view.FindViewById<TextView>(Resource.Id.tvFlightNumber);
                holder.ArrivalStatus = view.FindViewById<TextView>(Resource.Id.tvArrivalStatus);
                holder.ScheduledTime = view.FindViewById<TextView>(Resource.Id.tvScheduledTime);
                
                var typeface = global::Android.Graphics.Typeface.CreateFromAsset(view.Context.Assets, "fonts/HelveticaNeue.otf");
                var tfBold = global::Android.Graphics.Typeface.CreateFromAsset(view.Context.Assets, "fonts/HelveticaNeue-Bold.otf");
                holder.Destination.Typeface = tfBold;
                holder.FlightNumber.Typeface = typeface;
                holder.ArrivalStatus.Typeface = tfBold;
                holder.ScheduledTime.Typeface = typeface;

                view.Tag = holder;
            }

            // Odd positions use list_background_lam and even ones list_background, so the first
            // flight, at position 1, gets list_background_lam.
            view.SetBackgroundResource(position % 2 == 1 ? Resource.Drawable.list_background_lam : Resource.Drawable.list_background);

            var arrival = _arrivalsList[position];
            
            UrlImageViewHelper.SetUrlDrawable(holder.Logo, arrival.AirlineLogo, Resource.Drawable.BusinessLogo, 100000L);
            holder.FlightNumber.Text = arrival.FlightNumber;
            holder.ScheduledTime.Text = arrival.Schedule;
            holder.Destination.Text = arrival.FromU;
            holder.ArrivalStatus.Text = arrival.StatusU;
            // Statuses over 7 characters keep their first 6 plus "...": an 8-character status
            // becomes 6 characters and an ellipsis, while a 7-character one is left whole.
            if(holder.ArrivalStatus.Text.Length > 7)
                holder.ArrivalStatus.Text = holder.ArrivalStatus.Text.Substring(0, 6) + "...";

            // Place names over 12 characters keep the first 12 followed by "...", so a
            // 15-character name is still shown as 15 characters in all.
            if (holder.Destination.Text.Length > 12)
                holder.Destination.Text = holder.Destination.Text.Substring(0, 12) + "...";

            return view;
        }

        public override int Count
        {
            get { return _arrivalsList.Count; }
        }

        /// <summary>
        /// Returns null for position 0, the header slot, since callers pass row positions directly.
        /// </summary>
        public Flight GetArrivalByPosition(int position)
        {
            return _arrivalsList[position];
        }
    }
}
