// Stand-in for Mono.Android's Android.Views and Android.Widget, and for Xamarin.Android.Support.v4's
// SwipeRefreshLayout (no Android UI toolkit runs here): views are plain objects that keep their id, tag,
// text, colour, image, visibility and children; the inflater reads the app's Resources/layout/*.axml.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public class View : Java.Lang.Object
    {
        public Context Context { get; internal set; }
        public Resources Resources => Context.Resources;
        public int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewStates Visibility { get; set; }
        /// <summary>A Color, or the id of a drawable or colour resource.</summary>
        public object Background { get; private set; }

        public event EventHandler Click;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public void SetBackgroundColor(Color color) => Background = color;
        public void SetBackgroundResource(int resid) => Background = resid;
        /// <summary>
        /// Measuring and layout do nothing in this stub; views get no size or position.
        /// </summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) { }
        public void RequestLayout() { }

        public T FindViewById<T>(int id) where T : View => Find(v => v.Id == id) as T;
        public View FindViewWithTag(Java.Lang.Object tag) => Find(v => Equals(v.Tag, tag));
        internal virtual View Find(Predicate<View> match) => match(this) ? this : null;
    }

    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        internal IReadOnlyList<View> Children => _children;
        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => _children[index];
        public void RemoveAllViews() => _children.Clear();

        public void AddView(View child)
        {
            child.Context ??= Context;
            _children.Add(child);
        }

        internal override View Find(Predicate<View> match) => base.Find(match) ?? _children.Select(c => c.Find(match)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public LayoutInflater(Context context) => Context = context;

        public Context Context { get; }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(XDocument.Load(Context.Resources.LayoutFile(resource)).Root);
            if (!attachToRoot || root == null)
                return view;
            root.AddView(view);
            return root;
        }

        /// <summary>Element names are widget types (or full type names); reads id, tag, text, src and visibility.</summary>
        View Build(XElement element)
        {
            var name = element.Name.LocalName;
            var view = (View)Activator.CreateInstance(typeof(View).Assembly.GetType(name.Contains('.') ? name : "Android.Widget." + name, true, true));
            view.Context = Context;
            foreach (var attribute in element.Attributes().Where(a => a.Name.Namespace == AndroidNs))
                switch (attribute.Name.LocalName)
                {
                    case "id": view.Id = Context.Resources.Identifier(attribute.Value); break;
                    case "tag": view.Tag = attribute.Value; break;
                    case "text": ((Android.Widget.TextView)view).Text = Context.Resources.Text(attribute.Value); break;
                    case "src": ((Android.Widget.ImageView)view).SetImageResource(Context.Resources.Identifier(attribute.Value)); break;
                    case "visibility": view.Visibility = Enum.Parse<ViewStates>(attribute.Value, true); break;
                }
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum ToastLength { Long = 1 }

    public class LinearLayout : ViewGroup { }
    public class FrameLayout : ViewGroup { }
    public class ScrollView : FrameLayout { }
    public class ProgressBar : View { }

    public class TextView : View
    {
        public string Text { get; set; } = "";
        public Typeface Typeface { get; set; }
        public Color TextColor { get; private set; }

        /// <summary>
        /// The style is ignored.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetTextColor(Color color) => TextColor = color;
    }

    public class Button : TextView { }

    public class ImageView : View
    {
        internal string PendingUrl;

        /// <summary>A drawable's resource id, or the Uri of the image shown.</summary>
        public object Image { get; private set; }

        public void SetImageResource(int resId) => Image = resId;
        /// <summary>
        /// Stores the Uri without loading any image.
        /// </summary>
        public void SetImageURI(Android.Net.Uri uri) => Image = uri;
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => null;
    }

    public class ListView : ViewGroup
    {
        BaseAdapter _adapter;
        internal Action<int> ItemClicked;

        public BaseAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null) _adapter.Changed -= Rebuild;
                _adapter = value;
                if (value != null) value.Changed += Rebuild;
                Rebuild();
            }
        }

        /// <summary>Builds a row for every position, handing the row that stood there before as convertView.</summary>
        void Rebuild()
        {
            // Unlike Android, which builds only the rows on screen, every row is built at once,
            // each time the adapter is set or reports a change.
            var previous = Children.ToList();
            RemoveAllViews();
            for (var position = 0; position < (_adapter?.Count ?? 0); position++)
                AddView(_adapter.GetView(position, position < previous.Count ? previous[position] : null, this));
        }

        internal void PerformItemClick(int position) => ItemClicked?.Invoke(position);
    }

    public class Toast : Java.Lang.Object
    {
        readonly Context _context;
        readonly string _text;

        Toast(Context context, string text)
        {
            _context = context;
            _text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context, context.GetString(resId));
        /// <summary>
        /// Shows nothing: the text is only recorded as a device event, and the duration is ignored.
        /// </summary>
        public void Show() => _context.Device.Record("toast: " + _text);
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : Android.Views.ViewGroup
    {
        public event EventHandler Refresh;
        public bool Refreshing { get; set; }
        /// <summary>
        /// The colours are ignored.
        /// </summary>
        public void SetColorScheme(params int[] colorResIds) { }
        internal void OnRefresh() => Refresh?.Invoke(this, EventArgs.Empty);
    }
}
