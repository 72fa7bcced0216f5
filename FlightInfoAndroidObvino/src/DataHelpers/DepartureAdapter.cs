/*
 * Supplies departure rows to a list in the same shape as the arrivals list. Row 0 is a column
 * header, a null placeholder occupies index 0 once data arrives, and the flights follow so list
 * indexes match row positions. The constructor starts an asynchronous fetch, and the list redraws
 * when flights come back. Item rows are recycled through a holder in the view's tag, and long
 * status and place texts are shortened with an ellipsis.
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
    public class DepartureAdapter : BaseAdapter<Flight>
    {
        /// <summary>
        /// Starts empty, so Count is 0 and nothing, not even the header, is shown until the fetch
        /// adds its entries.
        /// </summary>
        private readonly List<Flight> _departureList;
        
        private readonly LayoutInflater _layoutInflater;

        private class DepartureViewHolder : Java.Lang.Object
        {
            public ImageView Logo { get; set; }
            public TextView Destination { get; set; }
            public TextView FlightNumber { get; set; }
            public TextView DepartureStatus { get; set; }
            public TextView ScheduledTime { get; set; }
            public TextView DepartureDestination { get; set; }
        }
        public DepartureAdapter(Context context)
        {
            _layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            if (_departureList == null)
                _departureList = new List<Flight>();

            GetDepartures();
        }

        /// <summary>
        /// Async void, so the constructor returns at once. A null result leaves the list empty, and
        /// an exception is caught with only its message logged under the BD tag.
        /// </summary>
        private async void GetDepartures()
        {
            try
            {
                var departures = await MainDataSource.Departures();
                if (departures != null)
                {
                    // Index 0 is kept for the header, so the first departure sits at position 1.
                    _departureList.Add(null);
                    _departureList.AddRange(departures);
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
            get { return _departureList[position]; }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Creates a new, unrecycled header view on every call, with its column titles in the
        /// regular font in bold style, and measures it before returning.
        /// </summary>
        private View GetHeader()
        {
            var theView = _layoutInflater.Inflate(Resource.Layout.DepartureTitles, null, false);
            var typeface = global::Android.Graphics.Typeface.CreateFromAsset(theView.Context.Assets, "fonts/HelveticaNeue.otf");
            theView.FindViewById<TextView>(Resource.Id.tvFlightNumberTextView).SetTypeface(typeface, global::Android.Graphics.TypefaceStyle.Bold);
            theView.FindViewById<TextView>(Resource.Id.tvDestinationTextView).SetTypeface(typeface, global::Android.Graphics.TypefaceStyle.Bold);
            theView.FindViewById<TextView>(Resource.Id.tvTimeTextView).SetTypeface(typeface, global::Android.Graphics.TypefaceStyle.Bold);
            theView.FindViewById<TextView>(Resource.Id.tvStatusTextView).SetTypeface(typeface, global::Android.Graphics.TypefaceStyle.Bold);
            theView.Measure(int.MinValue, 40);
            theView.RequestLayout();
            return theView;
        }
        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            if (position == 0)
            {
                return GetHeader();
            }
            
            DepartureViewHolder holder = null;

            var view = convertView;
            if (view != null)
            {
                // A recycled view's holder is reused only when its id's resource name contains the
                // departure item marker; the header or any other view falls through to inflating a
                // fresh item row.
                var ctrlType = view.Resources.GetResourceName(view.Id);

                if (ctrlType.Contains("departureItemLayout"))
                    holder = view.Tag as DepartureViewHolder;
            }

            if (holder == null)
            {
                holder = new DepartureViewHolder();

                view = _layoutInflater.Inflate(Resource.Layout.DepartureItem, parent, false);
                holder.Logo = view.FindViewById<ImageView>(Resource.Id.ivLogo);
                holder.Destination = view.FindViewById<TextView>(Resource.Id.tvDestination);
                holder.FlightNumber = view.FindViewById<TextView>(Resource.Id.tvFlightNumber);
                holder.DepartureStatus = view.FindViewById<TextView>(Resource.Id.tvDepartureStatus);
                holder.ScheduledTime = view.FindViewById<TextView>(Resource.Id.tvScheduledTime);
                holder.DepartureDestination = view.FindViewById<TextView>(Resource.Id.tvOrigin);

                var typeface = global::Android.Graphics.Typeface.CreateFromAsset(view.Context.Assets, "fonts/HelveticaNeue.otf");
                // Three typefaces are loaded from assets for each newly inflated row: regular,
                // light and bold.
                var typeface2 = global::Android.Graphics.Typeface.CreateFromAsset(view.Context.Assets, "fonts/HelveticaNeue-Light.otf");
                var tfBold = global::Android.Graphics.Typeface.CreateFromAsset(view.Context.Assets, "fonts/HelveticaNeue-Bold.otf");
                holder.Destination.Typeface = tfBold;
                holder.FlightNumber.Typeface = typeface;
                holder.DepartureStatus.Typeface = tfBold;
                holder.ScheduledTime.Typeface = typeface;
                holder.DepartureDestination.Typeface = typeface2;

                view.Tag = holder;
            }

            // Positions alternate drawables: odd ones use list_background_lam and even ones
            // list_background, so the first departure, at position 1, takes list_background_lam.
            view.SetBackgroundResource(position % 2 == 1 ? Resource.Drawable.list_background_lam : Resource.Drawable.list_background);

            var departure = _departureList[position];
            
            UrlImageViewHelper.SetUrlDrawable(holder.Logo, departure.AirlineLogo, Resource.Drawable.BusinessLogo, 100000L);
            holder.FlightNumber.Text = departure.FlightNumber;
            holder.ScheduledTime.Text = departure.Schedule;
            holder.Destination.Text = departure.FromU;
            holder.DepartureStatus.Text = departure.StatusU;
            // A status longer than 7 characters keeps its first 6 plus "...", so a 10-character
            // status is shown as 9 characters.
            if (holder.DepartureStatus.Text.Length > 7)
                holder.DepartureStatus.Text = holder.DepartureStatus.Text.Substring(0, 6) + "...";

            // A place name longer than 12 characters keeps its first 12 plus "...", so a
            // 20-character name is shown as 15 characters.
            if (holder.Destination.Text.Length > 12)
                holder.Destination.Text = holder.Destination.Text.Substring(0, 12) + "...";


            return view;
        }

        public override int Count
        {
            get { return _departureList.Count; }
        }

        /// <summary>
        /// Position 0 gives back the null header placeholder rather than a flight.
        /// </summary>
        public Flight GetDepartureByPosition(int position)
        {
            return _departureList[position];
        }
    }
}
