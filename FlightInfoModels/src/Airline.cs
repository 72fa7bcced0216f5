/*
 * Airline holds one airline's details, and AirlineLocal pairs a list of them with the time that
 * list was saved.
 */
using System;
using System.Collections.Generic;


namespace FlightInfo.Models
{
    public class Airline
    {
        public int AirlineId { get; set; }
        public String Name { get; set; }
        /// <summary>
        /// Upper-cased anew on each read; throws if Name is null.
        /// </summary>
        public String NameU { get { return Name.ToUpper(); } }
        public String LogoUrl { get; set; }
        public String WebSite { get; set; }
        public String Phone { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class AirlineLocal
    { 
        public DateTime SavedTime { get; set; }
        public List<Airline> Airlines { get; set; }
    }

}
