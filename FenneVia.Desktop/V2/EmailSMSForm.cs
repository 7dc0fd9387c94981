/*
 * Shows a small dialog where the user types an email address or phone number, and asks a web API
 * to notify the current pensioner through that channel. On load it reads the chosen channel from
 * Params.SendWhatFromSuccessForm and labels the input to match. The Send button checks the input,
 * shows a loading image while it waits, and calls SendSMS or SendEmail. Both build an apikey
 * header from the configured credentials, send Params.PensionerId to the API under the configured
 * base URL, and judge success only by the HTTP status code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using FenneVia.Desktop.Properties;
using FenneVia.Desktop.Shared;

namespace FenneVia.Desktop.V2
{
    public class EmailSMSForm : Form
    {
        /// <summary>
        /// Holds a button name: "ButtonSendSMS" selects SMS, and any other non-null value is
        /// labelled as email, though only "ButtonSendEmail" reaches SendEmail.
        /// </summary>
        private string sendWhat;
        private readonly string apiUserName;
        private readonly string apiPassword;
        private readonly string baseUrl;

        private Label LabelEnterWhat;
        private TextBox TextBoxTo;
        private Button ButtonSend;
        private PictureBox PictureboxLoadingGIF;
        private IContainer components = null;

        public EmailSMSForm()
        {
            InitializeComponent();

            // Read once when the form is built and shared by both senders.
            apiUserName = Settings.Default.API_USER;
            apiPassword = Settings.Default.API_PASS;
            baseUrl = Settings.Default.API_BASEURL;
        }

        private void EmailSMSForm_Load(object sender, EventArgs e)
        {
            PictureboxLoadingGIF.Hide();

            // Read again on every load, so the channel follows whatever value was last stored in
            // Params.
            sendWhat = Params.SendWhatFromSuccessForm;

            if ( sendWhat == null )
            {
                this.Hide();
            }
            else
            {
                LabelEnterWhat.Text = sendWhat == "ButtonSendSMS" ? "Enter SMS" : "Enter Email";
            }
        }

        private async void ButtonSend_Click(object sender, EventArgs e)
        {
            string toWhat = sendWhat == "ButtonSendSMS" ? "SMS" : "Email";

            if ( string.IsNullOrWhiteSpace(TextBoxTo.Text.Trim()) )
            {
                MessageBox.Show(toWhat + " field cannot be empty.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            PictureboxLoadingGIF.Show();

            bool result = false;

            try
            {
                // If sendWhat matches neither case, result stays false and the user sees the
                // failure message.
                switch ( sendWhat )
                {
                    case "ButtonSendSMS":
                        result = await SendSMS();
                        break;
                    case "ButtonSendEmail":
                        result = await SendEmail();
                        break;
                }
            }
            catch ( Exception ex )
            {
                // The early return skips the Hide further down, so the loading image must be
                // hidden here before the modal message appears.
                PictureboxLoadingGIF.Hide();

                MessageBox.Show("Error: " + ex.Message + ". " + toWhat + " could not be sent at this time, try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            PictureboxLoadingGIF.Hide();

            if ( result == false )
            {
                MessageBox.Show(toWhat + " could not be sent at this time, try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            MessageBox.Show(toWhat + " sent successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Cleared only after a success, so a failed attempt keeps the typed value for a retry.
            TextBoxTo.Clear();

            this.Hide();
        }

        private async Task<bool> SendEmail()
        {
            string email = TextBoxTo.Text.Trim();

            string id = Params.PensionerId;

            // The header value is the Base64 of "user:password" in ASCII; for example, user "a"
            // and password "b" give "YTpi".
            var stringByteArray = System.Text.ASCIIEncoding.ASCII.GetBytes(apiUserName + ":" + apiPassword);
            string apikey = System.Convert.ToBase64String(stringByteArray);

            using ( var _client = new HttpClient() )
            {
                _client.BaseAddress = new Uri(baseUrl);
                _client.DefaultRequestHeaders.Add("apikey", apikey);

                // Serialize an empty object into a JSON String
                var json = JsonConvert.SerializeObject(new {});

                // Wrap our JSON inside a StringContent which then can be used by the HttpClient class
                var data = new StringContent(json, Encoding.UTF8, "application/json");

                // The body is just "{}" and every parameter travels in the query string; only the
                // email is escaped, and the bool false is written as "False".
                var response = await _client.PostAsync("pensioners/notify?id=" + id + "&email=" + Uri.EscapeDataString(email) + "&isHtml=" + false, data);

                // Any status outside 2xx gives false, while network errors throw and are caught in
                // ButtonSend_Click.
                if ( !response.IsSuccessStatusCode )
                {
                    return false;
                }

                string responseJson = await response.Content.ReadAsStringAsync();

                return true;
            }
        }

        private async Task<bool> SendSMS()
        {
            string phoneNumber = TextBoxTo.Text.Trim();

            string id = Params.PensionerId;

            var stringByteArray = System.Text.ASCIIEncoding.ASCII.GetBytes(apiUserName + ":" + apiPassword);
            string apikey = System.Convert.ToBase64String(stringByteArray);

            using ( var _client = new HttpClient() )
            {
                _client.BaseAddress = new Uri(baseUrl);
                _client.DefaultRequestHeaders.Add("apikey", apikey);

                // Unlike SendEmail this is a GET with no body; the number is escaped, so "+1 555"
                // is sent as "%2B1%20555".
                var response = await _client.GetAsync("pensioners/smsnotify?id=" + id + "&phonenumber=" + Uri.EscapeDataString(phoneNumber));

                if ( !response.IsSuccessStatusCode )
                {
                    return false;
                }

                string responseJson = await response.Content.ReadAsStringAsync();

                return true;
            }
        }

        /// <summary>
        /// Frees the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(EmailSMSForm));
            LabelEnterWhat = new Label();
            TextBoxTo = new TextBox();
            ButtonSend = new Button();
            PictureboxLoadingGIF = new PictureBox();
            ((ISupportInitialize)PictureboxLoadingGIF).BeginInit();
            this.SuspendLayout();
            //
            // LabelEnterWhat
            //
            LabelEnterWhat.AutoSize = true;
            LabelEnterWhat.BackColor = Color.Transparent;
            LabelEnterWhat.Font = new Font("Gill Sans MT", 11.2F, FontStyle.Regular, GraphicsUnit.Point);
            LabelEnterWhat.Location = new Point(12, 9);
            LabelEnterWhat.Name = "LabelEnterWhat";
            LabelEnterWhat.Size = new Size(101, 27);
            LabelEnterWhat.TabIndex = 44;
            LabelEnterWhat.Text = "Enter Email";
            //
            // TextBoxTo
            //
            TextBoxTo.Font = new Font("Gill Sans MT", 11.2F, FontStyle.Regular, GraphicsUnit.Point);
            TextBoxTo.Location = new Point(13, 40);
            TextBoxTo.Name = "TextBoxTo";
            TextBoxTo.Size = new Size(316, 29);
            TextBoxTo.TabIndex = 45;
            //
            // ButtonSend
            //
            ButtonSend.FlatStyle = FlatStyle.Flat;
            ButtonSend.Font = new Font("Gill Sans MT", 10.8F, FontStyle.Regular, GraphicsUnit.Point);
            ButtonSend.ForeColor = Color.Green;
            ButtonSend.Location = new Point(124, 75);
            ButtonSend.Name = "ButtonSend";
            ButtonSend.Size = new Size(96, 42);
            ButtonSend.TabIndex = 53;
            ButtonSend.Text = "Send";
            ButtonSend.UseVisualStyleBackColor = true;
            ButtonSend.Click += new EventHandler(ButtonSend_Click);
            //
            // PictureboxLoadingGIF
            //
            PictureboxLoadingGIF.Image = (Image)resources.GetObject("PictureboxLoadingGIF.Image");
            PictureboxLoadingGIF.Location = new Point(293, 82);
            PictureboxLoadingGIF.Name = "PictureboxLoadingGIF";
            PictureboxLoadingGIF.Size = new Size(36, 28);
            PictureboxLoadingGIF.SizeMode = PictureBoxSizeMode.Zoom;
            PictureboxLoadingGIF.TabIndex = 54;
            PictureboxLoadingGIF.TabStop = false;
            //
            // EmailSMSForm
            //
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(341, 132);
            this.Controls.Add(PictureboxLoadingGIF);
            this.Controls.Add(ButtonSend);
            this.Controls.Add(TextBoxTo);
            this.Controls.Add(LabelEnterWhat);
            this.ForeColor = SystemColors.ControlText;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "EmailSMSForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Verification";
            this.Load += new EventHandler(EmailSMSForm_Load);
            ((ISupportInitialize)PictureboxLoadingGIF).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
