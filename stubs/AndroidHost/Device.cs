// Stand-in for the phone itself (no Android device or emulator runs here): Android's main looper, one UI
// thread with a SynchronizationContext; the activity stack; the device's settings (network, SIM); and a
// record of what the app hands to the system and to other apps (toasts, logs, intents, posts). It launches
// the app as Android does and prints its screen, for the device program and the tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Support.V4.Widget;
using Android.Telephony;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public sealed class Device : SynchronizationContext, IDisposable
    {
        public static new Device Current { get; private set; }

        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly Thread _thread;
        readonly Dictionary<string, SharedPreferences> _preferences = new Dictionary<string, SharedPreferences>();
        int _operations, _busy, _printed;
        long _done;

        internal readonly Resources Resources;
        internal readonly AssetManager Assets;
        internal readonly List<Activity> Activities = new List<Activity>();

        /// <summary>Toasts, logs, intents for other apps and posts, in the order they happened.</summary>
        public readonly List<string> Events = new List<string>();
        public readonly List<Intent> Intents = new List<Intent>();
        public bool NetworkOn { get; set; } = true;
        public SimState Sim { get; set; } = SimState.Ready;

        public Activity Top => Activities.LastOrDefault();
        public bool Finished => Activities.Count == 0;

        Device(Assembly app)
        {
            Resources = new Resources(app);
            Assets = new AssetManager(System.IO.Path.Combine(Resources.Folder, "Assets"));
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        /// <summary>Starts the app's MainLauncher activity, as tapping its icon does.</summary>
        public static Device Launch(Assembly app)
        {
            var device = Current = new Device(app);
            Application.Context = new Application();
            var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            device.Run(() => device.Start(new Intent(Application.Context, launcher), null));
            return device;
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                _busy = 1;
                try { action(); }
                catch (Exception e) { Record("crash: " + e); }
                _busy = 0;
                Interlocked.Increment(ref _done);
            }
        }

        internal bool OnUiThread => Thread.CurrentThread == _thread;

        public override void Post(SendOrPostCallback d, object state)
        {
            try { _queue.Add(() => d(state)); }
            catch (InvalidOperationException) { } // the phone is off
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (OnUiThread) { d(state); return; }
            using var done = new ManualResetEventSlim();
            Exception error = null;
            Post(_ => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } }, null);
            done.Wait();
            if (error != null) ExceptionDispatchInfo.Throw(error);
        }

        public override SynchronizationContext CreateCopy() => this;
        public override void OperationStarted() => Interlocked.Increment(ref _operations);
        public override void OperationCompleted() => Interlocked.Decrement(ref _operations);

        /// <summary>Runs the action on the UI thread, then waits until the app has settled.</summary>
        public void Run(Action action)
        {
            Send(_ => action(), null);
            WaitIdle();
        }

        /// <summary>Waits until the UI thread has nothing queued and no async work of the app is pending.</summary>
        public void WaitIdle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(30);
            while (DateTime.UtcNow < deadline)
            {
                var done = Interlocked.Read(ref _done);
                Thread.Sleep(_queue.Count == 0 && _busy == 0 && _operations == 0 ? 100 : 10);
                if (_queue.Count == 0 && _busy == 0 && _operations == 0 && ThreadPool.PendingWorkItemCount == 0 && done == Interlocked.Read(ref _done))
                    return;
            }
        }

        internal void Record(string what)
        {
            lock (Events) Events.Add(what);
        }

        internal ISharedPreferences Preferences(string name)
        {
            lock (_preferences)
                return _preferences.TryGetValue(name, out var found) ? found : _preferences[name] = new SharedPreferences();
        }

        internal void StartActivity(Intent intent, Context from)
        {
            if (intent.Component == null)
            {
                // An intent without a component class is only recorded, not resolved to another
                // app as Android would.
                Intents.Add(intent);
                Record(intent.ToString());
            }
            else
                Post(_ => Start(intent, from), null);
        }

        void Start(Intent intent, Context from)
        {
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Activities.Add(activity);
            activity.Create();
            if (from is Activity previous && previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                previous.Finish();
        }

        public void Tap(string name, int? row = null) => Run(() =>
        {
            var root = row == null ? Top?.ContentView : List().GetChildAt(row.Value);
            var view = Walk(root).FirstOrDefault(v => Resources.EntryName(v.Id) == name || (v as TextView)?.Text == name);
            (view ?? throw new ArgumentException("no view " + name + " on the screen")).PerformClick();
        });

        public void Item(int row) => Run(() => List().PerformItemClick(row));

        public void Refresh() => Run(() =>
        {
            var swipe = Walk(Top?.ContentView).OfType<SwipeRefreshLayout>().FirstOrDefault() ?? throw new ArgumentException("no pull-to-refresh list on the screen");
            if (swipe.Refreshing)
                throw new ArgumentException("the list is refreshing and ignores the pull");
            swipe.Refreshing = true;
            swipe.OnRefresh();
        });

        public void Back() => Run(() => Top?.OnBackPressed());

        ListView List() => Walk(Top?.ContentView).OfType<ListView>().FirstOrDefault() ?? throw new ArgumentException("no list on the screen");

        static IEnumerable<View> Walk(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            if (view is ViewGroup group)
                foreach (var inner in group.Children.SelectMany(Walk))
                    yield return inner;
        }

        /// <summary>The screen: the activity, its texts and images, the list rows, then what happened since the last print.</summary>
        public string Screen()
        {
            var text = new StringBuilder();
            Send(_ =>
            {
                text.AppendLine(Top == null ? "(the app has ended)" : "== " + Top.GetType().Name + " ==");
                Print(Top?.ContentView, text);
                lock (Events)
                {
                    foreach (var what in Events.Skip(_printed))
                        text.AppendLine("* " + what.Replace("\n", " / "));
                    _printed = Events.Count;
                }
                if (Walk(Top?.ContentView).OfType<SwipeRefreshLayout>().Any(s => s.Refreshing))
                    text.AppendLine("* pull spinner running");
            }, null);
            return text.ToString();
        }

        void Print(View view, StringBuilder text)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            if (view is ListView list)
                for (var i = 0; i < list.ChildCount; i++)
                    text.AppendLine("  [" + i + "] " + Line(list.GetChildAt(i)));
            else if (view is ViewGroup group && group.Children.Any(c => c is ViewGroup))
                foreach (var child in group.Children)
                    Print(child, text);
            else if (Line(view) is var line && line.Length > 0)
                text.AppendLine(line);
        }

        string Line(View view) => string.Join("  ", Walk(view).Select(v => v switch
        {
            TextView t when !string.IsNullOrEmpty(t.Text) => t.Text.Replace("\n", " / "),
            ImageView i when i.Image != null => "<" + (i.Image is int id ? Resources.EntryName(id) : i.Image) + ">",
            ProgressBar => "(progress)",
            _ => null
        }).Where(t => t != null));

        public void Dispose()
        {
            _queue.CompleteAdding();
            if (Current == this)
                Current = null;
        }
    }
}
