namespace FenneVia.Desktop.V2
{
	partial class SearchPensioner
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchPensioner));
			label2 = new System.Windows.Forms.Label();
			pensionerPanel = new System.Windows.Forms.Panel();
			loadingGIFPicturebox1 = new System.Windows.Forms.PictureBox();
			searchLoadingLabelText1 = new System.Windows.Forms.Label();
			nextButton = new System.Windows.Forms.Button();
			pensionNoTextBox = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			internetLabel = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			lblDateToday = new System.Windows.Forms.Label();
			timer1 = new System.Windows.Forms.Timer(components);
			pnlDivider = new System.Windows.Forms.Panel();
			accBvnPanel = new System.Windows.Forms.Panel();
			loadingGIFPicturebox2 = new System.Windows.Forms.PictureBox();
			pensionerNameLBL = new System.Windows.Forms.Label();
			searchLoadingLabelText2 = new System.Windows.Forms.Label();
			searchAccNoBVNButton = new System.Windows.Forms.Button();
			pensionerImagePictureBox = new System.Windows.Forms.PictureBox();
			backButton = new System.Windows.Forms.Button();
			continueButton = new System.Windows.Forms.Button();
			accBvnTextbox = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			pensionerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)loadingGIFPicturebox1).BeginInit();
			accBvnPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)loadingGIFPicturebox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)pensionerImagePictureBox).BeginInit();
			SuspendLayout();
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("Gill Sans MT", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			label2.Location = new System.Drawing.Point(91, 24);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(202, 33);
			label2.TabIndex = 4;
			label2.Text = "Search Pensioner";
			// 
			// pensionerPanel
			// 
			pensionerPanel.BackColor = System.Drawing.Color.Transparent;
			pensionerPanel.Controls.Add(loadingGIFPicturebox1);
			pensionerPanel.Controls.Add(searchLoadingLabelText1);
			pensionerPanel.Controls.Add(nextButton);
			pensionerPanel.Controls.Add(pensionNoTextBox);
			pensionerPanel.Controls.Add(label1);
			pensionerPanel.Location = new System.Drawing.Point(12, 91);
			pensionerPanel.Name = "pensionerPanel";
			pensionerPanel.Size = new System.Drawing.Size(350, 304);
			pensionerPanel.TabIndex = 5;
			// 
			// loadingGIFPicturebox1
			// 
			loadingGIFPicturebox1.Image = (System.Drawing.Image)resources.GetObject("loadingGIFPicturebox1.Image");
			loadingGIFPicturebox1.Location = new System.Drawing.Point(302, 268);
			loadingGIFPicturebox1.Name = "loadingGIFPicturebox1";
			loadingGIFPicturebox1.Size = new System.Drawing.Size(36, 28);
			loadingGIFPicturebox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			loadingGIFPicturebox1.TabIndex = 8;
			loadingGIFPicturebox1.TabStop = false;
			// 
			// searchLoadingLabelText1
			// 
			searchLoadingLabelText1.AutoSize = true;
			searchLoadingLabelText1.BackColor = System.Drawing.Color.Transparent;
			searchLoadingLabelText1.Font = new System.Drawing.Font("Gill Sans MT", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
			searchLoadingLabelText1.Location = new System.Drawing.Point(226, 268);
			searchLoadingLabelText1.Name = "searchLoadingLabelText1";
			searchLoadingLabelText1.Size = new System.Drawing.Size(82, 25);
			searchLoadingLabelText1.TabIndex = 6;
			searchLoadingLabelText1.Text = "Searching...";
			// 
			// nextButton
			// 
			nextButton.BackColor = System.Drawing.Color.White;
			nextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			nextButton.Font = new System.Drawing.Font("Gill Sans MT", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			nextButton.Location = new System.Drawing.Point(111, 146);
			nextButton.Name = "nextButton";
			nextButton.Size = new System.Drawing.Size(107, 39);
			nextButton.TabIndex = 5;
			nextButton.Text = "Proceed";
			nextButton.UseVisualStyleBackColor = false;
			nextButton.Click += nextButton_Click;
			// 
			// pensionNoTextBox
			// 
			pensionNoTextBox.Font = new System.Drawing.Font("Gill Sans MT", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			pensionNoTextBox.Location = new System.Drawing.Point(46, 75);
			pensionNoTextBox.Name = "pensionNoTextBox";
			pensionNoTextBox.Size = new System.Drawing.Size(256, 27);
			pensionNoTextBox.TabIndex = 3;
			// 
			// label1
			// 
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.Font = new System.Drawing.Font("Gill Sans MT", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			label1.Location = new System.Drawing.Point(46, 17);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(256, 55);
			label1.TabIndex = 2;
			label1.Text = "Enter FENSANEX Verification Pensioner Number";
			// 
			// internetLabel
			// 
			internetLabel.AutoSize = true;
			internetLabel.Font = new System.Drawing.Font("Gill Sans MT", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			internetLabel.Location = new System.Drawing.Point(120, 431);
			internetLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			internetLabel.Name = "internetLabel";
			internetLabel.Size = new System.Drawing.Size(65, 21);
			internetLabel.TabIndex = 36;
			internetLabel.Text = "Loading...";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new System.Drawing.Font("Gill Sans MT", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			label3.Location = new System.Drawing.Point(2, 431);
			label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(114, 21);
			label3.TabIndex = 34;
			label3.Text = "Internet Status - ";
			// 
			// lblDateToday
			// 
			lblDateToday.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			lblDateToday.Font = new System.Drawing.Font("Gill Sans MT", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			lblDateToday.Location = new System.Drawing.Point(-787, 430);
			lblDateToday.Name = "lblDateToday";
			lblDateToday.Size = new System.Drawing.Size(1152, 30);
			lblDateToday.TabIndex = 35;
			lblDateToday.Text = "DateToday";
			lblDateToday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timer1
			// 
			timer1.Enabled = true;
			timer1.Interval = 2000;
			timer1.Tick += timer1_Tick;
			// 
			// pnlDivider
			// 
			pnlDivider.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pnlDivider.BackColor = System.Drawing.Color.Black;
			pnlDivider.Location = new System.Drawing.Point(-787, 421);
			pnlDivider.Name = "pnlDivider";
			pnlDivider.Size = new System.Drawing.Size(1152, 1);
			pnlDivider.TabIndex = 37;
			// 
			// accBvnPanel
			// 
			accBvnPanel.BackColor = System.Drawing.Color.Transparent;
			accBvnPanel.Controls.Add(loadingGIFPicturebox2);
			accBvnPanel.Controls.Add(pensionerNameLBL);
			accBvnPanel.Controls.Add(searchLoadingLabelText2);
			accBvnPanel.Controls.Add(searchAccNoBVNButton);
			accBvnPanel.Controls.Add(pensionerImagePictureBox);
			accBvnPanel.Controls.Add(backButton);
			accBvnPanel.Controls.Add(continueButton);
			accBvnPanel.Controls.Add(accBvnTextbox);
			accBvnPanel.Controls.Add(label4);
			accBvnPanel.Location = new System.Drawing.Point(368, 91);
			accBvnPanel.Name = "accBvnPanel";
			accBvnPanel.Size = new System.Drawing.Size(350, 324);
			accBvnPanel.TabIndex = 7;
			// 
			// loadingGIFPicturebox2
			// 
			loadingGIFPicturebox2.Image = (System.Drawing.Image)resources.GetObject("loadingGIFPicturebox2.Image");
			loadingGIFPicturebox2.Location = new System.Drawing.Point(205, 112);
			loadingGIFPicturebox2.Name = "loadingGIFPicturebox2";
			loadingGIFPicturebox2.Size = new System.Drawing.Size(36, 28);
			loadingGIFPicturebox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			loadingGIFPicturebox2.TabIndex = 10;
			loadingGIFPicturebox2.TabStop = false;
			// 
			// pensionerNameLBL
			// 
			pensionerNameLBL.AutoSize = true;
			pensionerNameLBL.BackColor = System.Drawing.Color.Transparent;
			pensionerNameLBL.Font = new System.Drawing.Font("Gill Sans MT", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			pensionerNameLBL.Location = new System.Drawing.Point(92, 112);
			pensionerNameLBL.Name = "pensionerNameLBL";
			pensionerNameLBL.Size = new System.Drawing.Size(203, 25);
			pensionerNameLBL.TabIndex = 8;
			pensionerNameLBL.Text = "Provide Account No / BVN";
			// 
			// searchLoadingLabelText2
			// 
			searchLoadingLabelText2.AutoSize = true;
			searchLoadingLabelText2.BackColor = System.Drawing.Color.Transparent;
			searchLoadingLabelText2.Font = new System.Drawing.Font("Gill Sans MT", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
			searchLoadingLabelText2.Location = new System.Drawing.Point(129, 112);
			searchLoadingLabelText2.Name = "searchLoadingLabelText2";
			searchLoadingLabelText2.Size = new System.Drawing.Size(82, 25);
			searchLoadingLabelText2.TabIndex = 9;
			searchLoadingLabelText2.Text = "Searching...";
			// 
			// searchAccNoBVNButton
			// 
			searchAccNoBVNButton.BackColor = System.Drawing.Color.White;
			searchAccNoBVNButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			searchAccNoBVNButton.Font = new System.Drawing.Font("Gill Sans MT", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			searchAccNoBVNButton.Location = new System.Drawing.Point(134, 72);
			searchAccNoBVNButton.Name = "searchAccNoBVNButton";
			searchAccNoBVNButton.Size = new System.Drawing.Size(104, 34);
			searchAccNoBVNButton.TabIndex = 9;
			searchAccNoBVNButton.Text = "Search";
			searchAccNoBVNButton.UseVisualStyleBackColor = false;
			searchAccNoBVNButton.Click += searchAccNoBVNButton_Click;
			// 
			// pensionerImagePictureBox
			// 
			pensionerImagePictureBox.Location = new System.Drawing.Point(106, 146);
			pensionerImagePictureBox.Name = "pensionerImagePictureBox";
			pensionerImagePictureBox.Size = new System.Drawing.Size(161, 130);
			pensionerImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pensionerImagePictureBox.TabIndex = 7;
			pensionerImagePictureBox.TabStop = false;
			// 
			// backButton
			// 
			backButton.BackColor = System.Drawing.Color.White;
			backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			backButton.Font = new System.Drawing.Font("Gill Sans MT", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			backButton.Location = new System.Drawing.Point(60, 286);
			backButton.Name = "backButton";
			backButton.Size = new System.Drawing.Size(104, 33);
			backButton.TabIndex = 6;
			backButton.Text = "Back";
			backButton.UseVisualStyleBackColor = false;
			backButton.Click += backButton_Click;
			// 
			// continueButton
			// 
			continueButton.BackColor = System.Drawing.Color.White;
			continueButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			continueButton.Font = new System.Drawing.Font("Gill Sans MT", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			continueButton.Location = new System.Drawing.Point(184, 286);
			continueButton.Name = "continueButton";
			continueButton.Size = new System.Drawing.Size(107, 33);
			continueButton.TabIndex = 5;
			continueButton.Text = "Continue";
			continueButton.UseVisualStyleBackColor = false;
			continueButton.Click += continueButton_Click;
			// 
			// accBvnTextbox
			// 
			accBvnTextbox.Font = new System.Drawing.Font("Gill Sans MT", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			accBvnTextbox.Location = new System.Drawing.Point(67, 35);
			accBvnTextbox.Name = "accBvnTextbox";
			accBvnTextbox.Size = new System.Drawing.Size(256, 27);
			accBvnTextbox.TabIndex = 3;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.BackColor = System.Drawing.Color.Transparent;
			label4.Font = new System.Drawing.Font("Gill Sans MT", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			label4.Location = new System.Drawing.Point(100, 7);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(176, 25);
			label4.TabIndex = 2;
			label4.Text = "Provide Account No";
			// 
			// SearchPensioner
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.White;
			BackgroundImage = Properties.Resources.fensanex_logo_bg;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			ClientSize = new System.Drawing.Size(368, 466);
			Controls.Add(accBvnPanel);
			Controls.Add(pnlDivider);
			Controls.Add(internetLabel);
			Controls.Add(label3);
			Controls.Add(lblDateToday);
			Controls.Add(pensionerPanel);
			Controls.Add(label2);
			DoubleBuffered = true;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			Name = "SearchPensioner";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Search Pensioner";
			Load += SearchPensioner_Load;
			pensionerPanel.ResumeLayout(false);
			pensionerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)loadingGIFPicturebox1).EndInit();
			accBvnPanel.ResumeLayout(false);
			accBvnPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)loadingGIFPicturebox2).EndInit();
			((System.ComponentModel.ISupportInitialize)pensionerImagePictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pensionerPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox pensionNoTextBox;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Label internetLabel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblDateToday;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel pnlDivider;
		private System.Windows.Forms.Panel accBvnPanel;
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button continueButton;
		private System.Windows.Forms.TextBox accBvnTextbox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox loadingGIFPicturebox1;
		private System.Windows.Forms.Label searchLoadingLabelText1;
		private System.Windows.Forms.PictureBox pensionerImagePictureBox;
		private System.Windows.Forms.Label pensionerNameLBL;
		private System.Windows.Forms.Button searchAccNoBVNButton;
		private System.Windows.Forms.PictureBox loadingGIFPicturebox2;
		private System.Windows.Forms.Label searchLoadingLabelText2;
	}
}
