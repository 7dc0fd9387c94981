/*
 * Exercises the desktop verification and success screens against an ApiPeer, with Ui pumping async
 * handlers and closing each modal dialog it sees. Verify fills the static Params the screens read,
 * stores a FIR built from one finger file, puts another file on the reader and clicks the verify
 * handler. The tests then check the recorded requests, the dialog texts, Params and the program's
 * log file. Params and the settings are static, so each test sets what it needs before creating
 * its forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenneVia.Demos.Tests;
using FenneVia.Desktop.Shared;
using FenneVia.Desktop.V2;
using Xunit;

namespace FenneVia.Desktop.Tests
{
  public class ConfirmationTests
  {
    /// <summary>
    /// Builds a one-sample FIR from the same lowercase hex SHA-256 text that Finger.Hash produces,
    /// so the stored template matches only a reader file with identical bytes.
    /// </summary>
    private static string Fir(string fingerFile)
    {
      using (var sha256 = System.Security.Cryptography.SHA256.Create())
        return "FIR|1|0:" + BitConverter.ToString(sha256.ComputeHash(File.ReadAllBytes(fingerFile))).Replace("-", "").ToLowerInvariant();
    }

    private static VerificationForm Verify(string storedFinger, string fingerOnReader)
    {
      // Params is static and shared by all tests, so every value the verification needs is reset
      // here before the form is made.
      Params.StartTime = DateTime.Now;
      Params.PensionerId = "a_1";
      Params.PensionerNumber = "PN1";
      // The order is last, first, middle name, then email. The success test expects PensionerName
      // "Obi Ada B" and the confirmation log's EmailAddress to come from these values.
      Params.PensionerPersonalDetails = new[] { "Obi", "Ada", "B", "ada@example.com" };
      Params.PhotoImage = SearchTests.Photo();
      Params.FingerprintTemplate = Fir(storedFinger);
      Finger.On(fingerOnReader);
      var form = new VerificationForm();
      form.Show();
      Finger.Click(form, "verifyButton_Click");
      return form;
    }

    [Fact]
    public void MatchingFingerSendsBothLogsAndShowsTheSuccessScreen()
    {
      var api = new ApiPeer();
      string finger = Finger.Make("a");
      using (var ui = new Ui())
      {
        Verify(finger, finger);
        // SuccessForm has no msgbox_text field, so Ui records it by its form name.
        ui.WaitFor(() => ui.Dialogs.Contains("SuccessForm"));

        var requests = api.Requests.ToArray();
        // The event log is posted before the confirmation log, and the test depends on that order.
        Assert.Equal(new[] { "/sync/eventlog", "/sync/confirmationlog" }, requests.Select(r => r.PathAndQuery));
        Assert.All(requests, r => Assert.Equal("POST", r.Method));
        Assert.All(requests, r => Assert.Equal("dTpw", r.ApiKey));
        Assert.Contains("\"EventType\":\"CONFIRMATION\"", requests[0].Body);
        Assert.Contains("\"IsSuccess\":true", requests[0].Body);
        // The confirmation log must carry the VerificationNumber that the verification produced.
        Assert.Contains($"\"VerificationId\":\"{Params.VerificationNumber}\"", requests[1].Body);
        Assert.Contains("\"EmailAddress\":\"ada@example.com\"", requests[1].Body);
        Assert.StartsWith("V0", Params.VerificationNumber);
        Assert.Equal("Obi Ada B", Params.PensionerName);
        // The program's log is the only file under logs in the working folder that Ui's static
        // constructor created, and it records the confirmation call's status code.
        Assert.Contains("sync/confirmationlog answered 200", File.ReadAllText(Directory.GetFiles("logs").Single()));
      }
    }

    [Fact]
    public void AnotherFingerIsLoggedAsAMismatchWithNoConfirmation()
    {
      var api = new ApiPeer();
      using (var ui = new Ui())
      {
        Verify(Finger.Make("a"), Finger.Make("b"));
        ui.WaitFor(() => ui.Dialogs.Count == 1);

        Assert.StartsWith("Your I AM ALIVE Confirmation using fingerprint was not successful.", ui.Dialogs[0]);
        // Assert.Single shows that no confirmation log follows a mismatch.
        var request = Assert.Single(api.Requests);
        Assert.Equal("/sync/eventlog", request.PathAndQuery);
        Assert.Contains("\"EventType\":\"FINGERPRINT MATCHING\"", request.Body);
        Assert.Contains("\"ErrorMessage\":\"Fingerprint does not match\"", request.Body);
      }
    }

    [Fact]
    public void SuccessScreenShowsTheNumberAndOpensTheChosenSender()
    {
      // These values are set before the form is created, because its labels are checked straight
      // after Show.
      Params.PensionerName = "Obi Ada B";
      Params.VerificationNumber = "V0123";
      using (var ui = new Ui())
      {
        var success = new SuccessForm();
        success.Show();
        Assert.Equal("Obi Ada B", Finger.Control<Label>(success, "LabelName").Text);
        Assert.Contains("V0123", Finger.Control<Label>(success, "LabelVerificationNumber").Text);

        // Each button stores its own name in SendWhatFromSuccessForm and opens an owned form whose
        // label says what to enter. OwnedForms.Last() is the form just opened.
        Finger.Control<Button>(success, "ButtonSendSMS").PerformClick();
        Assert.Equal("ButtonSendSMS", Params.SendWhatFromSuccessForm);
        Assert.Equal("Enter SMS", Finger.Control<Label>(success.OwnedForms.Last(), "LabelEnterWhat").Text);
        Finger.Control<Button>(success, "ButtonSendEmail").PerformClick();
        Assert.Equal("ButtonSendEmail", Params.SendWhatFromSuccessForm);
        Assert.Equal("Enter Email", Finger.Control<Label>(success.OwnedForms.Last(), "LabelEnterWhat").Text);
      }
    }

    [Fact]
    public void SenderAsksTheApiToSendTheNumberAndRefusesAnEmptyField()
    {
      var api = new ApiPeer();
      Params.PensionerId = "a_1";
      using (var ui = new Ui())
      {
        // Set before each EmailSMSForm is built, because it decides whether that form sends an SMS
        // or an email.
        Params.SendWhatFromSuccessForm = "ButtonSendSMS";
        var sms = new EmailSMSForm();
        sms.Show();
        // Whitespace alone counts as empty: the send is refused and no request reaches the API.
        Finger.Control<TextBox>(sms, "TextBoxTo").Text = "  ";
        Finger.Control<Button>(sms, "ButtonSend").PerformClick();
        ui.WaitFor(() => ui.Dialogs.Count == 1);
        Assert.Equal("SMS field cannot be empty.", ui.Dialogs[0]);
        Assert.Empty(api.Requests);

        Finger.Control<TextBox>(sms, "TextBoxTo").Text = "+2348012345678";
        Finger.Control<Button>(sms, "ButtonSend").PerformClick();
        ui.WaitFor(() => ui.Dialogs.Count == 2);
        Assert.Equal("SMS sent successfully.", ui.Dialogs[1]);

        Params.SendWhatFromSuccessForm = "ButtonSendEmail";
        var email = new EmailSMSForm();
        email.Show();
        Finger.Control<TextBox>(email, "TextBoxTo").Text = "ada@example.com";
        Finger.Control<Button>(email, "ButtonSend").PerformClick();
        ui.WaitFor(() => ui.Dialogs.Count == 3);
        Assert.Equal("Email sent successfully.", ui.Dialogs[2]);

        var requests = api.Requests.ToArray();
        // The SMS goes as a GET and the email as a POST, with every value in the query and isHtml
        // written as the bool's text. The phone number's leading "+" reads as "+" only because
        // ApiPeer decodes the path.
        Assert.Equal("GET /pensioners/smsnotify?id=a_1&phonenumber=+2348012345678", requests[0].Method + " " + requests[0].PathAndQuery);
        Assert.Equal("POST /pensioners/notify?id=a_1&email=ada@example.com&isHtml=False", requests[1].Method + " " + requests[1].PathAndQuery);
      }
    }
  }
}
