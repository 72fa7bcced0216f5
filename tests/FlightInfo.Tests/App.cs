using AndroidHost;
using FlightInfo.Android.Obvino;
using Xunit;

// One device and one port (the data service's) for all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlightInfo.Tests;

/// <summary>Launches the app through the Device, with the test data served as the device program serves it.</summary>
static class App
{
    static readonly DataServer Server = new DataServer(Path.Combine(AppContext.BaseDirectory, "TestData"));

    public static Device Launch()
    {
        GC.KeepAlive(Server);
        return Device.Launch(typeof(MainActivity).Assembly);
    }

    public static T View<T>(this Device device, int id) where T : global::Android.Views.View => device.Top.FindViewById<T>(id);
}
