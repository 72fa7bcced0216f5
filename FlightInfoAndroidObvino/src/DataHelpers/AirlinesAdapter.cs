/*
 * Supplies airline rows to a list. The constructor starts an asynchronous fetch, and until it
 * finishes the adapter reports zero rows; when the fetch returns a list, it replaces the empty one
 * and the view is told to redraw. Each row shows a logo loaded from a URL, the airline name, and
 * two icons that open the airline's website in a browser or its number in the dialer. Rows are
 * recycled through a holder kept in the view's tag.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Net;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using FlightInfo.Models;
using UrlImageViewHelperLibrary;
using Exception = System.Exception;

namespace FlightInfo.Android.Obvino.DataHelpers
{
    public class AirlinesAdapter : BaseAdapter<Airline>
    {
        /// <summary>
        /// Never null: it starts empty and is swapped whole for the fetched list, so the indexer,
        /// GetItemId and Count work on one list at a time.
        /// </summary>
        private List<Airline> _airlinesList;
        
        private readonly LayoutInflater _layoutInflater;

        /// <summary>
        /// Caches the row's child views and the airline currently bound, so the click handlers
        /// attached once per inflated row act on whichever airline the recycled row now shows.
        /// </summary>
        private class AirlineViewHolder : Java.Lang.Object
        {
            public ImageView AirlineLogo { get; set; }
            public TextView Airline { get; set; }
            public ImageView Web { get; set; }
            public ImageView Phone { get; set; }
            public Airline Item { get; set; }
        }

        public AirlinesAdapter(Context context)
        {
            _layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            
            if (_airlinesList == null)
                _airlinesList = new List<Airline>();

            GetAirlines();
        }

        /// <summary>
        /// Runs as async void from the constructor, so the caller does not wait. A null result
        /// leaves the empty list in place, and any exception is caught with only its message
        /// logged.
        /// </summary>
        private async void GetAirlines()
        {
            try
            {
                var airLines = await MainDataSource.Airlines();
                if (airLines != null)
                {
                    _airlinesList = airLines;
                    NotifyDataSetChanged();
                }
            }
            catch (Exception ex)
            {
                global::Android.Util.Log.Info("BD", ex.Message);
            }
        }

        public override Airline this[int position]
        {
            get { return _airlinesList[position]; }
        }

        public override long GetItemId(int position)
        {
            // Row ids come from the airline's own AirlineId rather than from its position.
            return _airlinesList[position].AirlineId;
        }

        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            AirlineViewHolder holder = null;

            var view = convertView;
            if (view != null)
            {
                holder = view.Tag as AirlineViewHolder;
            }

            // Handlers are attached only here, for newly inflated rows; attaching them on every
            // bind would stack duplicate handlers on recycled rows.
            if (holder == null)
            {
                holder = new AirlineViewHolder();

                view = _layoutInflater.Inflate(Resource.Layout.AirlinesItem, parent, false);
                holder.AirlineLogo = view.FindViewById<ImageView>(Resource.Id.ivLogo);
                holder.Airline = view.FindViewById<TextView>(Resource.Id.tvAirline);
                holder.Web = view.FindViewById<ImageView>(Resource.Id.ivWeb);
                holder.Phone = view.FindViewById<ImageView>(Resource.Id.ivCall);

                var typeface = global::Android.Graphics.Typeface.CreateFromAsset(view.Context.Assets, "fonts/HelveticaNeue.otf");
                holder.Airline.Typeface = typeface;

                view.Tag = holder;

                holder.Web.Click += (sender, args) =>
                {
                    try
                    {
                        var uri = Uri.Parse(holder.Item.WebSite);
                        var intent = new Intent(Intent.ActionView, uri);
                        _layoutInflater.Context.StartActivity(intent);
                    }
                    catch (Exception ex)
                    {
                        global::Android.Util.Log.Info("BD", ex.Message);
                    }
                };
                holder.Phone.Click += (sender, args) =>
                {
                    // The dialer is opened only when a telephony service exists and the SIM is
                    // ready; otherwise the tap does nothing.
                    var telephonyManager = (TelephonyManager)_layoutInflater.Context.GetSystemService(Context.TelephonyService);

                    var isMobileOperatorAvailable = telephonyManager != null && telephonyManager.SimState == SimState.Ready;
                    if (!isMobileOperatorAvailable)
                        return;
                    try
                    {
                        var uri = Uri.Parse("tel:" + holder.Item.Phone);
                        var intent = new Intent(Intent.ActionDial, uri);
                        _layoutInflater.Context.StartActivity(intent);
                    }
                    catch (Exception ex)
                    {
                        global::Android.Util.Log.Info("BD", ex.Message);
                    }
                };
            }

            // Odd positions get a plain white background and even ones the list_background
            // drawable, so rows 0, 2 and 4 use the drawable.
            if (position % 2 == 1)
                view.SetBackgroundColor(global::Android.Graphics.Color.White);
            else
                view.SetBackgroundResource(Resource.Drawable.list_background);

            var airline = _airlinesList[position];
            // Updated on every bind so the Web and Phone handlers read the airline this row
            // currently shows.
            holder.Item = airline;
            UrlImageViewHelper.SetUrlDrawable(holder.AirlineLogo, _airlinesList[position].LogoUrl, Resource.Drawable.BusinessLogo);
            holder.Airline.Text = airline.NameU;

            return view;
        }

        public override int Count
        {
            get { return _airlinesList.Count; }
        }
    }
}
