/*
 * Shows the pensioner's name and confirmation number, both read from the shared Params when the
 * form loads, and lets the user send that number by SMS or e-mail through EmailSMSForm. Closing
 * the form hides it and opens a new SearchPensioner form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenneVia.Desktop.Shared;

namespace FenneVia.Desktop.V2
{
    /// <summary>
    /// Tells the pensioner the confirmation number, and offers to send it by SMS or e-mail.
    /// </summary>
    public class SuccessForm : Form
    {
        private Label LabelTitle;
        private Label LabelName;
        private Label LabelVerificationNumber;
        private Button ButtonSendSMS;
        private Button ButtonSendEmail;
        private IContainer components = null;

        public SuccessForm()
        {
            InitializeComponent();
        }

        private void SuccessForm_Load(object sender, EventArgs e)
        {
            // Params must be filled before the form is shown, since the labels read it at Load
            // rather than in the constructor.
            LabelName.Text = Params.PensionerName;
            LabelVerificationNumber.Text = "Confirmation number: " + Params.VerificationNumber;
        }

        /// <summary>
        /// Both buttons come here; EmailSMSForm reads which one from the button's name. It is
        /// shown owned rather than modal, since it hides itself once sent, which does not end a
        /// modal loop under Mono.
        /// </summary>
        private void ButtonSend_Click(object sender, EventArgs e)
        {
            // The value is "ButtonSendSMS" or "ButtonSendEmail", as set in InitializeComponent,
            // and it is set before EmailSMSForm is created, so renaming a button changes what that
            // form receives.
            Params.SendWhatFromSuccessForm = ((Button)sender).Name;
            new EmailSMSForm().Show(this);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // On a Windows shutdown the form only closes, so no new window is opened while the
            // session ends.
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;

            Hide();
            // Every other close, including the title-bar close box, leads back to a fresh
            // pensioner search.
            new SearchPensioner().Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LabelTitle = new Label();
            LabelName = new Label();
            LabelVerificationNumber = new Label();
            ButtonSendSMS = new Button();
            ButtonSendEmail = new Button();
            SuspendLayout();
            // 
            // LabelTitle
            // 
            LabelTitle.Font = new Font("Gill Sans MT", 13.8f, FontStyle.Bold, GraphicsUnit.Point);
            LabelTitle.ForeColor = Color.Green;
            LabelTitle.Location = new Point(12, 20);
            LabelTitle.Name = "LabelTitle";
            LabelTitle.Size = new Size(444, 33);
            LabelTitle.Text = "I AM ALIVE Confirmation successful";
            LabelTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LabelName
            // 
            LabelName.Font = new Font("Gill Sans MT", 12f, FontStyle.Bold, GraphicsUnit.Point);
            LabelName.Location = new Point(12, 70);
            LabelName.Name = "LabelName";
            LabelName.Size = new Size(444, 29);
            LabelName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LabelVerificationNumber
            // 
            LabelVerificationNumber.Font = new Font("Gill Sans MT", 10.8f, FontStyle.Regular, GraphicsUnit.Point);
            LabelVerificationNumber.Location = new Point(12, 110);
            LabelVerificationNumber.Name = "LabelVerificationNumber";
            LabelVerificationNumber.Size = new Size(444, 29);
            LabelVerificationNumber.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ButtonSendSMS
            // 
            ButtonSendSMS.FlatStyle = FlatStyle.Flat;
            ButtonSendSMS.Font = new Font("Gill Sans MT", 10.8f, FontStyle.Regular, GraphicsUnit.Point);
            ButtonSendSMS.ForeColor = Color.Green;
            ButtonSendSMS.Location = new Point(60, 160);
            ButtonSendSMS.Name = "ButtonSendSMS";
            ButtonSendSMS.Size = new Size(160, 40);
            ButtonSendSMS.TabIndex = 1;
            ButtonSendSMS.Text = "Send by SMS";
            ButtonSendSMS.Click += new EventHandler(ButtonSend_Click);
            // 
            // ButtonSendEmail
            // 
            ButtonSendEmail.FlatStyle = FlatStyle.Flat;
            ButtonSendEmail.Font = new Font("Gill Sans MT", 10.8f, FontStyle.Regular, GraphicsUnit.Point);
            ButtonSendEmail.ForeColor = Color.Green;
            ButtonSendEmail.Location = new Point(248, 160);
            ButtonSendEmail.Name = "ButtonSendEmail";
            ButtonSendEmail.Size = new Size(160, 40);
            ButtonSendEmail.TabIndex = 2;
            ButtonSendEmail.Text = "Send by Email";
            ButtonSendEmail.Click += new EventHandler(ButtonSend_Click);
            // 
            // SuccessForm
            // 
            AutoScaleDimensions = new SizeF(8f, 20f);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(468, 230);
            Controls.Add(LabelTitle);
            Controls.Add(LabelName);
            Controls.Add(LabelVerificationNumber);
            Controls.Add(ButtonSendSMS);
            Controls.Add(ButtonSendEmail);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "SuccessForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Confirmation";
            Load += new EventHandler(SuccessForm_Load);
            ResumeLayout(false);
        }
    }
}
