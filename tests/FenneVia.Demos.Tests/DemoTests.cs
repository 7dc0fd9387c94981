/*
 * Drives the two Windows Forms demos by invoking their private handlers in the order a user would
 * click. Finger.On chooses which finger file is on the reader. The tests then check the status bar
 * text and which controls are enabled. Every test calls Form1_Load first, as the form's Load event
 * would. Two finger files made from different random bytes give one match and one mismatch, and a
 * null finger makes capture fail.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FenneVia.Demos.Tests
{
  public class DemoTests
  {
    /// <summary>
    /// Reads the private StatusBar label, where each handler's outcome is asserted.
    /// </summary>
    private static string Status(Form form) => Finger.Control<Label>(form, "StatusBar").Text;

    [Fact]
    public void FDxToSecuBSPMatchesTheCapturedFingerOnly()
    {
      // Each file holds its own random bytes, so a and b have different contents and different
      // hashes.
      string a = Finger.Make("a"), b = Finger.Make("b");
      using (var form = new FDxToSecuBSP.Form1())
      {
        // Selects finger a by setting FINGER_FILE before the capture handler runs.
        Finger.On(a);
        Finger.Click(form, "Form1_Load");
        Finger.Click(form, "GetMinDataBtn_Click");
        Finger.Click(form, "FdxToFIRBtn_Click");
        Assert.Equal("Conversion Success", Status(form));

        // Verify compares against the FIR converted from finger a. Switching the reader to b
        // without a new capture must therefore give Not Matched.
        Finger.Click(form, "VerifyBtn_Click");
        Assert.Equal("Matched", Status(form));
        Finger.On(b);
        Finger.Click(form, "VerifyBtn_Click");
        Assert.Equal("Not Matched", Status(form));
      }
    }

    [Fact]
    public void FDxToSecuBSPCaptureWithNoFingerEnablesNothing()
    {
      using (var form = new FDxToSecuBSP.Form1())
      {
        // A null path removes the FINGER_FILE variable, so there is no finger to capture.
        Finger.On(null);
        Finger.Click(form, "Form1_Load");
        Finger.Click(form, "GetMinDataBtn_Click");

        Assert.Equal("Get Minutiae Data Failed", Status(form));
        Assert.False(Finger.Control<Button>(form, "FdxToFIRBtn").Enabled);
        Assert.False(Finger.Control<Button>(form, "VerifyBtn").Enabled);
        // Calling the disabled button's handler directly shows that conversion still fails when
        // there is no minutiae data.
        Finger.Click(form, "FdxToFIRBtn_Click");
        Assert.Equal("Conversion Failed", Status(form));
      }
    }

    [Fact]
    public void SecuBSPtoFDxExportsTheEnrolledFingerAndVerifiesIt()
    {
      string a = Finger.Make("a"), b = Finger.Make("b");
      using (var form = new SecuBSPtoFDx.Form1())
      {
        Finger.On(a);
        Finger.Click(form, "Form1_Load");
        Finger.Click(form, "EnrollBtn_Click");
        Finger.Click(form, "ExportFIRBtn_Click");

        var buttons = Finger.Control<RadioButton[]>(form, "m_RadioButton");
        // Checks the first 11 radio buttons: after exporting a single enrolled finger, only index
        // 0 may be enabled.
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, 11).Where(i => buttons[i].Enabled));
        Assert.Equal("Number of Fingers: 1", Finger.Control<Label>(form, "NumFingsLabel").Text);
        // Checking the enrolled finger's button is what the next assertion expects to enable
        // Verify.
        buttons[0].Checked = true;
        Assert.True(Finger.Control<Button>(form, "VerifyBtn").Enabled);

        Finger.Click(form, "VerifyBtn_Click");
        Assert.Equal("Matched", Status(form));
        Finger.On(b);
        Finger.Click(form, "VerifyBtn_Click");
        Assert.Equal("Not Matched", Status(form));

        // A record whose first sample is the finger on the reader and whose second is not.
        form.GetType().GetField("m_TestFIR", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, $"FIR|2|0:{Finger.Hash(b)},{Finger.Hash(a)}");
        // Re-exporting makes the injected record the verification target. It matches because b,
        // the finger now on the reader, is the record's first sample.
        Finger.Click(form, "ExportFIRBtn_Click");
        Finger.Click(form, "VerifyBtn_Click");
        Assert.Equal("Matched", Status(form));
      }
    }

    [Fact]
    public void SecuBSPtoFDxEnrollWithNoFingerKeepsExportOff()
    {
      using (var form = new SecuBSPtoFDx.Form1())
      {
        Finger.On(null);
        Finger.Click(form, "Form1_Load");
        Finger.Click(form, "EnrollBtn_Click");

        Assert.Equal("Get FIR data failed", Status(form));
        // Export stays disabled because enrolment produced no FIR.
        Assert.False(Finger.Control<Button>(form, "ExportFIRBtn").Enabled);
      }
    }
  }
}
