// Stand-in for the rest of Mono.Android that the app calls (no Android OS runs here): resources read from
// the app's Resource.Designer.cs and Resources/ folder, assets, graphics, Uri, connectivity, telephony,
// logging, Java.Lang.Object and the framework's own resource ids.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        readonly Dictionary<int, string> _names = new Dictionary<int, string>();
        readonly Dictionary<string, int> _ids = new Dictionary<string, int>();
        readonly Dictionary<string, string> _strings;
        readonly string _package;
        internal readonly string Folder;

        /// <summary>Reads names and values from the class that the app's ResourceDesignerAttribute names.</summary>
        internal Resources(Assembly app)
        {
            var designer = app.GetType(app.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>().FullName, true);
            _package = designer.Namespace;
            foreach (var type in designer.GetNestedTypes())
                foreach (var field in type.GetFields().Where(f => f.IsLiteral))
                {
                    var name = type.Name.ToLowerInvariant() + "/" + field.Name;
                    _names[(int)field.GetRawConstantValue()] = name;
                    _ids[name] = (int)field.GetRawConstantValue();
                }
            Folder = Path.GetDirectoryName(app.Location);
            _strings = XDocument.Load(Path.Combine(Folder, "Resources", "values", "strings.xml")).Root.Elements("string")
                .ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
        }

        public string GetResourceName(int resid) =>
            _names.TryGetValue(resid, out var name) ? _package + ":" + name : throw new NotFoundException("Unable to find resource ID #0x" + resid.ToString("x"));

        /// <summary>
        /// A known id with no entry in strings.xml throws KeyNotFoundException here, not Android's
        /// Resources.NotFoundException.
        /// </summary>
        public string GetString(int id) => _strings[EntryName(id) ?? GetResourceName(id)];

        internal string EntryName(int id) => _names.TryGetValue(id, out var name) ? name.Substring(name.IndexOf('/') + 1) : null;

        /// <summary>The id of a reference such as @+id/x, @drawable/x or @android:id/list.</summary>
        internal int Identifier(string reference)
        {
            if (reference == "@android:id/list")
                return Android.Resource.Id.List;
            return _ids.TryGetValue(reference.TrimStart('@', '+'), out var id) ? id : throw new NotFoundException(reference);
        }

        internal string Text(string value) => value.StartsWith("@string/") ? _strings[value.Substring(8)] : value;

        internal string LayoutFile(int id) => Path.Combine(Folder, "Resources", "layout", EntryName(id) + ".axml");
    }

    public class AssetManager : Java.Lang.Object
    {
        readonly string _folder;
        internal AssetManager(string folder) => _folder = folder;
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(_folder, fileName));
    }
}

namespace Android.Graphics
{
    public enum TypefaceStyle { Bold = 1 }

    public class Typeface : Java.Lang.Object
    {
        /// <summary>Opens the font file; throws when the asset is missing.</summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            // Only checks that the asset opens; the Typeface carries no font data.
            using (mgr.Open(path))
                return new Typeface();
        }
    }

    /// <summary>
    /// Has no alpha channel, unlike Android's Color.
    /// </summary>
    public readonly record struct Color(int R, int G, int B)
    {
        public static Color White => new Color(255, 255, 255);
        public static Color Red => new Color(255, 0, 0);
        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue);
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _text;
        Uri(string text) => _text = text;

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new ArgumentNullException(nameof(uriString)));
        public static Uri FromParts(string scheme, string ssp, string fragment) =>
            new Uri(scheme + ":" + System.Uri.EscapeDataString(ssp) + (fragment == null ? "" : "#" + System.Uri.EscapeDataString(fragment)));
        public override string ToString() => _text;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        /// <summary>
        /// Always true here, so connectivity depends only on ActiveNetworkInfo being null while the
        /// device's NetworkOn is off.
        /// </summary>
        public bool IsConnected => true;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        readonly AndroidHost.Device _device;
        internal ConnectivityManager(AndroidHost.Device device) => _device = device;
        public NetworkInfo ActiveNetworkInfo => _device.NetworkOn ? new NetworkInfo() : null;
    }
}

namespace Android.Telephony
{
    public enum SimState { Absent = 1, Ready = 5 }

    public class TelephonyManager : Java.Lang.Object
    {
        readonly AndroidHost.Device _device;
        internal TelephonyManager(AndroidHost.Device device) => _device = device;
        public SimState SimState => _device.Sim;
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Info(string tag, string msg)
        {
            AndroidHost.Device.Current?.Record("log " + tag + ": " + msg);
            // Returns 0, where Android returns the number of bytes written.
            return 0;
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) => FullName = fullName;
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android
{
    /// <summary>The framework's own resource ids, with Android's values.</summary>
    public static class Resource
    {
        public static class Color
        {
            public const int HoloBlueDark = 17170451;
            public const int HoloGreenDark = 17170453;
            public const int HoloOrangeDark = 17170457;
            public const int HoloRedDark = 17170455;
        }

        public static class Id
        {
            public const int List = 16908298;
        }
    }
}

namespace Java.Lang
{
    /// <summary>The base of every Android object; a string converts to one, as with Xamarin.</summary>
    public class Object
    {
        readonly string _text;

        public Object() { }
        Object(string text) => _text = text;

        public static implicit operator Object(string value) => value == null ? null : new Object(value);

        public override bool Equals(object obj) => _text == null ? base.Equals(obj) : obj is Object other && other._text == _text;
        public override int GetHashCode() => _text?.GetHashCode() ?? base.GetHashCode();
        public override string ToString() => _text ?? base.ToString();
    }
}
