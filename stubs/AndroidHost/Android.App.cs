// Stand-in for Mono.Android's Android.App, Android.Content and Android.OS (no Android OS runs here):
// activities, fragments and their back stack, contexts, intents and shared preferences, kept as plain
// objects on the AndroidHost.Device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public bool NoHistory { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        FragmentManager _fragmentManager;
        internal View ContentView;

        public Intent Intent { get; set; }
        public FragmentManager FragmentManager => _fragmentManager ??= new FragmentManager(this);
        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        internal void Create() => OnCreate(null);

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID, null, false);
        public void SetContentView(View view) => ContentView = view;
        public T FindViewById<T>(int id) where T : View => ContentView?.FindViewById<T>(id);

        public void RunOnUiThread(Action action)
        {
            if (Device.OnUiThread) action();
            else Device.Post(_ => action(), null);
        }

        public virtual void OnBackPressed()
        {
            if (!FragmentManager.PopBackStackImmediate())
                Finish();
        }

        /// <summary>
        /// Finishing only drops the activity from the device's list; no OnPause, OnStop or
        /// OnDestroy runs, unlike Android.
        /// </summary>
        public void Finish() => Device.Activities.Remove(this);
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; private set; }
        public View View { get; internal set; }

        public virtual void OnAttach(Activity activity) { }
        public virtual void OnDetach() { }
        public virtual void OnDestroyView() { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        internal void Attach(Activity activity)
        {
            Activity = activity;
            OnAttach(activity);
        }

        internal void DestroyView()
        {
            if (View == null)
                return;
            OnDestroyView();
            View = null;
        }

        internal void Detach()
        {
            DestroyView();
            OnDetach();
            Activity = null;
        }
    }

    /// <summary>
    /// A view with no ListView under android:id/list leaves ListView null here, where Android's
    /// ListFragment throws when it looks for its list.
    /// </summary>
    public class ListFragment : Fragment
    {
        /// <summary>The view with the id android:id/list in the fragment's view.</summary>
        public ListView ListView => View?.FindViewById<ListView>(Android.Resource.Id.List);
        public virtual void OnListItemClick(ListView l, View v, int position, long id) { }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity _activity;
        readonly Dictionary<int, Fragment> _shown = new Dictionary<int, Fragment>();
        readonly Stack<(int Container, Fragment Fragment)> _backStack = new Stack<(int, Fragment)>();

        internal FragmentManager(Activity activity) => _activity = activity;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>
        /// The transaction takes effect at once when committed, whereas Android schedules it on the
        /// main thread, so here the new fragment's view exists as soon as Commit returns.
        /// </summary>
        internal void Commit(int container, Fragment fragment, bool addToBackStack)
        {
            _shown.TryGetValue(container, out var replaced);
            if (addToBackStack)
            {
                _backStack.Push((container, replaced));
                replaced?.DestroyView();
            }
            else replaced?.Detach();
            Show(container, fragment);
        }

        public bool PopBackStackImmediate()
        {
            if (_backStack.Count == 0)
                return false;
            var (container, previous) = _backStack.Pop();
            _shown[container].Detach();
            Show(container, previous);
            return true;
        }

        void Show(int containerId, Fragment fragment)
        {
            var container = _activity.FindViewById<ViewGroup>(containerId);
            container.RemoveAllViews();
            _shown[containerId] = fragment;
            if (fragment == null)
                return;
            if (fragment.Activity == null)
                fragment.Attach(_activity);
            fragment.View = fragment.OnCreateView(_activity.LayoutInflater, container, null);
            if (fragment.View != null)
                container.AddView(fragment.View);
            if (fragment is ListFragment listFragment && listFragment.ListView is ListView list)
                list.ItemClicked = position => listFragment.OnListItemClick(list, list.GetChildAt(position), position, list.Adapter.GetItemId(position));
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        int _container;
        Fragment _fragment;
        bool _addToBackStack;

        internal FragmentTransaction(FragmentManager manager) => _manager = manager;

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _container = containerViewId;
            _fragment = fragment;
            return this;
        }

        /// <summary>
        /// The name is ignored in this stub; entries can only be popped one by one in order.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name)
        {
            _addToBackStack = true;
            return this;
        }

        public int Commit()
        {
            _manager.Commit(_container, _fragment, _addToBackStack);
            // Returns 0 in every case, where Android returns the back-stack entry id or a negative
            // number.
            return 0;
        }
    }
}

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string ConnectivityService = "connectivity";
        public const string TelephonyService = "phone";

        internal readonly AndroidHost.Device Device = AndroidHost.Device.Current;

        public Resources Resources => Device.Resources;
        public AssetManager Assets => Device.Assets;
        public string GetString(int resId) => Resources.GetString(resId);
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => Device.Preferences(name);

        public Java.Lang.Object GetSystemService(string name) => name switch
        {
            LayoutInflaterService => new LayoutInflater(this),
            ConnectivityService => new Android.Net.ConnectivityManager(Device),
            TelephonyService => new Android.Telephony.TelephonyManager(Device),
            _ => null
        };

        public void StartActivity(Intent intent) => Device.StartActivity(intent, this);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();
        internal readonly Type Component;
        internal object Payload;

        public Intent(string action, Android.Net.Uri uri = null)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type) => Component = type;

        public string Action { get; }
        public Android.Net.Uri Data { get; }
        public string Type { get; private set; }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var value) ? value as string : null;
        public Java.Lang.Object GetParcelableExtra(string name) => _extras.TryGetValue(name, out var value) ? value as Java.Lang.Object : null;

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser._extras[ExtraIntent] = target;
            chooser._extras[ExtraTitle] = title;
            return chooser;
        }

        public override string ToString() => "intent " + string.Join(" ", new object[] { Action, Data, Type == null ? null : "type=" + Type }
            .Concat(_extras.Select(e => e.Key.Replace("android.intent.extra.", "") + "=" + (e.Value is Intent inner ? "[" + inner + "]" : e.Value)))
            .Where(part => part != null));
    }

    public interface ISharedPreferences
    {
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        void Apply();
    }

    /// <summary>Preferences kept in memory for as long as the device runs.</summary>
    class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        readonly Dictionary<string, object> _pending = new Dictionary<string, object>();

        public bool GetBoolean(string key, bool defValue) => _values.TryGetValue(key, out var value) ? (bool)value : defValue;
        public string GetString(string key, string defValue) => _values.TryGetValue(key, out var value) ? (string)value : defValue;

        /// <summary>
        /// Every Edit hands back this same object and drops earlier unapplied changes, unlike
        /// Android, where each Edit returns a separate editor.
        /// </summary>
        public ISharedPreferencesEditor Edit()
        {
            _pending.Clear();
            return this;
        }

        public ISharedPreferencesEditor PutBoolean(string key, bool value)
        {
            _pending[key] = value;
            return this;
        }

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            _pending[key] = value;
            return this;
        }

        public void Apply()
        {
            foreach (var change in _pending)
                _values[change.Key] = change.Value;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }
}
