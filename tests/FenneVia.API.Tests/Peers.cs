/*
 * Fakes for the API's outbound calls. GatewayPeer is an HTTP listener that records each request's
 * path and query and answers "ACCEPTED " plus its to parameter. SmtpPeer is a minimal SMTP server
 * that answers every command and collects each DATA body into Mails. Each binds a port from
 * ApiFactory.FreePort when constructed and serves from a background task that loops for as long as
 * the process runs.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace FenneVia.API.Tests
{
  /// <summary>
  /// Plays the SMS gateway: records each query and answers with a reply built from it.
  /// </summary>
  public class GatewayPeer
  {
    public readonly string BaseUrl = $"http://127.0.0.1:{ApiFactory.FreePort()}/";
    public readonly ConcurrentQueue<string> Queries = new ConcurrentQueue<string>();
    private readonly HttpListener listener = new HttpListener();

    public GatewayPeer()
    {
      listener.Prefixes.Add(BaseUrl);
      listener.Start();
      Task.Run(async () =>
      {
        while (true)
        {
          var context = await listener.GetContextAsync();
          Queries.Enqueue(context.Request.Url.PathAndQuery);
          // QueryString gives the decoded value, so to=%2B2348012345678 gives the reply "ACCEPTED
          // +2348012345678", which the SMS test expects to find stored.
          byte[] reply = Encoding.UTF8.GetBytes("ACCEPTED " + context.Request.QueryString["to"]);
          context.Response.OutputStream.Write(reply, 0, reply.Length);
          context.Response.Close();
        }
      });
    }
  }

  /// <summary>
  /// Plays the SMTP server: takes each message's DATA into Mails.
  /// </summary>
  public class SmtpPeer
  {
    public readonly int Port = ApiFactory.FreePort();
    public readonly BlockingCollection<string> Mails = new BlockingCollection<string>();

    public SmtpPeer()
    {
      var listener = new TcpListener(IPAddress.Loopback, Port);
      listener.Start();
      Task.Run(async () =>
      {
        while (true)
        {
          using (var client = await listener.AcceptTcpClientAsync())
          using (var reader = new StreamReader(client.GetStream()))
          using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
          {
            // The 220 greeting goes first, since an SMTP client waits for it before sending its
            // first command.
            writer.WriteLine("220 peer");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
              if (line.StartsWith("DATA"))
              {
                writer.WriteLine("354 go on");
                // The lines before the lone "." are kept as sent, headers included, without
                // undoing any encoding. This is why the e-mail test strips quoted-printable
                // escapes itself.
                var mail = new StringBuilder();
                while ((line = reader.ReadLine()) != ".") mail.AppendLine(line);
                Mails.Add(mail.ToString());
                writer.WriteLine("250 queued");
              }
              else if (line.StartsWith("QUIT"))
              {
                writer.WriteLine("221 bye");
                break;
              }
              else writer.WriteLine("250 ok");
            }
          }
        }
      });
    }
  }
}
