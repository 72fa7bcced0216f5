/*
 * Shows a list of offers, one row per offer, each with a link icon that opens the offer's web
 * address. The constructor starts with an empty list and begins an asynchronous load; when the
 * load returns a list, that list replaces the empty one and the list view is told to redraw.
 * GetView builds each row layout once, then rebinds it on every call. It stores the current offer
 * in a holder kept in the row's Tag, and the link handler reads that holder. Count and GetItemId
 * both read from the same list.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlightInfo.Models;

namespace FlightInfo.Android.Obvino.DataHelpers
{
    public class OffersAdapter : BaseAdapter
    {
        #region Declarations

        /// <summary>
        /// Replaced as a whole by GetOffers and never edited in place; until the load finishes it
        /// is empty, so Count returns 0 and no rows are drawn.
        /// </summary>
        private List<Offer> _offerList;

        readonly LayoutInflater _layoutInflater;

        private class OfferViewHolder : Java.Lang.Object
        {
            public Offer Item { get; set; }
        }

        #endregion

        #region Constructor
        public OffersAdapter(Context context)
        {
            _layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            if (_offerList == null)
            {
                _offerList = new List<Offer>();
            }

            // GetOffers is async void, so the constructor returns before any data arrives and
            // cannot observe its failures.
            GetOffers();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Failures are written to the log under the tag "BD" and a null result is ignored; in both
        /// cases the rows already shown stay as they were.
        /// </summary>
        private async void GetOffers()
        {
            try
            {
                var offers = await MainDataSource.Offers();
                if (offers != null)
                {
                    _offerList = offers;
                    // Makes the list view call Count and GetView again, so the newly assigned list
                    // becomes visible.
                    NotifyDataSetChanged();
                }
            }
            catch(Exception e)
            {
                Log.Info("BD",e.Message);
            }

        } 

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // Uses the offer's own id rather than the position; a position outside the list
            // throws.
            return _offerList[position].OfferId;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Recycled rows keep their backgrounds, so every property below is set again for each
            // position; the link's click handler is subscribed once, when the row is made, and opens
            // the offer that the row shows at the time of the tap.
            View view = convertView;
            if (view == null)
            {
                view = _layoutInflater.Inflate(Resource.Layout.OfferListItem, parent, false);
                // The click lambda below captures this holder, so the handler is tied to the row
                // and not to any one offer.
                var holder = new OfferViewHolder();
                view.Tag = holder;
                view.FindViewById<ImageView>(Resource.Id.imgFlyLink).Click += (sender, args) =>
                {
                    try
                    {
                        var webIntent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(holder.Item.UrlToVisit));
                        _layoutInflater.Context.StartActivity(webIntent);
                    }
                    catch(Exception e)
                    {
                        Log.Info("BD",e.Message);
                    }

                };
            }


            var containerLayout = view.FindViewById<LinearLayout>(Resource.Id.containerLayout);
            var alertIconOffer = view.FindViewById<ImageView>(Resource.Id.imgAlertIcon);

            // Rows alternate by position: position 0 gets the flightMounting background with the
            // _g arrow, position 1 white with the _b arrow, position 2 flightMounting again, and
            // so on.
            if (position % 2 == 1)
            {
                containerLayout.SetBackgroundColor(Color.White);
                alertIconOffer.SetImageResource(Resource.Drawable.alert_arrow_main_b);
            }
            else
            {
                containerLayout.SetBackgroundResource(Resource.Color.flightMounting);
                alertIconOffer.SetImageResource(Resource.Drawable.alert_arrow_main_g);

            }

            var airlineName = view.FindViewById<TextView>(Resource.Id.tvAirlineName);
            var fromAirport = view.FindViewById<TextView>(Resource.Id.tvLandsAt);
            var toAirport = view.FindViewById<TextView>(Resource.Id.tvDepartsFrom);
            var priceText = view.FindViewById<TextView>(Resource.Id.tvPrice);
            var titleFrom = view.FindViewById<TextView>(Resource.Id.tvHeadlineFrom);
            var titleTo = view.FindViewById<TextView>(Resource.Id.tvHeadlineTo);

            // The typefaces are created from the assets anew on every bind.
            var custom_font = Typeface.CreateFromAsset(view.Context.Assets, "fonts/HelveticaNeue.otf");
            var custom_font_l = Typeface.CreateFromAsset(view.Context.Assets, "fonts/HelveticaNeue-Light.otf");
            var custom_font_b = Typeface.CreateFromAsset(view.Context.Assets, "fonts/HelveticaNeue-Bold.otf");

            airlineName.Typeface = custom_font_b;
            fromAirport.Typeface = custom_font;
            toAirport.Typeface = custom_font;
            priceText.Typeface = custom_font;
            titleFrom.Typeface = custom_font_l;
            titleTo.Typeface = custom_font_l;

            // This offer is also stored in the row's holder after the texts are set, which is what
            // the link icon opens.
            var offer = _offerList[position];
           
            airlineName.Text = offer.Airline;

            // Names of 17 or more characters are cut to 15 plus "...". A 20-character name becomes
            // 18 characters, while a 16-character name is left whole.
            if (airlineName.Text.Length >= 17)
            {
                airlineName.Text = offer.Airline.Substring(0, 15)+"...";
            }
            fromAirport.Text = offer.From;
            toAirport.Text = offer.To;
            priceText.Text = offer.Price;
            ((OfferViewHolder)view.Tag).Item = offer;


        return view;
    }

    public override int Count
    {
        get { return _offerList.Count; }
    }



    #endregion
}
}
