/*
 * Shows the offers list: the list is found by its tag, and an OffersAdapter is attached only when
 * the host reports a connection; otherwise a No_Internet toast appears and the list stays empty.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlightInfo.Android.Helpers;
using FlightInfo.Android.Obvino.DataHelpers;

namespace FlightInfo.Android.Obvino
{
    public class OffersFragment : ListFragment, IFlightScreen
    {
        private IMainParent _myParent;

        public override void OnAttach(Activity activity)
        {
            // A host that is not an IMainParent leaves this null, which counts as offline.
            _myParent = activity as IMainParent;

            base.OnAttach(activity);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var theView = inflater.Inflate(Resource.Layout.fragOffers, container, false);
            var lst = theView.FindViewWithTag("lstOffers") as ListView;

            // A layout without a view tagged lstOffers is returned as it is.
            if (lst == null)
                return theView;

            if (_myParent != null && _myParent.HasInternet())
                lst.Adapter = new OffersAdapter(theView.Context);
            else
                Toast.MakeText(theView.Context, Resource.String.No_Internet, ToastLength.Long).Show();

            return theView;
        }

        public bool IsDetailsWindow
        {
            get { return false; }
        }

        public FlightScreens FlightScreen
        {
            get { return FlightScreens.Offers; }
            set { } }
    }
}
