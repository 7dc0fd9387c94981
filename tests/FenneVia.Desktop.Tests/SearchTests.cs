/*
 * Covers the desktop search screen's two steps. Step 1 checks the pensioner number with the API.
 * Step 2 searches with the text in accBvnTextbox and fills the shared Params for the later
 * screens. Each test shapes ApiPeer's Reply to return a pensioner, a refusal or an unknown number.
 * Ui waits on dialogs or on Params to know when the async handlers have finished.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenneVia.Demos.Tests;
using FenneVia.Desktop.Shared;
using FenneVia.Desktop.V2;
using Xunit;

namespace FenneVia.Desktop.Tests
{
  public class SearchTests
  {
    /// <summary>
    /// Two calls must return equal bytes, because the search test compares a second call with the
    /// photo the program stored from the reply.
    /// </summary>
    public static byte[] Photo()
    {
      using (var bitmap = new Bitmap(8, 6))
      using (var stream = new MemoryStream())
      {
        bitmap.Save(stream, ImageFormat.Png);
        return stream.ToArray();
      }
    }

    /// <summary>
    /// The reply's Data holds the fields Params is filled from. Its name parts become "Obi Ada B",
    /// that is last, first and middle name.
    /// </summary>
    private static Tuple<int, string> Pensioner() => Tuple.Create(200,
      "{\"IsSuccess\":true,\"Data\":{\"Id\":\"a_1\",\"FirstName\":\"Ada\",\"MiddleName\":\"B\",\"LastName\":\"Obi\",\"PensionerNumber\":\"PN1\",\"EmailAddress\":\"ada@example.com\",\"FingerprintTemplate\":\"FIR|1|0:ab\",\"Base64Image\":\"" + Convert.ToBase64String(Photo()) + "\"}}");

    [Fact]
    public void SplashscreenOpensTheSearch()
    {
      using (var ui = new Ui())
      {
        var splash = new Splashscreen();
        splash.Show();

        // The splash screen moves on by itself, so the test waits until a SearchPensioner is open.
        ui.WaitFor(() => Application.OpenForms.OfType<SearchPensioner>().Any());
        Assert.False(splash.Visible);
      }
    }

    [Fact]
    public void InternetLabelFollowsTheConnectionState()
    {
      using (var ui = new Ui())
      {
        var search = new SearchPensioner();
        search.Show();
        // Ticks the timer once by hand instead of waiting for its interval.
        Finger.Click(search, "timer1_Tick");

        var label = Finger.Control<Label>(search, "internetLabel");
        // The expected text comes from CheckInternet at test time, so the test holds whether the
        // machine is online or offline.
        bool connected = CheckInternet.IsInternetAvailable();
        Assert.Equal(connected ? "Connected" : "Not Connected", label.Text);
        Assert.Equal(connected ? Color.Green : Color.Red, label.ForeColor);
      }
    }

    [Fact]
    public void BothStepsFindThePensionerAndBackReturnsToStep1()
    {
      var api = new ApiPeer();
      // CheckPensionerNumber answers Data true, and every other path gets the pensioner record.
      api.Reply = r => r.PathAndQuery.StartsWith("/pensioners/CheckPensionerNumber") ? Tuple.Create(200, "{\"IsSuccess\":true,\"Data\":true}") : Pensioner();
      // Cleared so that the wait below can end only when step 2 sets it.
      Params.PensionerId = null;
      using (var ui = new Ui())
      {
        var search = new SearchPensioner();
        search.Show();
        Finger.Control<TextBox>(search, "pensionNoTextBox").Text = "PN1";
        Finger.Click(search, "nextButton_Click");
        // Step 1 shows one dialog before the step 2 panel appears. Waiting for it ensures the
        // async handler has finished.
        ui.WaitFor(() => ui.Dialogs.Count == 1);
        Assert.True(Finger.Control<Panel>(search, "accBvnPanel").Visible);
        Assert.False(Finger.Control<Panel>(search, "pensionerPanel").Visible);

        Finger.Control<TextBox>(search, "accBvnTextbox").Text = "0011";
        Finger.Click(search, "searchAccNoBVNButton_Click");
        ui.WaitFor(() => Params.PensionerId == "a_1");

        Assert.Equal("Obi Ada B", Finger.Control<Label>(search, "pensionerNameLBL").Text);
        Assert.NotNull(Finger.Control<PictureBox>(search, "pensionerImagePictureBox").Image);
        Assert.True(Finger.Control<Button>(search, "continueButton").Visible);
        var back = Finger.Control<Button>(search, "backButton");
        // The back button must lie wholly inside its parent's client area; the failure message
        // shows both rectangles.
        Assert.True(new Rectangle(Point.Empty, back.Parent.ClientSize).Contains(back.Bounds), back.Bounds + " outside " + back.Parent.ClientSize);
        Assert.Equal(new[] { "Obi", "Ada", "B", "ada@example.com" }, Params.PensionerPersonalDetails);
        Assert.Equal("FIR|1|0:ab", Params.FingerprintTemplate);
        Assert.Equal("PN1", Params.PensionerNumber);
        Assert.Equal(Photo(), Params.PhotoImage);
        var requests = api.Requests.ToArray();
        Assert.Equal("/pensioners/CheckPensionerNumber?pensionerNumber=PN1&ip=10.9.8.7&isMobile=false&isFacial=false", requests[0].PathAndQuery);
        Assert.Equal("/pensioners?pensionerNumber=PN1&search=0011&ip=10.9.8.7&isMobile=false&isFacial=false", requests[1].PathAndQuery);
        // The apikey header is the Base64 of API_USER and API_PASS joined by a colon, with the
        // values ApiPeer stored, "u" and "p".
        Assert.Equal(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("u:p")), requests[1].ApiKey);

        Finger.Click(search, "backButton_Click");
        Assert.True(Finger.Control<Panel>(search, "pensionerPanel").Visible);
        Assert.False(Finger.Control<Panel>(search, "accBvnPanel").Visible);
      }
    }

    [Fact]
    public void Step2ShowsTheApisRefusalAndNoPensioner()
    {
      // A 400 reply's errorMessage becomes the dialog text, and no pensioner is shown.
      var api = new ApiPeer { Reply = r => Tuple.Create(400, "{\"errorMessage\":\"Pensioner has already been confirmed.\"}") };
      using (var ui = new Ui())
      {
        var search = new SearchPensioner();
        search.Show();
        Finger.Control<TextBox>(search, "accBvnTextbox").Text = "0011";
        Finger.Click(search, "searchAccNoBVNButton_Click");

        ui.WaitFor(() => ui.Dialogs.Count == 1);
        Assert.Equal("Pensioner has already been confirmed.", ui.Dialogs[0]);
        Assert.False(Finger.Control<Button>(search, "continueButton").Visible);
      }
    }

    [Fact]
    public void Step1RefusesAnUnknownNumber()
    {
      // Data false means the number is unknown, so the step 2 panel stays hidden.
      var api = new ApiPeer { Reply = r => Tuple.Create(200, "{\"IsSuccess\":true,\"Data\":false}") };
      using (var ui = new Ui())
      {
        var search = new SearchPensioner();
        search.Show();
        Finger.Control<TextBox>(search, "pensionNoTextBox").Text = "PN9";
        Finger.Click(search, "nextButton_Click");

        ui.WaitFor(() => ui.Dialogs.Count == 1);
        Assert.Equal("Pensioner number provided is not valid", ui.Dialogs[0]);
        Assert.False(Finger.Control<Panel>(search, "accBvnPanel").Visible);
      }
    }
  }
}
