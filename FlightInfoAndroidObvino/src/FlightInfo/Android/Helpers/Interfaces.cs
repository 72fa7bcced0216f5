/*
 * Declares the five app screens, a contract for a parent that tracks the current screen, item id
 * and connectivity, and one for screens.
 */
namespace FlightInfo.Android.Helpers
{
	public enum FlightScreens { Departures, Arrivals, Airlines, Offers, Info }

	public interface IMainParent{
		FlightScreens FlightScreen { get; set; }
		int ItemId { get; set; }
		void OnChildrenChanges (object obj);
		bool HasInternet ();
	}

	public interface IFlightScreen{
		bool IsDetailsWindow { get;}
		FlightScreens FlightScreen { get; set; }
	}
}
