// Stand-ins for the outside libraries the app calls, none of which can be had here: the UrlImageViewHelper
// component (downloads for real with HttpClient), Xamarin.Auth (a sign-in page with Allow and Cancel, not a
// real sign-in service), Xamarin.Social's TwitterService and the Facebook SDK's FacebookClient (each records
// the post with the AndroidHost.Device), and the Facebook binding's resource class.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace UrlImageViewHelperLibrary
{
    public static class UrlImageViewHelper
    {
        static readonly HttpClient Client = new HttpClient();

        public static void SetUrlDrawable(ImageView imageView, string url, int defaultResource) => SetUrlDrawable(imageView, url, defaultResource, 0);

        /// <summary>Shows the default resource, then the image of the URL once it has downloaded.</summary>
        public static async void SetUrlDrawable(ImageView imageView, string url, int defaultResource, long cacheDurationMs)
        {
            // cacheDurationMs is ignored and nothing is cached: the fetched bytes are dropped and
            // the view is given the URL itself, unlike the real helper, which caches downloaded
            // images.
            imageView.SetImageResource(defaultResource);
            imageView.PendingUrl = url;
            try
            {
                await Client.GetByteArrayAsync(url);
            }
            catch (Exception)
            {
                return;
            }
            if (imageView.PendingUrl == url)
                imageView.SetImageURI(Android.Net.Uri.Parse(url));
        }
    }
}

namespace Xamarin.Auth
{
    public class Account
    {
        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account) => Account = account;
        public Account Account { get; }
        public bool IsAuthenticated => Account != null;
    }

    public abstract class Authenticator
    {
        internal readonly string Url;
        protected Authenticator(string url) => Url = url;

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        /// <summary>An intent for the sign-in page, which shows the authorize URL with Allow and Cancel.</summary>
        public Intent GetUI(Context context) => new Intent(context, typeof(SignInActivity)) { Payload = this };

        internal void OnCompleted(Account account) => Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));
    }

    public class OAuth1Authenticator : Authenticator
    {
        /// <summary>
        /// Only authorizeUrl is used and no request or access token is fetched, unlike the real
        /// authenticator; the oauth_token is a random value.
        /// </summary>
        public OAuth1Authenticator(string consumerKey, string consumerSecret, Uri requestTokenUrl, Uri authorizeUrl, Uri accessTokenUrl, Uri callbackUrl)
            : base(authorizeUrl + "?oauth_token=" + Guid.NewGuid().ToString("N")) { }
    }

    public class OAuth2Authenticator : Authenticator
    {
        public OAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl)
            : base(authorizeUrl + "?client_id=" + clientId + "&scope=" + scope + "&redirect_uri=" + Uri.EscapeDataString(redirectUrl.ToString())) { }
    }

    public class AccountStore
    {
        static readonly List<(Account Account, string ServiceId)> Saved = new List<(Account, string)>();

        public static AccountStore Create(Context context) => new AccountStore();

        /// <summary>
        /// Accounts are kept only in memory, while the real store persists them.
        /// </summary>
        public void Save(Account account, string serviceId)
        {
            lock (Saved) Saved.Add((account, serviceId));
        }
    }

    /// <summary>The sign-in page: Allow completes with a freshly made token, Cancel with none.</summary>
    class SignInActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            var authenticator = (Authenticator)Intent.Payload;
            var page = new LinearLayout();
            SetContentView(page);
            page.AddView(new TextView { Text = "Sign in: " + authenticator.Url });
            var allow = new Button { Text = "Allow" };
            var cancel = new Button { Text = "Cancel" };
            page.AddView(allow);
            page.AddView(cancel);
            allow.Click += (sender, e) =>
            {
                var account = new Account { Username = "user" };
                account.Properties["access_token"] = Guid.NewGuid().ToString("N");
                account.Properties["expires_in"] = "3600";
                Close(authenticator, account);
            };
            cancel.Click += (sender, e) => Close(authenticator, null);
        }

        public override void OnBackPressed() => Close((Authenticator)Intent.Payload, null);

        void Close(Authenticator authenticator, Account account)
        {
            Finish();
            authenticator.OnCompleted(account);
        }
    }
}

namespace Xamarin.Social
{
    public class Item
    {
        public Item(string text) => Text = text;
        public string Text { get; set; }
    }
}

namespace Xamarin.Social.Services
{
    public class TwitterService
    {
        public Task ShareItemAsync(Item item, Xamarin.Auth.Account account)
        {
            AndroidHost.Device.Current.Record("twitter post by " + account.Username + ": " + item.Text);
            return Task.CompletedTask;
        }
    }
}

namespace Facebook
{
    public class FacebookClient
    {
        public FacebookClient(string accessToken) { }

        /// <summary>
        /// The constructor's token is ignored and no Graph API request is made, unlike the real
        /// client; the post is recorded and a random id returned.
        /// </summary>
        public Task<object> PostTaskAsync(string path, object parameters)
        {
            var message = parameters.GetType().GetProperty("message")?.GetValue(parameters);
            AndroidHost.Device.Current.Record("facebook post to " + path + ": " + message);
            return Task.FromResult<object>(new { id = Guid.NewGuid().ToString("N") });
        }
    }
}

namespace FacebookMonoDroid
{
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name;
        }
    }
}
