/*
 * Each test posts a JSON body through ApiFactory's client to a sync endpoint, then reads the
 * stored row back through a repository resolved inside api.Use. The event log test checks that the
 * posted EventType ends up in the log's Type field. The confirmation test also points the host's
 * SMTP port at a local SmtpPeer, so the mail carrying the verification number can be caught and
 * searched.
 */
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using FenneVia.Repos;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace FenneVia.API.Tests
{
  public class SyncEndpointTests
  {
    private static StringContent Body(string json) => new StringContent(json, Encoding.UTF8, "application/json");

    [Fact]
    public async Task EventLogIsStoredWithItsEventTypeAsType()
    {
      using (var api = new ApiFactory())
      {
        var response = await api.CreateClient().PostAsync("sync/eventlog",
          Body("{\"EventType\":\"FINGERPRINT MATCHING\",\"IP\":\"10.0.0.7\",\"IsSuccess\":false,\"VPensionerId\":\"a_1\",\"ErrorMessage\":\"Fingerprint does not match\",\"PensionerNumber\":\"PN1\",\"DeviceUsed\":\"DESKTOP\",\"Medium\":\"FINGERPRINT\"}"));

        Assert.True(response.IsSuccessStatusCode);
        // Single also proves that exactly one event log row was written for the post.
        var log = api.Use(s => s.GetRequiredService<ILoggerRepo>().GetEventLogs().Single());
        Assert.Equal("FINGERPRINT MATCHING", log.Type);
        Assert.Equal("Fingerprint does not match", log.ErrorMessage);
        Assert.Equal("a_1", log.VPensionerId);
        Assert.False(log.IsSuccess);
      }
    }

    [Fact]
    public async Task ConfirmationLogIsStoredAndItsNumberMailedToTheGivenAddress()
    {
      // The SmtpPeer is created before the factory so that its port can be handed to SMTPPort.
      var smtp = new SmtpPeer();
      using (var api = new ApiFactory { SMTPPort = smtp.Port })
      {
        var response = await api.CreateClient().PostAsync("sync/confirmationlog",
          Body("{\"VPensionerId\":\"a_1\",\"VerificationId\":\"V0999\",\"Duration\":42,\"IP\":\"10.0.0.7\",\"DeviceUsed\":\"DESKTOP\",\"Medium\":\"FINGERPRINT\",\"EmailAddress\":\"ada@example.com\"}"));

        Assert.True(response.IsSuccessStatusCode);
        var log = api.Use(s => s.GetRequiredService<IPensionerRepo>().GetRecentVPensionerVerificationLog("a_1"));
        Assert.Equal("V0999", log.VerificationId);
        Assert.Equal(42, log.Duration);
        // The timeout on TryTake lets the test catch a mail that is delivered after the HTTP
        // response has returned.
        Assert.True(smtp.Mails.TryTake(out string mail, 5000));
        // Removing "=" followed by CRLF joins quoted-printable soft line breaks, so a number split
        // across two encoded lines is still found.
        Assert.Contains("V0999", mail.Replace("=\r\n", ""));
      }
    }
  }
}
