/*
 * Checks the arrivals, airlines and offers tabs of the main list and their row actions. Each test
 * launches the app, taps a tab and reads the Screen rows, the list's row views and the intents the
 * app started. A refresh is judged by the adapter being replaced. Changing SimState or the network
 * shows which actions are skipped without a SIM and which tabs only toast without a network.
 */
using Android.Content;
using Android.Graphics;
using Android.Telephony;
using Android.Widget;
using FlightInfo.Android.Obvino;
using Xunit;

namespace FlightInfo.Tests;

public class ListTests
{
    [Fact]
    public void Arrivals_ShowRowsAndOpenAFlight()
    {
        using var device = App.Launch();
        device.Tap("buttonArriv");
        var screen = device.Screen();
        // The arrivals header says Origin where the departures header says Destination.
        Assert.Contains("[0] Flight  Origin  Time  Status", screen);
        Assert.Contains("[1] <http://localhost:8080/logo.png>  T2 300  ZURICH  00:00  LANDED", screen);

        var list = device.View<ListView>(global::Android.Resource.Id.List);
        var loaded = list.Adapter;
        // As with departures, a pull replaces the adapter, so a different instance proves the
        // reload.
        device.Refresh();
        Assert.NotSame(loaded, list.Adapter);

        device.Item(1);
        Assert.Contains("FROM  ZURICH", device.Screen());
    }

    [Fact]
    public void Airlines_AlternateAndStartWebAndDialOnlyWithASim()
    {
        using var device = App.Launch();
        device.Tap("buttonAirline");
        Assert.Contains("[1] <http://localhost:8080/logo.png>  SECOND AIR  <web_icon>  <call_icon>", device.Screen());
        var list = device.View<ListView>(global::Android.Resource.Id.List);
        // Row backgrounds alternate: row 0 uses the list_background drawable and row 1 white.
        Assert.Equal(Resource.Drawable.list_background, list.GetChildAt(0).Background);
        Assert.Equal(Color.White, list.GetChildAt(1).Background);

        // The row number makes the tap hit the ivWeb or ivCall view of row 1, the second airline,
        // whose site and phone number the intents carry.
        device.Tap("ivWeb", 1);
        device.Tap("ivCall", 1);
        Assert.Equal(new[] { Intent.ActionView + " https://second.example", Intent.ActionDial + " tel:+200" },
            device.Intents.Select(i => i.Action + " " + i.Data));

        // Without a SIM, the call tap must start no dial intent, so the count stays at two.
        device.Sim = SimState.Absent;
        device.Tap("ivCall", 1);
        Assert.Equal(2, device.Intents.Count);
    }

    [Fact]
    public void Offers_ShowRowsAndOneTapAfterARebindOpensOneOffer()
    {
        using var device = App.Launch();
        device.Tap("buttonOffer");
        var screen = device.Screen();
        // Offer rows alternate arrow drawables, and only row 0 shows the web icon.
        Assert.Contains("[0] <alert_arrow_main_g>  Test Air Interc...  from  Prishtina  to  Vienna  99 €  <web_icon>", screen);
        Assert.Contains("[1] <alert_arrow_main_b>  Second Air  from  Prishtina  to  Zurich  120 €", screen);

        var list = device.View<ListView>(global::Android.Resource.Id.List);
        // Rebinding every row before the tap checks that reused rows do not gather extra click
        // handlers.
        device.Run(() => list.Adapter.NotifyDataSetChanged());
        device.Tap("imgFlyLink", 1);
        // Single requires exactly one intent, the link of row 1, which is the second offer.
        Assert.Equal("https://offers.example/2", Assert.Single(device.Intents).Data.ToString());
    }

    [Fact]
    public void NoNetwork_ListsToastInsteadOfLoadingAndArrivalsLoadOnAPullWithNetwork()
    {
        using var device = App.Launch();
        device.NetworkOn = false;
        // Offline, every tab must toast instead of showing rows.
        foreach (var tab in new[] { "buttonArriv", "buttonAirline", "buttonOffer" })
        {
            device.Tap(tab);
            var screen = device.Screen();
            Assert.Contains("* toast: No internet connection", screen);
            Assert.DoesNotContain("[0]", screen);
        }

        device.Tap("buttonArriv");
        device.Refresh();
        // A pull made offline loads nothing; the next pull, with the network back on, loads the
        // arrival rows.
        device.NetworkOn = true;
        device.Refresh();
        Assert.Contains("[1] <http://localhost:8080/logo.png>  T2 300", device.Screen());
    }
}
