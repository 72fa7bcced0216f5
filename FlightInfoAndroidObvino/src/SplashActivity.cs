/*
 * The launcher activity shows the splash theme, blocks for two seconds during creation, then
 * starts MainActivity; NoHistory keeps it off the back stack.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace FlightInfo.Android.Obvino
{
    [Activity(Label = "@string/ApplicationName", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, Theme = "@style/Theme.Splash", Icon = "@drawable/icon")]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(2));

            StartActivity(typeof(MainActivity));
        }
    }
}
