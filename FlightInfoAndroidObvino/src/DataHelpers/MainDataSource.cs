/*
 * Fetches the airline, arrival, departure and offer lists as JSON through one shared HttpClient
 * and deserializes each into a list of model objects.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using FlightInfo.Models;
using Newtonsoft.Json;

namespace FlightInfo.Android.Obvino.DataHelpers
{
    /// <summary>
    /// Reads each list from the data service named by the DataServiceUrl string resource.
    /// </summary>
    public static class MainDataSource
    {
        private static readonly HttpClient Client = new HttpClient();

        public static Task<List<Airline>> Airlines() { return Get<Airline>("airlines"); }

        public static Task<List<Flight>> Arrivals() { return Get<Flight>("arrivals"); }

        public static Task<List<Flight>> Departures() { return Get<Flight>("departures"); }

        public static Task<List<Offer>> Offers() { return Get<Offer>("offers"); }

        private static async Task<List<T>> Get<T>(string name)
        {
            // The segment is appended to the DataServiceUrl string with no separator added; an
            // error status makes GetStringAsync throw to the awaiting caller.
            var json = await Client.GetStringAsync(Application.Context.GetString(Resource.String.DataServiceUrl) + name);
            return JsonConvert.DeserializeObject<List<T>>(json);
        }
    }
}
