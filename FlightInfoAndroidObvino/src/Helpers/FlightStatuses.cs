/*
 * Flight status values, with both spellings of cancelled kept as separate members.
 */
namespace FlightInfo.Android.Obvino.Helpers
{
	public enum FlightStatuses
	{
		delayed,
		boarding,
		canceled,
		cancelled,
		departed,
		estimated,
		landed
	}
}
