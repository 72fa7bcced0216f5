/*
 * Offer holds one fare offer whose route, date and price are all kept as strings, and OfferLocal
 * pairs a list of offers with the time it was saved.
 */
using System;
using System.Collections.Generic;

namespace FlightInfo.Models
{
    public class Offer
    {
        public int OfferId { get; set; }
        public String ImageUrl { get; set; }
        public String Airline { get; set; }
        public String From { get; set; }
        public String To { get; set; }
        public String Date { get; set; }
        public String Price { get; set; }
        public String UrlToVisit { get; set; }

        public override string ToString()
        {
            // Null fields format as empty text, which leaves extra spaces in the result.
            return String.Format("{0} {1} {2} {3}", Airline, From, To, Price);
        }
    }

    public class OfferLocal
    {
        public DateTime SavedTime { get; set; }
        public List<Offer> Offers { get; set; }
    }

}
