/*
 * Shows arrivals in a pull-to-refresh list and hands a tapped flight to the host. OnAttach must
 * run first so the host reference is known when OnCreateView decides whether to load. Each load,
 * first or pulled, replaces the list adapter with a new one that fetches its own data. Taps record
 * the screen and position on the host before passing it the selected flight.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using FlightInfo.Android.Helpers;
using FlightInfo.Android.Obvino.DataHelpers;

namespace FlightInfo.Android.Obvino
{
    public class ArrivalsFragment : ListFragment, IFlightScreen
    {
        
        private IMainParent _myParent;
        private ListView _theList;
        private SwipeRefreshLayout _swipe;

        public override void OnAttach(Activity activity)
        {
            // Null when the activity does not implement IMainParent; then loads are never started
            // and taps are ignored.
            _myParent = activity as IMainParent;

            base.OnAttach(activity);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.Arrivals, container, false);
            _theList = view.FindViewWithTag("lstArrivals") as ListView;
            _swipe = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swTick);
            // A pull loads the list again, whether it is empty or already filled.
            _swipe.Refresh += (sender, args) =>
            {
                if (_myParent != null && _myParent.HasInternet())
                    GetData(view);
                else
                    Toast.MakeText(view.Context, Resource.String.No_Internet, ToastLength.Long).Show();
                // Either way the spinner is stopped, as a refreshing layout would ignore the next pull.
                _swipe.Refreshing = false;
            };
            _swipe.SetColorScheme(global::Android.Resource.Color.HoloBlueDark, global::Android.Resource.Color.HoloGreenDark, global::Android.Resource.Color.HoloOrangeDark, global::Android.Resource.Color.HoloRedDark);

            if (_theList == null)
                return view;

            if (_myParent != null && _myParent.HasInternet())
                GetData(view);
            else
                Toast.MakeText(view.Context, Resource.String.No_Internet, ToastLength.Long).Show();
            _swipe.Refreshing = false;

            return view;
        }

        /// <summary>
        /// Builds a new adapter each time, so a refresh drops the old rows and the list fills again
        /// when the new fetch completes.
        /// </summary>
        private void GetData(View view)
        {
            _theList.Adapter = new ArrivalAdapter(view.Context);
        }

        /// <summary>
        /// Position counts the adapter's header row as 0, so the first flight is at 1, and position
        /// 0 yields a null flight from GetArrivalByPosition.
        /// </summary>
        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            if (_myParent == null)
                return;

            _myParent.FlightScreen = FlightScreens.Arrivals;
            _myParent.ItemId = position;
            var arrivalsAdapter = (ArrivalAdapter)_theList.Adapter;
            var selectedArrival = arrivalsAdapter.GetArrivalByPosition(position);
            _myParent.OnChildrenChanges(selectedArrival);
        }

        public bool IsDetailsWindow
        {
            get { return false; }
        }

        public FlightScreens FlightScreen
        {
            get { return FlightScreens.Arrivals; }
            set { } }
    }
}
