/*
 * Shows the pensioner held in the shared Params (photo, name, email), opens a SecuGen fingerprint
 * reader, and on Continue checks a captured print against the stored template, reporting each
 * outcome through the sync controller. Load creates the SecuBSPMx and calls
 * InitializeFingerprintDevice, which enables the button only once the reader opens.
 * verifyButton_Click disables the button while it matches and logs, and re-enables it on a failed
 * match. On success it syncs an event log and a confirmation log with a generated number, closes
 * the reader, hides the form and shows SuccessForm modally. Closing the form opens SearchPensioner
 * unless Windows is shutting down.
 */
using Microsoft.Extensions.Logging;
using FenneVia.Core.Enums;
using FenneVia.Core.Models.DTOs;
using FenneVia.Desktop.Controllers;
using FenneVia.Desktop.Shared;
using SecuGen.SecuBSPPro.Windows;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FenneVia.Desktop.V2
{
    public class VerificationForm : Form
    {
        /// <summary>
        /// Created in VerificationForm_Load rather than the constructor, so every member that uses
        /// it relies on Load having run first.
        /// </summary>
        private SecuBSPMx m_SecuBSP;
        /// <summary>
        /// True only after a successful OpenDevice; it guards each CloseDevice call so the reader
        /// is closed only when it is open.
        /// </summary>
        private bool m_DeviceOpened;
        /// <summary>
        /// FIR text of the most recent successful capture, which is passed to VerifyMatch.
        /// </summary>
        private string m_CaptureFIRText;
        private readonly string apiUserName;
        private readonly string apiPassword;
        private readonly string baseUrl;
        private readonly ILogger<VerificationForm> _logger;
        private readonly ISyncController _syncController;

        private PictureBox pensionerPictureBox;
        private TextBox verificationEmailTextBox;
        private Label pensionerName;
        private Button verifyButton;
        private Label fingerPrintReaderLabel;
        private Label fingerprintholderlabel;
        private Panel pnlDivider;
        private Panel panel1;
        private Label label1;
        private PictureBox loadingGIFPicturebox1;
        private IContainer components = null;

        public VerificationForm()
        {
            InitializeComponent();
            apiUserName = Desktop.Properties.Settings.Default.API_USER;
            apiPassword = Desktop.Properties.Settings.Default.API_PASS;
            baseUrl = Desktop.Properties.Settings.Default.API_BASEURL;
            // GetService returns null for a type that isn't registered, and the as-cast keeps that
            // null rather than throwing here.
            _logger = Program.ServiceProvider.GetService(typeof(ILogger<VerificationForm>)) as ILogger<VerificationForm>;
            _syncController = Program.ServiceProvider.GetService(typeof(ISyncController)) as ISyncController;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // During a Windows shutdown no new window is opened.
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;

            // e.Cancel is left unset, so this form still closes after SearchPensioner is shown.
            Hide();
            new SearchPensioner().Show();
        }

        private static Image ToImage(byte[] array)
        {
            // The image reads from its stream for as long as it lives, so the stream stays open.
            return Image.FromStream(new MemoryStream(array));
        }

        private void InitializeFingerprintDevice()
        {
            // Closing an already open reader first means a repeated call doesn't open it a second
            // time.
            if (m_DeviceOpened)
            {
                m_SecuBSP.CloseDevice();
                m_DeviceOpened = false;
            }
            m_SecuBSP.DeviceID = 0xFF;

            var result = m_SecuBSP.OpenDevice();
            fingerPrintReaderLabel.Text = "Initializing device...";
            if (result != BSPError.ERROR_NONE)
            {
                fingerPrintReaderLabel.ForeColor = Color.Red;
                fingerPrintReaderLabel.Text = "Opening device failed";
                // The designer creates verifyButton disabled, so after a failed open no capture
                // can be started from this form.
                return;
            }

            m_DeviceOpened = true;
            ToggleButtonsEnableState(true);
            fingerPrintReaderLabel.Text = "Device initialized";
            fingerPrintReaderLabel.ForeColor = Color.Green;
        }

        private void ToggleButtonsEnableState(bool status)
        {
            verifyButton.Enabled = status;
        }

        /// <summary>
        /// Reads indices 0 to 3 of PensionerPersonalDetails, so that array must hold at least four
        /// entries.
        /// </summary>
        private void VerificationForm_Load(object sender, EventArgs e)
        {
            if (Params.PhotoImage != null)
                pensionerPictureBox.Image = ToImage(Params.PhotoImage);

            // Joins the first three entries with single spaces, e.g. {"A","B","C",…} gives "A B
            // C".
            pensionerName.Text = $"{Params.PensionerPersonalDetails[0]} {Params.PensionerPersonalDetails[1]} {Params.PensionerPersonalDetails[2]}";
            verificationEmailTextBox.Text = Params.PensionerPersonalDetails[3];

            m_SecuBSP = new SecuBSPMx();
            m_CaptureFIRText = "";
            InitializeFingerprintDevice();
        }

        private async void verifyButton_Click(object sender, EventArgs e)
        {
            string contactEmail = verificationEmailTextBox.Text;
            // Whitespace-only input such as "   " is sent as "".
            contactEmail = string.IsNullOrWhiteSpace(contactEmail) ? "" : contactEmail;
            // Takes the text before the first underscore, e.g. "A_123" gives "A", which selects
            // ISO19794. A null PensionerId leaves whichDB null, and the format is not changed. A
            // format set here stays on m_SecuBSP for later captures in this form.
            var whichDB = Params.PensionerId?.Split('_')[0];
            if (whichDB?.ToLower() == "a")
            {
                m_SecuBSP.SetFIRFormat(FIRFormat.ISO19794);
            }

            // If capture fails, only a message is shown and the button state is left as it was.
            BSPError result = m_SecuBSP.Capture(FIRPurpose.VERIFY);
            if (result == BSPError.ERROR_NONE)
            {
                m_CaptureFIRText = m_SecuBSP.FIRTextData;

                //Show Loading Gif
                loadingGIFPicturebox1.Visible = true;
                // No second capture while this one's logs are sent.
                ToggleButtonsEnableState(false);

                // A null stored template is passed as "".
                result = m_SecuBSP.VerifyMatch(m_CaptureFIRText, Params.FingerprintTemplate ?? "");
                // A non-zero error code means the comparison itself failed. The no-match case is
                // handled separately below through IsMatched.
                if (result != BSPError.ERROR_NONE)
                {
                    await _syncController.SyncEventLog(new EventLogDTO
                    {
                        DeviceUsed = DeviceUsed.DESKTOP,
                        ErrorMessage = "Fingerprint matching failed | " + result,
                        EventType = VerificationSteps.FINGERPRINT_MATCH,
                        IsSuccess = false,
                        Medium = Medium.FINGERPRINT,
                        PensionerNumber = Params.PensionerNumber,
                        VPensionerId = Params.PensionerId,
                        IP = CheckInternet.GetLocalIPAddress()
                    });
                    MessageBox.Show("Your I AM ALIVE Confirmation using fingerprint was not successful", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //Hide loading Gif
                    loadingGIFPicturebox1.Visible = false;
                    ToggleButtonsEnableState(true);
                    return;
                }
                if (m_SecuBSP.IsMatched == false)
                {
                    await _syncController.SyncEventLog(new EventLogDTO
                    {
                        DeviceUsed = DeviceUsed.DESKTOP,
                        ErrorMessage = "Fingerprint does not match",
                        EventType = VerificationSteps.FINGERPRINT_MATCH,
                        IsSuccess = false,
                        Medium = Medium.FINGERPRINT,
                        PensionerNumber = Params.PensionerNumber,
                        VPensionerId = Params.PensionerId,
                        IP = CheckInternet.GetLocalIPAddress()
                    });
                    MessageBox.Show("Your I AM ALIVE Confirmation using fingerprint was not successful. The fingerprint provided do not match with your fingerprint already captured in our system", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //Hide loading Gif
                    loadingGIFPicturebox1.Visible = false;
                    ToggleButtonsEnableState(true);
                    return;
                }

                // The success event log is synced before the confirmation log, and each await
                // finishes before the next one starts.
                await _syncController.SyncEventLog(new EventLogDTO
                {
                    DeviceUsed = DeviceUsed.DESKTOP,
                    ErrorMessage = "Fingerprint matched. Confirmation successful",
                    EventType = VerificationSteps.CONFITMATION,
                    IsSuccess = true,
                    Medium = Medium.FINGERPRINT,
                    PensionerNumber = Params.PensionerNumber,
                    VPensionerId = Params.PensionerId,
                    IP = CheckInternet.GetLocalIPAddress()
                });
                // "V0", then the current tick count, then Next(0, 9999) (0 to 9998) padded to four
                // digits. For example, a random value of 42 adds "0042".
                string confirmationNumber = $"V0{DateTime.Now.Ticks}{new Random().Next(0, 9999).ToString("0000")}";
                // Duration is the whole seconds since Params.StartTime, with the int cast dropping
                // the fraction, so 95.7 s becomes 95.
                await _syncController.SyncConfirmationLog(new ConfirmationLogDTO
                {
                    DeviceUsed = DeviceUsed.DESKTOP,
                    Duration = (int)(DateTime.Now - Params.StartTime).TotalSeconds,
                    IP = CheckInternet.GetLocalIPAddress(),
                    Medium = Medium.FINGERPRINT,
                    VerificationId = confirmationNumber,
                    VPensionerId = Params.PensionerId,
                    EmailAddress = contactEmail
                });

                //Hide loading Gif
                loadingGIFPicturebox1.Visible = false;

                // The name and confirmation number are put into the shared Params before the
                // success dialog opens.
                Params.PensionerName = Params.PensionerPersonalDetails[0] + " " + Params.PensionerPersonalDetails[1] + " " + Params.PensionerPersonalDetails[2];
                Params.VerificationNumber = confirmationNumber;
                // This form stays hidden while the success dialog is modal, and is not shown
                // again, so its reader is closed for the next confirmation.
                m_SecuBSP.CloseDevice();
                // Clearing the flag stops Dispose from closing the reader a second time.
                m_DeviceOpened = false;
                Hide();
                
                var successForm = new SuccessForm();
                // ShowDialog blocks until SuccessForm closes. On this path the verify button stays
                // disabled and this form stays hidden.
                successForm.ShowDialog();

            }
            else
            {
                MessageBox.Show("Fingerprint Device not ready, try again!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Releases designer components, then closes the reader only if it is still open.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The reader that InitializeFingerprintDevice opened.
            if (disposing && m_DeviceOpened)
            {
                m_SecuBSP.CloseDevice();
                m_DeviceOpened = false;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. verifyButton starts disabled and the loading picture starts hidden, and
        /// the handlers above change both.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(VerificationForm));
            pensionerPictureBox = new PictureBox();
            verificationEmailTextBox = new TextBox();
            pensionerName = new Label();
            verifyButton = new Button();
            fingerPrintReaderLabel = new Label();
            fingerprintholderlabel = new Label();
            pnlDivider = new Panel();
            panel1 = new Panel();
            label1 = new Label();
            loadingGIFPicturebox1 = new PictureBox();
            ((ISupportInitialize)pensionerPictureBox).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)loadingGIFPicturebox1).BeginInit();
            SuspendLayout();
            // 
            // pensionerPictureBox
            // 
            pensionerPictureBox.BackColor = Color.Transparent;
            pensionerPictureBox.BackgroundImageLayout = ImageLayout.Center;
            pensionerPictureBox.Location = new Point(12, 12);
            pensionerPictureBox.Name = "pensionerPictureBox";
            pensionerPictureBox.Size = new Size(137, 105);
            pensionerPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            pensionerPictureBox.TabIndex = 12;
            pensionerPictureBox.TabStop = false;
            // 
            // verificationEmailTextBox
            // 
            verificationEmailTextBox.BackColor = Color.White;
            verificationEmailTextBox.Font = new Font("Gill Sans MT", 10.8f, FontStyle.Regular, GraphicsUnit.Point);
            verificationEmailTextBox.Location = new Point(138, 188);
            verificationEmailTextBox.Name = "verificationEmailTextBox";
            verificationEmailTextBox.Size = new Size(227, 28);
            verificationEmailTextBox.TabIndex = 43;
            // 
            // pensionerName
            // 
            pensionerName.AutoSize = true;
            pensionerName.BackColor = Color.Transparent;
            pensionerName.Font = new Font("Gill Sans MT", 12f, FontStyle.Bold, GraphicsUnit.Point);
            pensionerName.Location = new Point(125, 147);
            pensionerName.Name = "pensionerName";
            pensionerName.Size = new Size(240, 29);
            pensionerName.TabIndex = 42;
            pensionerName.Text = "Finger Print Verification";
            // 
            // verifyButton
            // 
            verifyButton.Enabled = false;
            verifyButton.FlatStyle = FlatStyle.Flat;
            verifyButton.Font = new Font("Gill Sans MT", 10.8f, FontStyle.Regular, GraphicsUnit.Point);
            verifyButton.ForeColor = Color.Green;
            verifyButton.Location = new Point(138, 222);
            verifyButton.Name = "verifyButton";
            verifyButton.Size = new Size(227, 36);
            verifyButton.TabIndex = 41;
            verifyButton.Text = "Continue";
            verifyButton.UseVisualStyleBackColor = true;
            verifyButton.Click += new EventHandler(verifyButton_Click);
            // 
            // fingerPrintReaderLabel
            // 
            fingerPrintReaderLabel.AutoSize = true;
            fingerPrintReaderLabel.BackColor = Color.Transparent;
            fingerPrintReaderLabel.Font = new Font("Gill Sans MT", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            fingerPrintReaderLabel.Location = new Point(213, 281);
            fingerPrintReaderLabel.Margin = new Padding(2, 0, 2, 0);
            fingerPrintReaderLabel.Name = "fingerPrintReaderLabel";
            fingerPrintReaderLabel.Size = new Size(78, 25);
            fingerPrintReaderLabel.TabIndex = 46;
            fingerPrintReaderLabel.Text = "Loading...";
            // 
            // fingerprintholderlabel
            // 
            fingerprintholderlabel.AutoSize = true;
            fingerprintholderlabel.BackColor = Color.Transparent;
            fingerprintholderlabel.Font = new Font("Gill Sans MT", 10.2f, FontStyle.Regular, GraphicsUnit.Point);
            fingerprintholderlabel.Location = new Point(0, 281);
            fingerprintholderlabel.Margin = new Padding(2, 0, 2, 0);
            fingerprintholderlabel.Name = "fingerprintholderlabel";
            fingerprintholderlabel.Size = new Size(209, 25);
            fingerprintholderlabel.TabIndex = 44;
            fingerprintholderlabel.Text = "Fingerprint Reader Status - ";
            // 
            // pnlDivider
            // 
            pnlDivider.Anchor = AnchorStyles.None;
            pnlDivider.BackColor = Color.Black;
            pnlDivider.Location = new Point(-52, 276);
            pnlDivider.Name = "pnlDivider";
            pnlDivider.Size = new Size(519, 2);
            pnlDivider.TabIndex = 45;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(0, 192, 0);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(155, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(307, 105);
            panel1.TabIndex = 47;
            // 
            // label1
            // 
            label1.Font = new Font("Gill Sans MT", 9f, FontStyle.Bold, GraphicsUnit.Point);
            label1.ForeColor = Color.White;
            label1.Location = new Point(16, 19);
            label1.Name = "label1";
            label1.Size = new Size(270, 68);
            label1.TabIndex = 48;
            label1.Text = "Ask Pensioner for contact email address and click Continue to capture pensioner's fingerprint.";
            // 
            // loadingGIFPicturebox1
            // 
            loadingGIFPicturebox1.Image = (Image)resources.GetObject("loadingGIFPicturebox1.Image");
            loadingGIFPicturebox1.Location = new Point(426, 242);
            loadingGIFPicturebox1.Name = "loadingGIFPicturebox1";
            loadingGIFPicturebox1.Size = new Size(36, 28);
            loadingGIFPicturebox1.SizeMode = PictureBoxSizeMode.Zoom;
            loadingGIFPicturebox1.TabIndex = 48;
            loadingGIFPicturebox1.TabStop = false;
            loadingGIFPicturebox1.Visible = false;
            // 
            // VerificationForm
            // 
            AutoScaleDimensions = new SizeF(8f, 20f);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            BackgroundImage = Desktop.Properties.Resources.fensanex_logo_bg;
            BackgroundImageLayout = ImageLayout.Zoom;
            ClientSize = new Size(468, 315);
            Controls.Add(loadingGIFPicturebox1);
            Controls.Add(panel1);
            Controls.Add(fingerPrintReaderLabel);
            Controls.Add(fingerprintholderlabel);
            Controls.Add(pnlDivider);
            Controls.Add(verificationEmailTextBox);
            Controls.Add(pensionerName);
            Controls.Add(verifyButton);
            Controls.Add(pensionerPictureBox);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "VerificationForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Finger Print Verification";
            Load += new EventHandler(VerificationForm_Load);
            ((ISupportInitialize)pensionerPictureBox).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)loadingGIFPicturebox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
