// Stand-in for the app's data service (the real one cannot be had here): serves the JSON files of a folder
// over HTTP, on this machine, at the URL that the app's DataServiceUrl string names. GET /departures answers
// departures.json, and so on; a path with an extension answers that file; anything else is 404.
using System.Net;
using System.Xml.Linq;

public sealed class DataServer : IDisposable
{
    readonly HttpListener _listener = new HttpListener();
    readonly string _folder;

    public DataServer(string folder)
    {
        _folder = folder;
        var strings = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "values", "strings.xml"));
        _listener.Prefixes.Add(strings.Root.Elements("string").Single(e => (string)e.Attribute("name") == "DataServiceUrl").Value);
        _listener.Start();
        _ = Serve();
    }

    async Task Serve()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await _listener.GetContextAsync(); }
            catch (Exception) { return; }
            var name = context.Request.Url.AbsolutePath.Trim('/');
            var file = Path.Combine(_folder, Path.HasExtension(name) ? name : name + ".json");
            if (name.Length > 0 && File.Exists(file))
                await context.Response.OutputStream.WriteAsync(await File.ReadAllBytesAsync(file));
            else
                context.Response.StatusCode = 404;
            context.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}
