/*
 * Shows departures in a list, loaded when the view is created and again on each swipe-down. A host
 * activity that implements IMainParent is stored on attach; it answers the internet check and
 * receives each tapped flight. Without a host, or without a connection, the fragment shows a toast
 * instead of loading, and taps are ignored.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using FlightInfo.Android.Helpers;
using FlightInfo.Android.Obvino.DataHelpers;
using System.Timers;
using FlightInfo.Models;
using Android.Support.V4.Widget;


namespace FlightInfo.Android.Obvino
{
    public class DepartureFragment : ListFragment, IFlightScreen
    {
        #region Declarations

        private ListView _theList;

        private SwipeRefreshLayout _swipe;

        private IMainParent _myParent;

        #endregion

        #region UIMethods

        public override void OnAttach(Activity activity)
        {
            // The cast yields null for a host that does not implement IMainParent; every later use
            // checks for that.
            _myParent = activity as IMainParent;
            base.OnAttach(activity);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.DepartureFragment, container, false);
            _theList = view.FindViewWithTag("lstDepartures") as ListView;

            _swipe = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayoutD);
            _swipe.SetColorScheme(global::Android.Resource.Color.HoloBlueDark, global::Android.Resource.Color.HoloGreenDark, global::Android.Resource.Color.HoloOrangeDark, global::Android.Resource.Color.HoloRedDark);

  
            // Refreshing loads the list again, whether it is empty or already filled.
            _swipe.Refresh += (sender, e) =>
            {
                if (_myParent != null && _myParent.HasInternet())
                    GetData(view);
                else
                    Toast.MakeText(view.Context, Resource.String.noInternetConnectionText, ToastLength.Long).Show();
                // Either way the spinner is stopped, as a refreshing layout would ignore the next pull.
                _swipe.Refreshing = false;
                
            };

            // When the list is not found, the first load is skipped and the bare layout is
            // returned.
            if (_theList == null)
            {
                return  view;
            }

            if (_myParent != null && _myParent.HasInternet())
                GetData(view);
            else
                Toast.MakeText(view.Context, Resource.String.noInternetConnectionText, ToastLength.Long).Show();
            _swipe.Refreshing = false;
            return view;
        }

        private void GetData(View view)
        {
            // Each load puts a new adapter built from the view's context in place of the old one.
            _theList.Adapter = new DepartureAdapter(view.Context);

        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            if (_myParent == null)
            {
                return;
            }

            _myParent.FlightScreen = FlightScreens.Departures;
            // ItemId receives the row position, not a flight id.
            _myParent.ItemId = position;

           // The cast relies on GetData having set a DepartureAdapter before any row could be
           // tapped.
           var dAdapter = (DepartureAdapter)_theList.Adapter;

           var flight = dAdapter.GetDepartureByPosition(position);
           _myParent.OnChildrenChanges(flight);


        }
        #endregion

        public bool IsDetailsWindow
        {
            get { return false; }
        }

        /// <summary>
        /// Always Departures; values assigned to the setter are discarded.
        /// </summary>
        public FlightScreens FlightScreen
        {
            get
            {
                return FlightScreens.Departures;


            }
            set
            {

            }
        }
    }
}
