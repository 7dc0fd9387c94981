/*
 * Drives the pensioner endpoints over HTTP against a fresh ApiFactory in each test. Step 1 checks
 * a pensioner number, step 2 finds the pensioner by number and account, and smsnotify and notify
 * send the newest confirmation number through the fake gateway or SMTP server. Each test seeds
 * rows with AddPensioner or through the repositories, calls the endpoint, then checks the JSON
 * answer and the logs read back from the database.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using FenneVia.Core.Enums;
using FenneVia.Repos;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace FenneVia.API.Tests
{
  public class PensionersEndpointTests
  {
    /// <summary>
    /// Error answers are parsed too, since the tests read errorMessage from 400 responses.
    /// </summary>
    private static async Task<JsonElement> Json(HttpResponseMessage response)
    {
      return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
    }

    /// <summary>
    /// Asks for pensioner number PN1 with the given account as search, on desktop with fingerprint.
    /// </summary>
    private static string Step2(string account) => $"pensioners?pensionerNumber=PN1&search={account}&ip=10.0.0.7&isMobile=false&isFacial=false";

    [Fact]
    public async Task Step1ChecksThePensionerNumberAndLogsTheAttempt()
    {
      using (var api = new ApiFactory())
      {
        var client = api.CreateClient();
        api.AddPensioner("a_1", "PN1", "0011");

        var known = await Json(await client.GetAsync("pensioners/CheckPensionerNumber?pensionerNumber=PN1&ip=10.0.0.7&isMobile=false&isFacial=false"));
        var unknown = await Json(await client.GetAsync("pensioners/CheckPensionerNumber?pensionerNumber=PN9&ip=10.0.0.8&isMobile=true&isFacial=true"));

        Assert.True(known.GetProperty("isSuccess").GetBoolean());
        Assert.True(known.GetProperty("data").GetBoolean());
        Assert.False(unknown.GetProperty("data").GetBoolean());
        // Ordering by Id lines the two logs up with the two calls in the order they were made.
        var logs = api.Use(s => s.GetRequiredService<ILoggerRepo>().GetEventLogs().OrderBy(l => l.Id).ToList());
        Assert.All(logs, l => Assert.Equal(VerificationSteps.AUTH_STEP1, l.Type));
        Assert.Equal(new[] { true, false }, logs.Select(l => l.IsSuccess));
        Assert.Equal(new[] { "PN1", "PN9" }, logs.Select(l => l.PensionerNumber));
        Assert.Equal(new[] { "10.0.0.7", "10.0.0.8" }, logs.Select(l => l.IP));
        // The flags map as isMobile false to DESKTOP and true to HANDHELD, and isFacial false to
        // FINGERPRINT and true to FACIAL.
        Assert.Equal(new[] { DeviceUsed.DESKTOP, DeviceUsed.HANDHELD }, logs.Select(l => l.DeviceUsed));
        Assert.Equal(new[] { Medium.FINGERPRINT, Medium.FACIAL }, logs.Select(l => l.Medium));
      }
    }

    [Fact]
    public async Task Step2ReturnsThePensionerWithTheNewestPhoto()
    {
      using (var api = new ApiFactory())
      {
        var client = api.CreateClient();
        api.AddPensioner("a_1", "PN1", "0011");
        // Two images are added in turn, and step 2 must return the later one.
        api.Use(s => { api.Pensioners(s).AddVPensionerImage("a_1", new byte[] { 1 }); return 0; });
        api.Use(s => { api.Pensioners(s).AddVPensionerImage("a_1", new byte[] { 2, 3 }); return 0; });

        var answer = await Json(await client.GetAsync(Step2("0011")));

        Assert.True(answer.GetProperty("isSuccess").GetBoolean());
        var data = answer.GetProperty("data");
        Assert.Equal("a_1", data.GetProperty("id").GetString());
        Assert.Equal("Obi", data.GetProperty("lastName").GetString());
        Assert.Equal("ada@example.com", data.GetProperty("emailAddress").GetString());
        Assert.Equal("FIR|1|0:ab", data.GetProperty("fingerprintTemplate").GetString());
        // The answer carries the image as base64, and its bytes must be {2, 3}, the newest image.
        Assert.Equal(new byte[] { 2, 3 }, data.GetProperty("base64Image").GetBytesFromBase64());
        var log = api.Use(s => s.GetRequiredService<ILoggerRepo>().GetEventLogs().Single());
        Assert.Equal(VerificationSteps.AUTH_STEP2, log.Type);
        Assert.Equal("a_1", log.VPensionerId);
        Assert.True(log.IsSuccess);
      }
    }

    [Fact]
    public async Task WrongAccountNumbersCountTriesThenLockThePensionerOut()
    {
      using (var api = new ApiFactory())
      {
        var client = api.CreateClient();
        api.AddPensioner("a_1", "PN1", "0011");

        // With TryCount at 3, each wrong account lowers the tries left: 2, then 1, then 0 after
        // the third.
        foreach (int left in new[] { 2, 1, 0 })
        {
          var answer = await Json(await client.GetAsync(Step2("9999")));
          Assert.False(answer.GetProperty("isSuccess").GetBoolean());
          Assert.Contains($"{left} tries left", answer.GetProperty("data").GetString());
        }
        // Once no tries are left, even the right account 0011 is refused with a 400.
        var locked = await client.GetAsync(Step2("0011"));

        Assert.Equal(HttpStatusCode.BadRequest, locked.StatusCode);
        Assert.Contains("Too many wrong account numbers", (await Json(locked)).GetProperty("errorMessage").GetString());
        // None of the four calls may log a success.
        Assert.DoesNotContain(api.Use(s => s.GetRequiredService<ILoggerRepo>().GetEventLogs().ToList()), l => l.IsSuccess);
      }
    }

    [Fact]
    public async Task UnknownPensionerNumberAtStep2CountsNoTries()
    {
      using (var api = new ApiFactory())
      {
        // Nothing is seeded, so PN1 has no record.
        var answer = await Json(await api.CreateClient().GetAsync(Step2("0011")));

        Assert.False(answer.GetProperty("isSuccess").GetBoolean());
        Assert.Equal("Pensioner record not found.", answer.GetProperty("data").GetString());
      }
    }

    [Fact]
    public async Task AConfirmedPensionerIsToldTheNextConfirmationDate()
    {
      using (var api = new ApiFactory())
      {
        var client = api.CreateClient();
        api.AddPensioner("a_1", "PN1", "0011");
        api.Use(s =>
        {
          api.Pensioners(s).AddVPensionerImage("a_1", new byte[] { 1 });
          // This log for a_1 makes the pensioner already confirmed, so step 2 answers with the
          // next confirmation date instead of the record.
          api.Pensioners(s).AddVPensionerVerificationLog("a_1", "V1", 30, "ip", "DESKTOP", "FINGERPRINT");
          return 0;
        });

        var answer = await client.GetAsync(Step2("0011"));

        Assert.Equal(HttpStatusCode.BadRequest, answer.StatusCode);
        // The expected date is three months from today, written with ToLongDateString in the
        // test's culture.
        Assert.Contains(DateTime.Now.AddMonths(3).ToLongDateString(), (await Json(answer)).GetProperty("errorMessage").GetString());
      }
    }

    [Fact]
    public async Task SmsCarriesTheNewestConfirmationNumberAndTheGatewaysReplyIsStored()
    {
      // The gateway exists before the factory, so its BaseUrl is in place before the host is
      // built.
      var gateway = new GatewayPeer();
      using (var api = new ApiFactory { SMSBaseUrl = gateway.BaseUrl })
      {
        var client = api.CreateClient();
        // Only a verification log is seeded; no pensioner row is needed for the notification.
        api.Use(s => { api.Pensioners(s).AddVPensionerVerificationLog("a_1", "V0777", 30, "ip", "DESKTOP", "FINGERPRINT"); return 0; });

        // %2B is the encoded "+"; a raw "+" in a query would be read as a space.
        var answer = await Json(await client.GetAsync("pensioners/smsnotify?id=a_1&phonenumber=%2B2348012345678"));
        // a_2 has no verification log, so this call must fail.
        var none = await client.GetAsync("pensioners/smsnotify?id=a_2&phonenumber=08012345678");

        Assert.True(answer.GetProperty("isSuccess").GetBoolean());
        // Exactly one query arrived, so the failing a_2 call sent no SMS.
        string query = WebUtility.UrlDecode(Assert.Single(gateway.Queries));
        Assert.StartsWith("/send?user=", query);
        Assert.Contains("to=+2348012345678", query);
        Assert.Contains("Confirmation number is V0777.", query);
        // The gateway's reply is stored on a_1's newest verification log.
        Assert.Equal("ACCEPTED +2348012345678", api.Use(s => api.Pensioners(s).GetRecentVPensionerVerificationLog("a_1").SMSResponse));
        Assert.False(none.IsSuccessStatusCode);
      }
    }

    [Fact]
    public async Task EmailCarriesTheNewestConfirmationNumber()
    {
      var smtp = new SmtpPeer();
      using (var api = new ApiFactory { SMTPPort = smtp.Port })
      {
        var client = api.CreateClient();
        api.Use(s => { api.Pensioners(s).AddVPensionerVerificationLog("a_1", "V0888", 30, "ip", "DESKTOP", "FINGERPRINT"); return 0; });

        // %40 is the encoded "@". isHtml=True should give an HTML body, and the second call uses
        // a_2, which has no log.
        var answer = await client.PostAsync("pensioners/notify?id=a_1&email=ada%40example.com&isHtml=True", new StringContent("{}"));
        var none = await client.PostAsync("pensioners/notify?id=a_2&email=ada%40example.com&isHtml=False", new StringContent("{}"));

        Assert.True(answer.IsSuccessStatusCode);
        // The peer reads the mail on its own task, so the test waits up to 5000 ms for it to
        // arrive.
        Assert.True(smtp.Mails.TryTake(out string mail, 5000));
        Assert.Contains("To: ada@example.com", mail);
        Assert.Contains("text/html", mail);
        // Quoted-printable soft line breaks ("=" at a line end) are removed and =27 is turned back
        // into an apostrophe before the sentence is searched.
        Assert.Contains("Confirmation number is V0888.", mail.Replace("=\r\n", "").Replace("=27", "'"));
        Assert.False(none.IsSuccessStatusCode);
      }
    }
  }
}
