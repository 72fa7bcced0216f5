/*
 * Flight holds one flight's display fields, some derived on read, and FlightLocal pairs a list of
 * flights with the time that list was saved.
 */
using System;
using System.Collections.Generic;

namespace FlightInfo.Models
{
    public class Flight
    {
        public String FlightNumber { get; set; }
        public String Airline { get; set; }
        public String AirlineLogo { get; set; }
        public String From { get; set; }
        /// <summary>
        /// Throws if From is null; StatusU likewise needs Status to be set.
        /// </summary>
        public String FromU { get { return From.ToUpper(); } }
        public String Schedule { get; set; }
        public String Est { get; set; }
        public String Status { get; set; }
        public String StatusU { get { return Status.ToUpper(); } }
        public String Remarks { get; set; }
        /// <summary>
        /// Falls back to Schedule when Remarks is null, empty or whitespace, so Remarks "  " yields
        /// Schedule.
        /// </summary>
        public String RemarksT { get {
                if (!String.IsNullOrWhiteSpace(Remarks))
                {
                    return Remarks;
                }
                return Schedule;
            } }

        public override string ToString()
        {
            return String.Format("{0} {1} {2}", this.Airline, FlightNumber, From);
        }
    }

    public class FlightLocal
    {
        public DateTime SavedTime { get; set; }
        public List<Flight> Flights { get; set; }
    }

}
