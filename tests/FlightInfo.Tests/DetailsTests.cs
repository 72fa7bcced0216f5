/*
 * Checks the flight details page, which opens from a list row, and its share actions. Each test
 * launches the app, opens a row with Item, and then reads the Screen text, the views found by id,
 * the intents the app started (Device.Intents) and the recorded events (Device.Events). The
 * countdown is checked while the page is open, and again after Back, when it must no longer run.
 * Twitter and Facebook go through the sign-in page, where Allow or Cancel decides whether anything
 * is posted.
 */
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FlightInfo.Android.Obvino;
using Xunit;

namespace FlightInfo.Tests;

public class DetailsTests
{
    /// <summary>
    /// The text that the SMS, the email and both social posts must carry for departure row 1.
    /// </summary>
    const string Summary = "From: PRISHTINA\nTo: FRANKFURT AM MAIN\nScheduled: 23:00\nStatus: DELAYED";

    [Fact]
    public void DepartureDetails_LeaveTheHomeAirportInRedAndCountDownUntilBack()
    {
        using var device = App.Launch();
        // Row 1 of the departures is the T1 100 flight to Frankfurt.
        device.Item(1);
        var screen = device.Screen();
        Assert.Contains("FROM  PRISHTINA", screen);
        Assert.Contains("TO  FRANKFURT AM MAIN", screen);
        Assert.Contains("ESTIMATED  23:59", screen);
        // Red marks a flight leaving the home airport.
        Assert.Equal(Color.Red, device.View<TextView>(Resource.Id.tvStatus).TextColor);

        // The test waits over a second so that the countdown text has been written at least once.
        Thread.Sleep(1200);
        Assert.Matches(new Regex(@"DEPARTING IN  \d\d:\d\d:\d\d"), device.Screen());

        device.Back();
        Assert.Contains("[1] <http://localhost:8080/logo.png>  T1 100", device.Screen());

        var ticksAfterBack = 0;
        EventHandler<FirstChanceExceptionEventArgs> count = (_, e) =>
        {
            // Counts each exception first thrown in DetailsFragment or its nested types, whose
            // full names begin with its name, as a tick still running after Back.
            if (e.Exception.TargetSite?.DeclaringType?.FullName?.StartsWith(typeof(DetailsFragment).FullName!) == true)
                Interlocked.Increment(ref ticksAfterBack);
        };
        AppDomain.CurrentDomain.FirstChanceException += count;
        Thread.Sleep(1200);
        AppDomain.CurrentDomain.FirstChanceException -= count;
        // The test requires that no such exception occurs during another 1.2 seconds after leaving
        // the page.
        Assert.Equal(0, ticksAfterBack);
    }

    [Fact]
    public void ArrivalDetails_ReachTheHomeAirportInBlueAndAPastTimeShowsNoCount()
    {
        using var device = App.Launch();
        device.Tap("buttonArriv");
        // On the arrivals tab, row 1 is the flight from Zurich.
        device.Item(1);
        var screen = device.Screen();
        Assert.Contains("FROM  ZURICH", screen);
        Assert.Contains("TO  PRISHTINA", screen);
        // An arrival time already past gives dashes instead of a countdown.
        Assert.Contains("ARRIVING IN  -- : --", screen);
        // Arrivals use this blue instead of red.
        Assert.Equal(Color.Rgb(18, 73, 131), device.View<TextView>(Resource.Id.tvStatus).TextColor);
    }

    [Fact]
    public void BlankEstimate_ShowsDashesAndCountsFromSchedule()
    {
        using var device = App.Launch();
        // Departure row 2 has a blank estimate, so the estimate shows "--:--" and the countdown
        // shows dashes.
        device.Item(2);
        var screen = device.Screen();
        Assert.Contains("ESTIMATED  --:--", screen);
        Assert.Contains("DEPARTING IN  -- : --", screen);
        Assert.Equal(Color.Red, device.View<TextView>(Resource.Id.tvStatus).TextColor);
    }

    [Fact]
    public void SmsAndEmail_CarryTheSummary()
    {
        using var device = App.Launch();
        device.Item(1);
        device.Tap("imgSmsIcon");
        device.Tap("imgEmailIcon");

        // Intents are kept in the order they were started: first the SMS, then the email.
        var sms = device.Intents[0];
        Assert.Equal("vnd.android-dir/mms-sms", sms.Type);
        Assert.Equal(Summary, sms.GetStringExtra("sms_body"));
        // The email arrives as a chooser whose ExtraIntent holds the mailto intent with the
        // subject and the summary.
        var email = (Intent)device.Intents[1].GetParcelableExtra(Intent.ExtraIntent);
        Assert.Equal("mailto:", email.Data.ToString());
        Assert.Equal("PRN Flights", email.GetStringExtra(Intent.ExtraSubject));
        Assert.Equal(Summary, email.GetStringExtra(Intent.ExtraText));
    }

    [Fact]
    public void Twitter_PostsAfterAllowAndNotAfterCancel()
    {
        using var device = App.Launch();
        device.Item(1);
        // The first tap shows the sign-in page with Twitter's authorize URL.
        device.Tap("imgTwitterIcon");
        Assert.Contains("Sign in: https://api.twitter.com/oauth/authorize", device.Screen());
        device.Tap("Allow");
        // The sign-in page's Allow signs in as "user", so the post names that account.
        Assert.Contains("twitter post by user: " + Summary, device.Events);
        Assert.Contains("toast: Great, your message has been posted", device.Events);
        // The progress bar must be hidden again once the post is done.
        Assert.Equal(ViewStates.Invisible, device.View<ProgressBar>(Resource.Id.progressMore).Visibility);

        var events = device.Events.Count;
        device.Tap("imgTwitterIcon");
        // Cancel must post and toast nothing, and it must also hide the progress bar.
        device.Tap("Cancel");
        Assert.Equal(events, device.Events.Count);
        Assert.Equal(ViewStates.Invisible, device.View<ProgressBar>(Resource.Id.progressMore).Visibility);
    }

    [Fact]
    public void Facebook_SignsInOnceThenPostsWithTheSavedToken()
    {
        using var device = App.Launch();
        device.Item(1);
        device.Tap("imgFacebookIcom");
        Assert.Contains("Sign in: https://m.facebook.com/dialog/oauth/", device.Screen());
        device.Tap("Allow");
        var login = Application.Context.GetSharedPreferences("FacebookLogin", FileCreationMode.Private);
        // Allow saves the login to the FacebookLogin preferences: a flag, the token and an expiry
        // date.
        Assert.True(login.GetBoolean("IsLoggedIn", false));
        Assert.NotEmpty(login.GetString("AccessToken", ""));
        // The expiry is parsed with the invariant culture; with the sign-in page's expires_in of
        // 3600 it must lie in the future.
        Assert.True(DateTime.Parse(login.GetString("ExpiryDate", ""), System.Globalization.CultureInfo.InvariantCulture) > DateTime.Now);
        Assert.Contains("toast: Great, your message has been posted to your wall!", device.Events);

        // With the token saved, the second tap posts at once, without the sign-in page, so the
        // activity on top stays MainActivity.
        device.Tap("imgFacebookIcom");
        Assert.StartsWith("== MainActivity ==", device.Screen());
        // One post from each tap gives exactly two matching events.
        Assert.Equal(2, device.Events.Count(e => e == "facebook post to me/feed: " + Summary));
    }

    [Fact]
    public void Facebook_CancelPostsNothing()
    {
        using var device = App.Launch();
        device.Item(1);
        device.Tap("imgFacebookIcom");
        // Cancel must record no Facebook event at all and must leave the progress bar hidden.
        device.Tap("Cancel");
        Assert.DoesNotContain(device.Events, e => e.StartsWith("facebook"));
        Assert.Equal(ViewStates.Invisible, device.View<ProgressBar>(Resource.Id.progressMore).Visibility);
    }
}
