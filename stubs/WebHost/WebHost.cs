// A plain stand-in for xsp4 (its Server class does not load on this Mono 6.8: Mono.Security lacks Protocol.Tls):
// hosts an ASP.NET folder through System.Web.Hosting and answers HTTP on 127.0.0.1 with HttpListener.
// Usage: mono WebHost.exe <site folder> <port>   (the exe must also lie in <site folder>/bin)
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

/// <summary>
/// Main builds an ASP.NET application domain rooted at the site folder and gets a WebHost proxy
/// there, which is why the class is a MarshalByRefObject whose lease never ends. Run then serves
/// one request at a time. Each listener context becomes a ListenerWorkerRequest, which reads the
/// whole body up front, splits the URL into file path and path info, and writes status, headers and
/// body to the listener response; an exception is printed and the response aborted.
/// </summary>
public class WebHost : MarshalByRefObject
{
    static void Main(string[] args)
    {
        string root = Path.GetFullPath(args[0]);
        WebHost host = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", root);
        host.Run(int.Parse(args[1]));
    }

    public override object InitializeLifetimeService() { return null; }

    public void Run(int port)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        listener.Start();
        Console.WriteLine("Listening on http://127.0.0.1:{0}/", port);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try { HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context)); }
            catch (Exception e) { Console.WriteLine(e); context.Response.Abort(); }
        }
    }
}

public class ListenerWorkerRequest : SimpleWorkerRequest
{
    private readonly HttpListenerContext context;
    private readonly byte[] body;

    public ListenerWorkerRequest(HttpListenerContext context)
        : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
    {
        this.context = context;
        MemoryStream ms = new MemoryStream();
        context.Request.InputStream.CopyTo(ms);
        body = ms.ToArray();
    }

    public override string GetHttpVerbName() { return context.Request.HttpMethod; }
    public override string GetUriPath() { return context.Request.Url.AbsolutePath; }
    // Path info only follows a handler's file (x.asmx/Method); a page under ~/App_Resource/<assembly>.dll/ keeps its whole path.
    private static readonly System.Text.RegularExpressions.Regex handlerFile = new System.Text.RegularExpressions.Regex(@"^(.*?\.(aspx|asmx|ashx|axd))(/.*)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
    public override string GetFilePath() { var m = handlerFile.Match(context.Request.Url.AbsolutePath); return m.Success ? m.Groups[1].Value : context.Request.Url.AbsolutePath; }
    public override string GetPathInfo() { var m = handlerFile.Match(context.Request.Url.AbsolutePath); return m.Success ? m.Groups[3].Value : ""; }
    public override string GetRawUrl() { return context.Request.RawUrl; }
    public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
    public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }
    public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
    public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }
    public override string[][] GetUnknownRequestHeaders()
    {
        string[][] headers = new string[context.Request.Headers.Count][];
        for (int i = 0; i < headers.Length; i++)
            headers[i] = new string[] { context.Request.Headers.GetKey(i), context.Request.Headers.Get(i) };
        return headers;
    }
    public override byte[] GetPreloadedEntityBody() { return body; }
    public override bool IsEntireEntityBodyIsPreloaded() { return true; }
    public override void SendStatus(int statusCode, string statusDescription) { context.Response.StatusCode = statusCode; }
    public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
    public override void SendUnknownResponseHeader(string name, string value)
    {
        if (name == "Content-Length") return;
        // a text's charset goes with its type (System.Web writes UTF-8 and names none), so the browser reads and posts UTF-8
        if (name == "Content-Type") { context.Response.ContentType = value; if (value.StartsWith("text/")) context.Response.ContentEncoding = System.Text.Encoding.UTF8; return; }
        if (name == "Location") { context.Response.RedirectLocation = value; return; }
        context.Response.Headers.Add(name, value);
    }
    public override void SendResponseFromMemory(byte[] data, int length) { context.Response.OutputStream.Write(data, 0, length); }
    public override void SendResponseFromFile(string filename, long offset, long length)
    {
        using (FileStream f = File.OpenRead(filename)) { f.Seek(offset, SeekOrigin.Begin); byte[] b = new byte[length]; int n = f.Read(b, 0, b.Length); context.Response.OutputStream.Write(b, 0, n); }
    }
    public override void FlushResponse(bool finalFlush) { if (finalFlush) context.Response.OutputStream.Flush(); }
    public override void EndOfRequest() { context.Response.Close(); }
}
