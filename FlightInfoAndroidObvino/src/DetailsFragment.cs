/*
 * Shows the details of one flight and shares them. The screen it was opened from decides the
 * direction, and OnCreateView fills the layout from the stored flight. While doing so it builds
 * the plain-text _message that all four share buttons send. When the estimated or scheduled time
 * is still ahead, a timer counts down to it once per second, updating the view on the UI thread,
 * until the view is destroyed. Sharing goes by SMS or e-mail through intents, and to Facebook or
 * Twitter through SocialShare.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using UrlImageViewHelperLibrary;
using FlightInfo.Android.Helpers;
using FlightInfo.Android.Obvino.Helpers;
using System.Timers;
using FlightInfo.Models;
namespace FlightInfo.Android.Obvino
{
    public class DetailsFragment : Fragment,IFlightScreen
    {
        #region Declarations

        /// <summary>
        /// Used as the home end of each route: the origin for departures and the destination for
        /// arrivals, while the flight's FromU supplies the other end.
        /// </summary>
        const string HomeAirportName = "PRISHTINA";
        /// <summary>
        /// Created only when the target time is still ahead, so it may stay null.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Set only by the two-argument constructor and null after the parameterless one.
        /// </summary>
        readonly Flight _flight;
        /// <summary>
        /// Rebuilt on each OnCreateView and read by the SMS, e-mail, Facebook and Twitter handlers.
        /// </summary>
        private string _message;

        /// <summary>
        /// Handed to SocialShare when sharing to Facebook or Twitter.
        /// </summary>
        private ProgressBar _moreProgressBar;

        #endregion

        #region Constructors

        /// <summary>
        /// Android uses this when it recreates the fragment; it carries no flight, so the view is
        /// left blank.
        /// </summary>
        public DetailsFragment()
        {
        }

        public DetailsFragment(FlightScreens flightScreen, Flight flight)
            {
            FlightScreen = flightScreen;
            // Only the Departures screen makes this a departure; any other screen is treated as an
            // arrival.
            IsDeparture = flightScreen == FlightScreens.Departures;
            if (flight!=null)
              _flight = flight;

      
            }

        #endregion

        #region UIMethods

         public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
                var v = inflater.Inflate(Resource.Layout.DetailsListViewItem, container, false);


                var airlineImage = v.FindViewById<ImageView>(Resource.Id.imgAirlineLogo);
                var airlineName = v.FindViewById<TextView>(Resource.Id.tvAirlineName);
                var createDateTime = v.FindViewById<TextView>(Resource.Id.tvDateCreated);
                var flightNumber = v.FindViewById<TextView>(Resource.Id.tvFlightNumber);
                var destinationFrom = v.FindViewById<TextView>(Resource.Id.tvFromPRN);
                var destinationTo = v.FindViewById<TextView>(Resource.Id.tvTo);
                var schedule = v.FindViewById<TextView>(Resource.Id.tvFlightTime);
                var estimated = v.FindViewById<TextView>(Resource.Id.tvEsTime);
                var status = v.FindViewById<TextView>(Resource.Id.tvStatus);
                var countingHeadline = v.FindViewById<TextView>(Resource.Id.tvHeadlineCounter);
                var countingText = v.FindViewById<TextView>(Resource.Id.tvTimeCounter);
                _moreProgressBar = v.FindViewById<ProgressBar>(Resource.Id.progressMore);
                var headline = v.FindViewById<TextView>(Resource.Id.tvHeadline);
                var headlineFrom = v.FindViewById<TextView>(Resource.Id.tvBGHeadline);
                var headlineTo = v.FindViewById<TextView>(Resource.Id.tvDetailsTo);
                var headlineSchedule = v.FindViewById<TextView>(Resource.Id.tvDetailsSchedule);
                var headlineEstDes = v.FindViewById<TextView>(Resource.Id.tvDetailsEstimated);
                var headlineStatus = v.FindViewById<TextView>(Resource.Id.tvStatusHeadline);
                var headlineFlightNumber = v.FindViewById<TextView>(Resource.Id.tvFlightNumberHeadline);

                var smsButton = v.FindViewById<ImageView>(Resource.Id.imgSmsIcon);
                var emailButton = v.FindViewById<ImageView>(Resource.Id.imgEmailIcon);
                var twitterButton = v.FindViewById<ImageView>(Resource.Id.imgTwitterIcon);
                var facebookButton = v.FindViewById<ImageView>(Resource.Id.imgFacebookIcom);


                var custom_font_l = Typeface.CreateFromAsset(v.Context.Assets, "fonts/HelveticaNeue-Light.otf");
                var custom_font_b = Typeface.CreateFromAsset(v.Context.Assets, "fonts/HelveticaNeue-Bold.otf");

                airlineName.Typeface = custom_font_b;
                createDateTime.Typeface = custom_font_b;
                flightNumber.Typeface = custom_font_b;
                destinationFrom.Typeface = custom_font_b;
                destinationTo.Typeface = custom_font_b;
                schedule.Typeface = custom_font_b;
                estimated.Typeface = custom_font_b;
                status.Typeface = custom_font_b;
                countingText.Typeface = custom_font_b;
                headline.Typeface = custom_font_l;
                headlineFrom.Typeface = custom_font_l;
                headlineTo.Typeface = custom_font_l;
                headlineSchedule.Typeface = custom_font_l;
                headlineEstDes.Typeface = custom_font_l;
                headlineStatus.Typeface = custom_font_l;
                headlineFlightNumber.Typeface = custom_font_l;
                countingHeadline.Typeface = custom_font_l;

                // Without a flight only the labels and fonts are applied: no timer starts and the
                // share buttons get no handlers.
                if (_flight==null)
                {
                   return v;
                }

                UrlImageViewHelper.SetUrlDrawable(airlineImage, _flight.AirlineLogo, Resource.Drawable.noLogoBg);

                airlineName.Text = _flight.Airline;
                // Shows the device's current date, not a date taken from the flight.
                createDateTime.Text = DateTime.Now.ToString("dd MMMM yyyy");
                flightNumber.Text = _flight.FlightNumber;

            // For a departure the message so far reads "From: " + HomeAirportName + "\nTo: " +
            // FromU; for an arrival the two places are swapped.
            _message = "";

            if (IsDeparture)
            {
                destinationFrom.Text = HomeAirportName;
                destinationTo.Text = _flight.FromU;
                countingHeadline.Text = "DEPARTING IN";
                _message = _message + "From: "+HomeAirportName+"\n";
                _message = _message + "To: "+ _flight.FromU;
            }
            else
            {
                destinationFrom.Text = _flight.FromU;
                destinationTo.Text = HomeAirportName;
                countingHeadline.Text = "ARRIVING IN";
                _message = _message + "From: " + _flight.FromU + "\n";
                _message = _message + "To: "+HomeAirportName;
            }

            schedule.Text = _flight.Schedule;
            // Line breaks are removed from Est, and an Est that is then empty is shown as "--:--".
            estimated.Text = _flight.Est.Replace(Environment.NewLine, "");

            if (estimated.Text.Equals(""))
            {
                estimated.Text = "--:--";
            }


            status.Text = _flight.StatusU;
            // The colour comes from the raw Status, while the text shown is StatusU.
            status.SetTextColor(GetStatusColor(_flight.Status));
     
            // The countdown targets Est, or Schedule when Est is blank. A time-only text such as
            // "14:30" is parsed as 14:30 on today's date, and text that cannot be parsed throws
            // here.
            var estAsString = string.IsNullOrWhiteSpace(_flight.Est) ? _flight.Schedule : _flight.Est;
            var estTime = DateTime.Parse(estAsString);

            // A target already passed shows dashes and starts no timer.
            if (estTime < DateTime.Now)
            {
                countingText.Text = "-- : --";
            }
            else
            {
                _timer = new Timer();
                _timer.Interval = 1000;

                // System.Timers raises Elapsed on a thread-pool thread, which is why the text is
                // set through RunOnUiThread.
                _timer.Elapsed += (sender, e) =>
                                      {
                    var timeSpan = estTime - DateTime.Now;

                    // The "c" format gives [d.]hh:mm:ss[.fffffff]. For example, 1:05:30.4567890
                    // becomes "01:05:30" once the fraction after '.' is dropped. Beyond a day the
                    // first part carries the days too, as in "1.02".
                    var hourMin = timeSpan.ToString("c").Split(':');

                    var timeToDisplay = string.Format("{0}:{1}:{2}", hourMin[0],
                                                      hourMin[1],
                                                      hourMin[2].Split(new [] { '.' })[0]);

                    // The timer is disposed with the view (OnDestroyView), before Activity turns
                    // null on detach.
                    Activity.RunOnUiThread(() =>
                                          {
                                              countingText.Text = timeToDisplay;
                                          });
                };

                _timer.Enabled = true;
            }
            
               
            // Adds the scheduled time and the status exactly as shown on screen.
            _message = _message + "\n" + "Scheduled: " + schedule.Text + "\nStatus: " + status.Text;
                
               
                // Subscribed once per created view; each new view comes with fresh buttons, so
                // handlers do not pile up on the same buttons.
                smsButton.Click += smsButton_Click;
                emailButton.Click += emailButton_Click;
                twitterButton.Click += twitterButton_Click;
                facebookButton.Click += facebookButton_Click;

            return v;
        }

        public override void OnDestroyView()
        {
            // The countdown writes to this view, so it ends with it; a new view starts its own.
            if (_timer != null)
                _timer.Dispose();
            base.OnDestroyView();
        }

        #endregion
        
        private void facebookButton_Click(object sender, EventArgs e)
        {
            SocialShare.ShareToFacebook(Activity, _message, _moreProgressBar);
        }

        private void twitterButton_Click(object sender, EventArgs e)
        {
            SocialShare.ShareToTwitter(Activity, _message, _moreProgressBar);
        }

        private void smsButton_Click(object sender, EventArgs e)
        {
            // Opens a messaging app with the message prefilled through the sms_body extra and the
            // mms-sms type.
            var smsIntent = new Intent(Intent.ActionView);
            smsIntent.PutExtra ("sms_body", _message);
            smsIntent.SetType ("vnd.android-dir/mms-sms");

            StartActivity (smsIntent);
        }

        private void emailButton_Click(object sender, EventArgs e)
        {

            // A mailto address with an empty recipient leaves the address to the user; the chooser
            // lets them pick the mail app, with the subject and body prefilled.
            var emailIntent = new Intent(Intent.ActionSendto, global::Android.Net.Uri.FromParts("mailto", "", null));
            emailIntent.PutExtra (Intent.ExtraSubject, "PRN Flights");
            emailIntent.PutExtra (Intent.ExtraText, _message);

            StartActivity(Intent.CreateChooser (emailIntent, "Send email..."));
        }

        #region Additional


        /// <summary>
        /// True here and false in the list fragment, which lets a host tell the details view apart
        /// from the lists.
        /// </summary>
        public bool IsDetailsWindow
        {
            get { return true; }
        }

        public FlightScreens FlightScreen { get; set; }

        public bool IsDeparture { get; set; }

        private string GetFlightInfo(bool isForTwitter = false)
        {
            var shareWithText = new StringBuilder();
            shareWithText.AppendLine("Flight: "+_flight.FlightNumber);
            shareWithText.AppendLine("Airline: "+_flight.Airline);
            shareWithText.AppendLine("From: "+(IsDeparture ? HomeAirportName : _flight.FromU));
            shareWithText.AppendLine("To: "+(!IsDeparture ? HomeAirportName : _flight.FromU));

            if (!isForTwitter)
            {
                shareWithText.AppendLine("Scheduled: "+_flight.Schedule);
                shareWithText.AppendLine("Est: "+(string.IsNullOrWhiteSpace(_flight.Est) ? _flight.Schedule : _flight.Est));
                shareWithText.AppendLine("Status: "+_flight.StatusU);
                shareWithText.AppendLine(" ");
                shareWithText.AppendLine("--");
            }
                
            shareWithText.AppendLine("Shared with PRN Flights.\nCheck it out https://itunes.apple.com/us/app/prn-flights/id789728180");
                
            return shareWithText.ToString();
        }

        /// <summary>
        /// The status is lowercased and then parsed by enum name. "Delayed" becomes delayed and
        /// shows red, and text matching no name also shows red. Boarding and both spellings of
        /// cancelled are red too, and every other status gets the dark blue Rgb(18, 73, 131).
        /// </summary>
        private static Color GetStatusColor(string statusName)
        {
            FlightStatuses flightStatus;
            var isValid = Enum.TryParse(statusName.ToLower(),out flightStatus);
            if (!isValid)
                return Color.Red;

            switch (flightStatus)
            {
                
                case FlightStatuses.delayed:
                case FlightStatuses.boarding:
                case FlightStatuses.canceled:
                case FlightStatuses.cancelled:
                    return Color.Red;
                default:
                    return Color.Rgb(18, 73, 131);
            }
        }
        #endregion

    }
}
