/*
 * Runs the whole app in one screen: four buttons each swap a fresh list fragment into the main
 * fragment place, and OnChildrenChanges pushes a details fragment for the chosen item onto the
 * back stack so Back returns to the list. FlightScreen is handed to each details fragment, so it
 * must be set before OnChildrenChanges runs; HasInternet answers connectivity checks from the list
 * fragments.
 */
using Android.App;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Widget;
using FlightInfo.Android.Helpers;
using FlightInfo.Models;

namespace FlightInfo.Android.Obvino
{
    /// <summary>
    /// Hosts the screens: a tab for each list, and a flight's details on the back stack.
    /// </summary>
    [Activity(Label = "@string/ApplicationName", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/icon")]
    public class MainActivity : Activity, IMainParent
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);

            FindViewById<Button>(Resource.Id.buttonDept).Click += (sender, e) => ShowFragment(new DepartureFragment());
            FindViewById<Button>(Resource.Id.buttonArriv).Click += (sender, e) => ShowFragment(new ArrivalsFragment());
            FindViewById<Button>(Resource.Id.buttonAirline).Click += (sender, e) => ShowFragment(new AirlinesFragment());
            FindViewById<Button>(Resource.Id.buttonOffer).Click += (sender, e) => ShowFragment(new OffersFragment());

            // Tab swaps skip the back stack, so Back from any tab leaves the activity instead of
            // returning to an earlier tab.
            ShowFragment(new DepartureFragment());
        }

        private void ShowFragment(Fragment fragment, bool addToBackStack = false)
        {
            var transaction = FragmentManager.BeginTransaction().Replace(Resource.Id.mainFragmentPlace, fragment);
            if (addToBackStack)
                transaction.AddToBackStack(null);
            transaction.Commit();
        }

        public FlightScreens FlightScreen { get; set; }

        public int ItemId { get; set; }

        public void OnChildrenChanges(object obj)
        {
            // An obj that is not a Flight reaches DetailsFragment as null.
            ShowFragment(new DetailsFragment(FlightScreen, obj as Flight), true);
        }

        public bool HasInternet()
        {
            var networkInfo = ((ConnectivityManager)GetSystemService(ConnectivityService)).ActiveNetworkInfo;
            return networkInfo != null && networkInfo.IsConnected;
        }
    }
}
