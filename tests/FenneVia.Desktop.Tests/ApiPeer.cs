using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace FenneVia.Desktop.Tests
{
  /// <summary>
  /// Plays the API and the IP-check page: records each request and answers with Reply.
  /// </summary>
  public class ApiPeer
  {
    public class Request
    {
      /// <summary>
      /// PathAndQuery is URL-decoded, so a "+" sent as %2B is compared as "+", while a bare "+"
      /// would decode to a space.
      /// </summary>
      public string Method, PathAndQuery, Body, ApiKey;
    }

    public readonly string BaseUrl;
    public readonly ConcurrentQueue<Request> Requests = new ConcurrentQueue<Request>();
    /// <summary>
    /// Reply is read again for each request, so a test may replace it at any point before the call
    /// it should answer.
    /// </summary>
    public Func<Request, Tuple<int, string>> Reply = r => Tuple.Create(200, "{\"IsSuccess\":true}");

    public ApiPeer()
    {
      // Port 0 lets the OS choose a free port; the probe is then stopped so HttpListener can take
      // that port.
      var probe = new TcpListener(IPAddress.Loopback, 0);
      probe.Start();
      BaseUrl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
      probe.Stop();
      var listener = new HttpListener();
      listener.Prefixes.Add(BaseUrl);
      listener.Start();
      Task.Run(async () =>
      {
        while (true)
        {
          var context = await listener.GetContextAsync();
          var request = new Request
          {
            Method = context.Request.HttpMethod,
            PathAndQuery = WebUtility.UrlDecode(context.Request.Url.PathAndQuery),
            Body = new StreamReader(context.Request.InputStream).ReadToEnd(),
            ApiKey = context.Request.Headers["apikey"]
          };
          var reply = request.PathAndQuery.StartsWith("/ipcheck")
            ? Tuple.Create(200, "<html><body>Current IP Address: 10.9.8.7</body></html>")
            : Reply(request);
          // IP lookups are kept out of Requests, so tests can index the queue by API call alone.
          if (!request.PathAndQuery.StartsWith("/ipcheck"))
            Requests.Enqueue(request);
          byte[] body = Encoding.UTF8.GetBytes(reply.Item2);
          context.Response.StatusCode = reply.Item1;
          context.Response.OutputStream.Write(body, 0, body.Length);
          context.Response.Close();
        }
      });
      // These settings are process-wide, so the most recently built ApiPeer receives every later
      // call.
      Properties.Settings.Default.API_BASEURL = BaseUrl;
      Properties.Settings.Default.IPCHECK_URL = BaseUrl + "ipcheck";
      Properties.Settings.Default.API_USER = "u";
      Properties.Settings.Default.API_PASS = "p";
    }
  }
}
