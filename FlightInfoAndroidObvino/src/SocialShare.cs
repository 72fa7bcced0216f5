/*
 * Posts a message to Facebook or Twitter from an activity, signing in through Xamarin.Auth when
 * needed. Facebook sign-in state lives in the "FacebookLogin" shared preferences. A stored token
 * skips the login screen; otherwise the token and its expiry are saved after OAuth2 completes, and
 * then the feed post is made. Twitter always runs OAuth1 and saves the account before sharing. The
 * caller's progress bar is shown while work is pending and hidden after a failed sign-in or a
 * post.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Xamarin.Auth;
using Facebook;

namespace FlightInfo.Android.Obvino
{
	internal class SocialShare
	{
		private const string FacebookAppId = "YOUR_FACEBOOK_APP_ID";
		private const string Permissions = "publish_actions";

		public static void ShareToFacebook(Activity activity, string message, ProgressBar moreProgressBar)
		{
			moreProgressBar.Visibility = global::Android.Views.ViewStates.Visible;
			var prefs = Application.Context.GetSharedPreferences ("FacebookLogin", FileCreationMode.Private);

			var IsLoggedIn = prefs.GetBoolean ("IsLoggedIn", false);
			var accessToken = prefs.GetString ("AccessToken", string.Empty);
			var expiryDate = prefs.GetString ("ExpiryDate", string.Empty);

			// A false flag or a blank token forces OAuth2 sign-in.
			if (!IsLoggedIn || string.IsNullOrWhiteSpace(accessToken)) {
				var authenticator = new OAuth2Authenticator (
					clientId: FacebookAppId,
					scope: Permissions,
					authorizeUrl: new Uri ("https://m.facebook.com/dialog/oauth/"),
					redirectUrl: new Uri ("http://www.facebook.com/connect/login_success.html")
				);

				var uiLogin = authenticator.GetUI (activity);
				activity.StartActivity (uiLogin);		
			
				// This handler runs when the login activity finishes and continues with the new
				// token.
				authenticator.Completed += (s, e) => {
					if(!e.IsAuthenticated){
						moreProgressBar.Visibility = global::Android.Views.ViewStates.Invisible;
						return;
					}

					accessToken = e.Account.Properties ["access_token"];
					// The expires_in value counts seconds from now, so 3600 gives an expiry one
					// hour past DateTime.Now, stored as an invariant-culture string.
					double secondsToExpire = Convert.ToDouble (e.Account.Properties ["expires_in"]);
					expiryDate = (DateTime.Now + TimeSpan.FromSeconds (secondsToExpire)).ToString (System.Globalization.CultureInfo.InvariantCulture);

					//save the account
					ISharedPreferencesEditor editor = prefs.Edit ();
					editor.PutBoolean ("IsLoggedIn", true);
					editor.PutString ("AccessToken", accessToken);
					editor.PutString ("ExpiryDate", expiryDate);
					editor.Apply ();

					PostInFb (accessToken, message, activity, moreProgressBar);
				};

				// Returning here leaves the post to the Completed handler.
				return;
			}

			PostInFb (accessToken, message, activity, moreProgressBar);
		}

		private static void PostInFb(string accessToken, string message, Activity activity, global::Android.Views.View moreProgressBar)
		{
			if (!string.IsNullOrWhiteSpace(accessToken)) {
				var fb = new FacebookClient (accessToken);
				moreProgressBar.Visibility = global::Android.Views.ViewStates.Visible;
				var data = new {
					message = message
				};

				// Only a successful post hides the bar and shows a toast, switching to the UI
				// thread because the continuation runs off it.
				fb.PostTaskAsync ("me/feed", data).ContinueWith (t => {
					if (!t.IsFaulted) {
						activity.RunOnUiThread (() => {
							moreProgressBar.Visibility = global::Android.Views.ViewStates.Invisible;
							Toast.MakeText (activity, "Great, your message has been posted to your wall!", ToastLength.Long).Show ();
						});
					}
				});				

				return;
			}

			Toast.MakeText (activity, "You are not Login", ToastLength.Long).Show ();
		}

		public static void ShareToTwitter(Activity activity, string message, ProgressBar moreProgressBar)
		{
			var auth = new OAuth1Authenticator(
				"YOUR_TWITTER_CONSUMER_KEY",
				"YOUR_TWITTER_CONSUMER_SECRET",
				new Uri("https://api.twitter.com/oauth/request_token"),
				new Uri("https://api.twitter.com/oauth/authorize"),
				new Uri("https://api.twitter.com/oauth/access_token"),
				new Uri("http://app.example"));

			moreProgressBar.Visibility = global::Android.Views.ViewStates.Visible;

			// After a successful sign-in, the account is saved under the "Twitter" service id and
			// then shared to.
			auth.Completed += (sender, eventArgs) =>
			{
				if (!eventArgs.IsAuthenticated)
				{
					moreProgressBar.Visibility = global::Android.Views.ViewStates.Invisible;
					return;
				}

				var twAccount = eventArgs.Account;

				var store = AccountStore.Create(activity);
				store.Save(twAccount, "Twitter");

				PostInTwitter(twAccount, message);
				moreProgressBar.Visibility = global::Android.Views.ViewStates.Invisible;
				Toast.MakeText (activity, "Great, your message has been posted", ToastLength.Long).Show ();
			};
				
			var intent = auth.GetUI(activity);
			activity.StartActivity(intent);
		}

		static void PostInTwitter(Xamarin.Auth.Account twitterAccount, string message)
		{
			var twitterService = new Xamarin.Social.Services.TwitterService ();
			var item = new Xamarin.Social.Item(message);
			// The share task is not awaited, so this returns as soon as the share starts.
			twitterService.ShareItemAsync (item, twitterAccount);
		}
	}
}
