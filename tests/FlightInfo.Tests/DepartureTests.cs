/*
 * Checks the departures screen and the flight models, running the app through the Device against
 * the served test data. Each test launches its own device and reads the Screen text, where row [0]
 * is the list header. A pull refresh counts as a reload when the list's adapter has been replaced.
 * The model test needs no device.
 */
using Android.Widget;
using FlightInfo.Models;
using Xunit;

namespace FlightInfo.Tests;

public class DepartureTests
{
    [Fact]
    public void Launch_ShowsDepartureRowsUnderTheHeader()
    {
        using var device = App.Launch();
        var screen = device.Screen();

        Assert.StartsWith("== MainActivity ==", screen);
        Assert.Contains("[0] Flight  Destination  Time  Status", screen);
        // Row 1's logo comes from its URL and row 2's from a drawable, both shown in angle
        // brackets; long destination and status texts are clipped with "...".
        Assert.Contains("[1] <http://localhost:8080/logo.png>  T1 100  FRANKFURT AM...  23:00  DELAYED", screen);
        Assert.Contains("[2] <BusinessLogo>  T1 200  VIENNA  00:00  CANCEL...", screen);

        var list = device.View<ListView>(global::Android.Resource.Id.List);
        var loaded = list.Adapter;
        // A pull refresh installs a new adapter instance, so an adapter different from the one
        // captured before proves the reload happened.
        device.Refresh();
        Assert.NotSame(loaded, list.Adapter);
    }

    [Fact]
    public void NoNetwork_ToastsAndStopsTheSpinnerSoAPullWithNetworkLoads()
    {
        using var device = App.Launch();
        // With the network off, tapping the departures tab must toast and leave neither rows nor a
        // running spinner.
        device.NetworkOn = false;
        device.Tap("buttonDept");
        var screen = device.Screen();
        Assert.Contains("* toast: No internet connection", screen);
        Assert.DoesNotContain("[0]", screen);
        Assert.DoesNotContain("spinner", screen);

        // A pull while still offline toasts again and must also stop the pull spinner.
        device.Refresh();
        screen = device.Screen();
        Assert.Contains("* toast: No internet connection", screen);
        Assert.DoesNotContain("spinner", screen);

        // Once the network is back, the same kind of pull loads the rows.
        device.NetworkOn = true;
        device.Refresh();
        screen = device.Screen();
        Assert.Contains("[1] <http://localhost:8080/logo.png>  T1 100", screen);
        Assert.DoesNotContain("spinner", screen);
    }

    [Fact]
    public void Models_FallBackToScheduleAndFormatTheirText()
    {
        // Remarks of only whitespace make RemarksT fall back to Schedule, so " " gives "10:00",
        // while "Gate 3" is kept as it is.
        var flight = new Flight { Airline = "Test Air", FlightNumber = "T1 100", From = "Vienna", Schedule = "10:00", Remarks = " " };
        Assert.Equal("10:00", flight.RemarksT);
        flight.Remarks = "Gate 3";
        Assert.Equal("Gate 3", flight.RemarksT);
        Assert.Equal("Test Air T1 100 Vienna", flight.ToString());
        // ToString joins Airline, FlightNumber and From with spaces, so a null Airline leaves a
        // leading space.
        Assert.Equal(" T1 100 Vienna", new Flight { FlightNumber = "T1 100", From = "Vienna" }.ToString());
        Assert.Equal("Test Air Prishtina Vienna 99", new Offer { Airline = "Test Air", From = "Prishtina", To = "Vienna", Price = "99" }.ToString());
        Assert.Equal("Second Air", new Airline { Name = "Second Air" }.ToString());
    }
}
