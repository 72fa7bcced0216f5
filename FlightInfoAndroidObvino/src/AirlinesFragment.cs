/*
 * Shows the airline list. Once the fragment is attached to its host, it inflates its layout and
 * sets an adapter that loads airlines, but only when the host reports internet access; otherwise
 * it shows a long no-internet toast.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FlightInfo.Android.Helpers;
using FlightInfo.Android.Obvino.DataHelpers;

namespace FlightInfo.Android.Obvino
{
    public class AirlinesFragment : ListFragment, IFlightScreen
    {
        
        private IMainParent _myParent;

        public override void OnAttach(Activity activity)
        {
            // Holds null when the host activity does not implement IMainParent, which later makes
            // the view show the toast instead of filling the list.
            _myParent = activity as IMainParent;

            base.OnAttach(activity);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var theView = inflater.Inflate(Resource.Layout.Airlines, container, false);
            var lst = theView.FindViewWithTag("lstAirlines") as ListView;

            if (lst == null)
                return theView;
            
            if (_myParent != null && _myParent.HasInternet())
                lst.Adapter = new AirlinesAdapter(theView.Context);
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
            get { return FlightScreens.Airlines; }
            set { } }
    }
}
