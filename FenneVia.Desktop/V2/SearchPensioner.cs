/*
 * Runs a two-step pensioner lookup against an HTTP API before opening the verification form. The
 * first panel sends a pensioner number to CheckPensionerNumber, and only a true result swaps in
 * the second panel, where an account number or BVN is sent together with that stored number to
 * fetch the full pensioner record. A successful record search shows the name and photo, copies the
 * record into the shared Params fields and reveals Continue, which opens VerificationForm. The
 * pensionerNumber field carries state from the first step to the second, and Back clears it and
 * returns to the first panel. A timer refreshes the internet status label every 2000 ms.
 */
using Newtonsoft.Json;
using FenneVia.Core.Helpers;
using FenneVia.Core.Models;
using FenneVia.Desktop.Shared;
using FenneVia.Desktop.Shared.DTOs;
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace FenneVia.Desktop.V2
{
    public partial class SearchPensioner : Form
    {
        /// <summary>
        /// Connection settings are read once in the constructor and reused by both search handlers
        /// to build the base address and the apikey header.
        /// </summary>
        private readonly string baseUrl;
        private readonly string apiUserName;
        private readonly string apiPassword;

        /// <summary>
        /// Set from the first text box on every Proceed click, then sent again in the record search
        /// query; Back resets it to null.
        /// </summary>
        private string pensionerNumber = null;
        public SearchPensioner()
        {
            InitializeComponent();

            this.baseUrl = Properties.Settings.Default.API_BASEURL;
            this.apiUserName = Properties.Settings.Default.API_USER;
            this.apiPassword = Properties.Settings.Default.API_PASS;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // On a Windows shutdown the base handling runs and the method returns without a
            // prompt, so the session is not held up by a dialog.
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.WindowsShutDown) return;

            DialogResult dr = MessageBox.Show(this,
                                   "Are you sure you want to close this Application?", "Closing",
                                   MessageBoxButtons.YesNo);
            switch (dr)
            {
                case DialogResult.Yes:
                    // Environment.Exit ends the whole process with code 0, so any other open or
                    // hidden forms end with it.
                    Environment.Exit(0);
                    break;
                case DialogResult.No:
                    // Cancelling keeps this form open.
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Puts the form in its first-step layout: every loading indicator and every second-step
        /// result control is hidden, and Back is centred at x 137 because Continue is hidden.
        /// </summary>
        private void SearchPensioner_Load(object sender, EventArgs e)
        {
            // Params.StartTime records when this form finished loading.
            Params.StartTime = DateTime.Now;
            this.searchLoadingLabelText1.Hide();
            this.loadingGIFPicturebox1.Hide();
            this.pensionerNameLBL.Hide();
            this.pensionerImagePictureBox.Hide();
            this.searchLoadingLabelText2.Hide();
            this.loadingGIFPicturebox2.Hide();

            this.backButton.Location = new System.Drawing.Point(137, 286);
            this.continueButton.Hide();
            this.accBvnPanel.Hide();

            // Sets the outer window size, which includes the border and title bar.
            this.Size = new System.Drawing.Size(462, 513);
            // Formats as full weekday name, two-digit day, full month name and four-digit year.
            this.lblDateToday.Text = DateTime.Now.ToString("dddd, dd MMMM yyyy");
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // This check runs on the UI thread at each tick, so the label always shows the most
            // recent result.
            if (CheckInternet.IsInternetAvailable())
            {
                this.internetLabel.Text = "Connected";
                this.internetLabel.ForeColor = Color.Green;
            }
            else
            {
                this.internetLabel.Text = "Not Connected";
                this.internetLabel.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// First step. Any text made only of whitespace, or nothing at all, is rejected before any
        /// request is made.
        /// </summary>
        private async void nextButton_Click(object sender, EventArgs e)
        {
            pensionerNumber = this.pensionNoTextBox.Text;
            if (String.IsNullOrEmpty(pensionerNumber) || String.IsNullOrWhiteSpace(pensionerNumber))
            {
                MessageBox.Show("Pensioner Number is required!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The connection is checked again here so that no request or loading indicator is
            // started while offline.
            bool isInternet = CheckInternet.IsInternetAvailable();
            if (!isInternet)
            {
                MessageBox.Show("No Internet Connection Found!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                this.searchLoadingLabelText1.Show();
                this.loadingGIFPicturebox1.Show();

                // The local IP address is passed to the API as a query parameter with each
                // request.
                string ip = CheckInternet.GetLocalIPAddress();

                // The key is the Base64 of the ASCII text "user:password"; for example user "a"
                // and password "b" give "a:b", bytes 61 3A 62, which encode to "YTpi". Characters
                // outside ASCII become '?' before encoding.
                byte[] stringByteArray = ASCIIEncoding.ASCII.GetBytes($"{this.apiUserName}:{this.apiPassword}");
                string apikey = Convert.ToBase64String(stringByteArray);

                // A new client is made and disposed per click; the relative path below is resolved
                // against BaseAddress by the usual URI rules, so a base address without a trailing
                // slash loses its last segment.
                using (var _client = new HttpClient())
                {
                    _client.BaseAddress = new Uri(baseUrl);
                    _client.DefaultRequestHeaders.Add("apikey", apikey);

                    var response = await _client.GetAsync($"pensioners/CheckPensionerNumber?pensionerNumber={this.pensionerNumber}&ip={ip}&isMobile=false&isFacial=false");
                    if (response.IsSuccessStatusCode)
                    {
                        var responseJson = await response.Content.ReadAsStringAsync();
                        var searchResult = JsonConvert.DeserializeObject<Success>(responseJson);
                        // Three outcomes lead to an error message: a non-success HTTP status,
                        // IsSuccess false, or Data false. Each one hides the loading indicators
                        // first.
                        if (searchResult.IsSuccess)
                        {
                            // Data must hold a boolean; anything else makes the cast throw, and a
                            // null result makes the access above throw, both landing in the catch
                            // block below.
                            var data = (bool)searchResult.Data;
                            if (data)
                            {
                                // Only the text box is cleared; pensionerNumber keeps the checked
                                // number for the record search.
                                this.pensionNoTextBox.Text = "";
                                MessageBox.Show($"Pensioner number is valid.{Environment.NewLine}One more step to start your I'm Alive verification.", "Success!",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);

                                this.pensionerPanel.Hide();
                                this.searchLoadingLabelText1.Hide();
                                this.loadingGIFPicturebox1.Hide();

                                // The second panel is placed at x 368 in the designer, beside the
                                // first, so it is moved into the spot the first panel leaves.
                                this.accBvnPanel.Location = new Point(43, 91);
                                this.accBvnPanel.Show();
                            }
                            else
                            {
                                this.searchLoadingLabelText1.Hide();
                                this.loadingGIFPicturebox1.Hide();
                                MessageBox.Show("Pensioner number provided is not valid", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            this.searchLoadingLabelText1.Hide();
                            this.loadingGIFPicturebox1.Hide();
                            MessageBox.Show("Could not Search Pensioner Number at this time. Try again later!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        this.searchLoadingLabelText1.Hide();
                        this.loadingGIFPicturebox1.Hide();
                        MessageBox.Show("Could not Search Pensioner Number at this time. Try again later!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception)
            {
                this.searchLoadingLabelText1.Hide();
                this.loadingGIFPicturebox1.Hide();
                MessageBox.Show("Application ran into an error while trying to Search Pensioner!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Restores the first-step layout that Load sets up, and clears the stored number so a new
        /// number must pass the check before another record search.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            this.searchLoadingLabelText2.Hide();
            this.loadingGIFPicturebox2.Hide();
            this.pensionerNameLBL.Hide();
            this.pensionerImagePictureBox.Hide();
            this.backButton.Location = new System.Drawing.Point(137, 286);
            this.continueButton.Hide();
            this.accBvnTextbox.Clear();

            this.pensionerNumber = null;

            this.accBvnPanel.Hide();
            this.pensionerPanel.Show();
        }

        private void continueButton_Click(object sender, EventArgs e)
        {
            // This form is hidden rather than closed, so OnFormClosing and its exit prompt are not
            // triggered here.
            var verificationForm = new VerificationForm();
            verificationForm.Show();
            this.Hide();
        }

        /// <summary>
        /// Second step. It relies on pensionerNumber from the first step, which is only reachable
        /// after a true check result.
        /// </summary>
        private async void searchAccNoBVNButton_Click(object sender, EventArgs e)
        {
            string accnoBvn = this.accBvnTextbox.Text;

            if (string.IsNullOrWhiteSpace(accnoBvn))
            {
                MessageBox.Show("Account Number is required!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            bool isInternet = CheckInternet.IsInternetAvailable();
            if (!isInternet)
            {
                MessageBox.Show("No Internet Connection Found!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                this.searchLoadingLabelText2.Show();
                this.loadingGIFPicturebox2.Show();

                string ip = CheckInternet.GetLocalIPAddress();

                byte[] stringByteArray = ASCIIEncoding.ASCII.GetBytes($"{this.apiUserName}:{this.apiPassword}");
                string apikey = Convert.ToBase64String(stringByteArray);

                using (var _client = new HttpClient())
                {
                    _client.BaseAddress = new Uri(baseUrl);
                    _client.DefaultRequestHeaders.Add("apikey", apikey);

                    // The pensioner number and the account number or BVN are sent together, so a
                    // record is returned only for the matching pair.
                    var response = await _client.GetAsync($"pensioners?pensionerNumber={this.pensionerNumber}&search={accnoBvn}&ip={ip}&isMobile=false&isFacial=false");
                    if (response.IsSuccessStatusCode)
                    {
                        var responseJson = await response.Content.ReadAsStringAsync();
                        var searchResult = JsonConvert.DeserializeObject<Success>(responseJson);
                        if (searchResult.IsSuccess)
                        {
                            // Data is turned back into JSON text with ToString and read again as a
                            // PensionerDTO; JSON null gives a null object and the error message
                            // below.
                            var pensionerData = JsonConvert.DeserializeObject<PensionerDTO>(searchResult.Data.ToString());
                            if (pensionerData == null)
                            {
                                this.searchLoadingLabelText2.Hide();
                                this.loadingGIFPicturebox2.Hide();
                                MessageBox.Show("Application ran into an error while trying to Search Pensioner!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The name is shown as last, first, middle; a missing part leaves an
                            // extra space.
                            this.pensionerNameLBL.Text = $"{pensionerData.LastName} {pensionerData.FirstName} {pensionerData.MiddleName}";
                            // Missing or unreadable image bytes make ToImage throw; the name label
                            // has already been set, but Params is left unchanged and the catch
                            // block shows the generic error.
                            this.pensionerImagePictureBox.Image = ToImage(pensionerData.Base64Image);

                            this.searchLoadingLabelText2.Hide();
                            this.loadingGIFPicturebox2.Hide();

                            this.pensionerNameLBL.Show();
                            this.pensionerImagePictureBox.Show();

                            // Back moves left to x 60 to make room for Continue beside it.
                            this.backButton.Location = new System.Drawing.Point(60, 286);
                            this.continueButton.Show();

                            Params.PensionerId = pensionerData.Id;
                            // Null name or email parts are stored as empty strings so the array
                            // never holds nulls.
                            Params.PensionerPersonalDetails = new string[]
                                {
                                    pensionerData.LastName ?? "",
                                    pensionerData.FirstName ?? "",
                                    pensionerData.MiddleName ?? "",
                                    pensionerData.EmailAddress ?? ""
                                };
                            Params.PhotoImage = pensionerData.Base64Image;
                            Params.FingerprintTemplate = pensionerData.FingerprintTemplate;
                            Params.PensionerNumber = pensionerData.PensionerNumber;
                        }
                        else
                        {
                            this.searchLoadingLabelText2.Hide();
                            this.loadingGIFPicturebox2.Hide();
                            MessageBox.Show("Pensioner record not found!\nAccount number provided is invalid. Please check and try again.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        // On an HTTP error the body is read as an ErrorDTO and its errorMessage is
                        // shown; a body that is not such JSON throws and ends in the catch block.
                        var errorJson = await response.Content.ReadAsStringAsync();
                        var errorResult = JsonConvert.DeserializeObject<ErrorDTO>(errorJson);

                        // Any result shown by an earlier search is hidden and Continue is
                        // withdrawn, returning the panel to its pre-search layout.
                        this.searchLoadingLabelText2.Hide();
                        this.loadingGIFPicturebox2.Hide();
                        this.pensionerNameLBL.Hide();
                        this.pensionerImagePictureBox.Hide();
                        this.backButton.Location = new System.Drawing.Point(137, 286);
                        this.continueButton.Hide();

                        MessageBox.Show(errorResult.errorMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch (Exception)
            {
                this.searchLoadingLabelText2.Hide();
                this.loadingGIFPicturebox2.Hide();
                MessageBox.Show("Application ran into an error while trying to Search Pensioner!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds an Image from raw image bytes; the image format is detected from the data itself.
        /// </summary>
        private static Image ToImage(byte[] array)
        {
            // The image reads from its stream for as long as it lives, so the stream stays open.
            return Image.FromStream(new MemoryStream(array));
        }
    }
}
