/*
 * A Windows Forms demo that enrolls a fingerprint through SecuBSPMx and keeps the result as FIR
 * text. It then exports that text to minutiae templates, enables the radio buttons of the exported
 * finger positions, and captures a live image through the FDx SDK to match against the selected
 * finger's template. Calls must follow the order load, enroll, export, select a finger, verify.
 * Each step fills the shared field or enables the control that the next step relies on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace SecuBSPtoFDx
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created and opened in Form1_Load, then closed in Dispose, so it stays open for the
		/// form's whole lifetime.
		/// </summary>
		private SecuGen.SecuBSPPro.Windows.SecuBSPMx	m_SecuBSP;
		/// <summary>
		/// Filled only by a successful export. VerifyBtn_Click can only be reached after an export
		/// has enabled a radio button.
		/// </summary>
		private SecuGen.SecuBSPPro.Windows.ExportMinutiaeDataStruct m_FIRMinutiaeData;

		/// <summary>
		/// Stays empty until an enroll succeeds, and ExportFIRBtn_Click treats empty as nothing to
		/// export.
		/// </summary>
		private string		m_TestFIR;
		/// <summary>
		/// The index equals a finger position value: 0 is Unknown, 1 to 5 run from right thumb to
		/// right little, and 6 to 10 run from left thumb to left little.
		/// </summary>
		private	System.Windows.Forms.RadioButton[] m_RadioButton;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton FPPosLeftLittle;
		private System.Windows.Forms.RadioButton FPPosLeftRing;
		private System.Windows.Forms.RadioButton FPPosLeftMiddle;
		private System.Windows.Forms.RadioButton FPPosLeftIndex;
		private System.Windows.Forms.RadioButton FPPosLeftThumb;
		private System.Windows.Forms.RadioButton FPPosRightLittle;
		private System.Windows.Forms.RadioButton FPPosRightRing;
		private System.Windows.Forms.RadioButton FPPosRightMiddle;
		private System.Windows.Forms.RadioButton FPPosRightIndex;
		private System.Windows.Forms.RadioButton FPPosRightThumb;
		private System.Windows.Forms.RadioButton FPPosUnknown;
        private System.Windows.Forms.Label NumSamplesLabel;
		private System.Windows.Forms.Label NumFingsLabel;
        private System.Windows.Forms.Button ExportFIRBtn;
        private System.Windows.Forms.Label StatusBar;
        private System.Windows.Forms.Button EnrollBtn;
        private System.Windows.Forms.Button VerifyBtn;
        private PictureBox FDxPicBox;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; the reader is opened later, in Form1_Load.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The reader that Form1_Load opened.
				if (m_SecuBSP != null)
				{
					m_SecuBSP.CloseDevice();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.EnrollBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.FPPosLeftLittle = new System.Windows.Forms.RadioButton();
            this.FPPosLeftRing = new System.Windows.Forms.RadioButton();
            this.FPPosLeftMiddle = new System.Windows.Forms.RadioButton();
            this.FPPosLeftIndex = new System.Windows.Forms.RadioButton();
            this.FPPosLeftThumb = new System.Windows.Forms.RadioButton();
            this.FPPosRightLittle = new System.Windows.Forms.RadioButton();
            this.FPPosRightRing = new System.Windows.Forms.RadioButton();
            this.FPPosRightMiddle = new System.Windows.Forms.RadioButton();
            this.FPPosRightIndex = new System.Windows.Forms.RadioButton();
            this.FPPosRightThumb = new System.Windows.Forms.RadioButton();
            this.FPPosUnknown = new System.Windows.Forms.RadioButton();
            this.NumSamplesLabel = new System.Windows.Forms.Label();
            this.NumFingsLabel = new System.Windows.Forms.Label();
            this.ExportFIRBtn = new System.Windows.Forms.Button();
            this.StatusBar = new System.Windows.Forms.Label();
            this.VerifyBtn = new System.Windows.Forms.Button();
            this.FDxPicBox = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // EnrollBtn
            // 
            this.EnrollBtn.Location = new System.Drawing.Point(284, 34);
            this.EnrollBtn.Name = "EnrollBtn";
            this.EnrollBtn.Size = new System.Drawing.Size(108, 30);
            this.EnrollBtn.TabIndex = 23;
            this.EnrollBtn.Text = "Enroll";
            this.EnrollBtn.Click += new System.EventHandler(this.EnrollBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.NumSamplesLabel);
            this.groupBox1.Controls.Add(this.NumFingsLabel);
            this.groupBox1.Location = new System.Drawing.Point(12, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 288);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Exported Finger Info";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.FPPosLeftLittle);
            this.groupBox4.Controls.Add(this.FPPosLeftRing);
            this.groupBox4.Controls.Add(this.FPPosLeftMiddle);
            this.groupBox4.Controls.Add(this.FPPosLeftIndex);
            this.groupBox4.Controls.Add(this.FPPosLeftThumb);
            this.groupBox4.Controls.Add(this.FPPosRightLittle);
            this.groupBox4.Controls.Add(this.FPPosRightRing);
            this.groupBox4.Controls.Add(this.FPPosRightMiddle);
            this.groupBox4.Controls.Add(this.FPPosRightIndex);
            this.groupBox4.Controls.Add(this.FPPosRightThumb);
            this.groupBox4.Controls.Add(this.FPPosUnknown);
            this.groupBox4.Location = new System.Drawing.Point(16, 76);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(224, 192);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Minutiae Data";
            // 
            // FPPosLeftLittle
            // 
            this.FPPosLeftLittle.Enabled = false;
            this.FPPosLeftLittle.Location = new System.Drawing.Point(120, 144);
            this.FPPosLeftLittle.Name = "FPPosLeftLittle";
            this.FPPosLeftLittle.Size = new System.Drawing.Size(96, 24);
            this.FPPosLeftLittle.TabIndex = 22;
            this.FPPosLeftLittle.Text = "LeftLittle";
            this.FPPosLeftLittle.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosLeftRing
            // 
            this.FPPosLeftRing.Enabled = false;
            this.FPPosLeftRing.Location = new System.Drawing.Point(120, 120);
            this.FPPosLeftRing.Name = "FPPosLeftRing";
            this.FPPosLeftRing.Size = new System.Drawing.Size(96, 24);
            this.FPPosLeftRing.TabIndex = 21;
            this.FPPosLeftRing.Text = "Left Ring";
            this.FPPosLeftRing.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosLeftMiddle
            // 
            this.FPPosLeftMiddle.Enabled = false;
            this.FPPosLeftMiddle.Location = new System.Drawing.Point(120, 96);
            this.FPPosLeftMiddle.Name = "FPPosLeftMiddle";
            this.FPPosLeftMiddle.Size = new System.Drawing.Size(96, 24);
            this.FPPosLeftMiddle.TabIndex = 20;
            this.FPPosLeftMiddle.Text = "Left Middle";
            this.FPPosLeftMiddle.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosLeftIndex
            // 
            this.FPPosLeftIndex.Enabled = false;
            this.FPPosLeftIndex.Location = new System.Drawing.Point(120, 72);
            this.FPPosLeftIndex.Name = "FPPosLeftIndex";
            this.FPPosLeftIndex.Size = new System.Drawing.Size(96, 24);
            this.FPPosLeftIndex.TabIndex = 19;
            this.FPPosLeftIndex.Text = "Left Index";
            this.FPPosLeftIndex.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosLeftThumb
            // 
            this.FPPosLeftThumb.Enabled = false;
            this.FPPosLeftThumb.Location = new System.Drawing.Point(120, 48);
            this.FPPosLeftThumb.Name = "FPPosLeftThumb";
            this.FPPosLeftThumb.Size = new System.Drawing.Size(96, 24);
            this.FPPosLeftThumb.TabIndex = 18;
            this.FPPosLeftThumb.Text = "Left Thumb";
            this.FPPosLeftThumb.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosRightLittle
            // 
            this.FPPosRightLittle.Enabled = false;
            this.FPPosRightLittle.Location = new System.Drawing.Point(12, 144);
            this.FPPosRightLittle.Name = "FPPosRightLittle";
            this.FPPosRightLittle.Size = new System.Drawing.Size(96, 24);
            this.FPPosRightLittle.TabIndex = 17;
            this.FPPosRightLittle.Text = "Right Little";
            this.FPPosRightLittle.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosRightRing
            // 
            this.FPPosRightRing.Enabled = false;
            this.FPPosRightRing.Location = new System.Drawing.Point(12, 120);
            this.FPPosRightRing.Name = "FPPosRightRing";
            this.FPPosRightRing.Size = new System.Drawing.Size(96, 24);
            this.FPPosRightRing.TabIndex = 16;
            this.FPPosRightRing.Text = "Right Ring";
            this.FPPosRightRing.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosRightMiddle
            // 
            this.FPPosRightMiddle.Enabled = false;
            this.FPPosRightMiddle.Location = new System.Drawing.Point(12, 96);
            this.FPPosRightMiddle.Name = "FPPosRightMiddle";
            this.FPPosRightMiddle.Size = new System.Drawing.Size(96, 24);
            this.FPPosRightMiddle.TabIndex = 15;
            this.FPPosRightMiddle.Text = "Right Middle";
            this.FPPosRightMiddle.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosRightIndex
            // 
            this.FPPosRightIndex.Enabled = false;
            this.FPPosRightIndex.Location = new System.Drawing.Point(12, 72);
            this.FPPosRightIndex.Name = "FPPosRightIndex";
            this.FPPosRightIndex.Size = new System.Drawing.Size(96, 24);
            this.FPPosRightIndex.TabIndex = 14;
            this.FPPosRightIndex.Text = "Right Index";
            this.FPPosRightIndex.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosRightThumb
            // 
            this.FPPosRightThumb.Enabled = false;
            this.FPPosRightThumb.Location = new System.Drawing.Point(12, 48);
            this.FPPosRightThumb.Name = "FPPosRightThumb";
            this.FPPosRightThumb.Size = new System.Drawing.Size(96, 24);
            this.FPPosRightThumb.TabIndex = 13;
            this.FPPosRightThumb.Text = "Right Thumb";
            this.FPPosRightThumb.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // FPPosUnknown
            // 
            this.FPPosUnknown.Enabled = false;
            this.FPPosUnknown.Location = new System.Drawing.Point(12, 24);
            this.FPPosUnknown.Name = "FPPosUnknown";
            this.FPPosUnknown.Size = new System.Drawing.Size(96, 24);
            this.FPPosUnknown.TabIndex = 12;
            this.FPPosUnknown.Text = "Unknown";
            this.FPPosUnknown.CheckedChanged += new System.EventHandler(this.FPPosUnknown_CheckedChanged);
            // 
            // NumSamplesLabel
            // 
            this.NumSamplesLabel.Location = new System.Drawing.Point(16, 48);
            this.NumSamplesLabel.Name = "NumSamplesLabel";
            this.NumSamplesLabel.Size = new System.Drawing.Size(144, 20);
            this.NumSamplesLabel.TabIndex = 13;
            this.NumSamplesLabel.Text = "Samples per Finger";
            // 
            // NumFingsLabel
            // 
            this.NumFingsLabel.Location = new System.Drawing.Point(16, 24);
            this.NumFingsLabel.Name = "NumFingsLabel";
            this.NumFingsLabel.Size = new System.Drawing.Size(144, 20);
            this.NumFingsLabel.TabIndex = 12;
            this.NumFingsLabel.Text = "Number of Fingers";
            // 
            // ExportFIRBtn
            // 
            this.ExportFIRBtn.Enabled = false;
            this.ExportFIRBtn.Location = new System.Drawing.Point(284, 76);
            this.ExportFIRBtn.Name = "ExportFIRBtn";
            this.ExportFIRBtn.Size = new System.Drawing.Size(108, 32);
            this.ExportFIRBtn.TabIndex = 20;
            this.ExportFIRBtn.Text = "Export FIR";
            this.ExportFIRBtn.Click += new System.EventHandler(this.ExportFIRBtn_Click);
            // 
            // StatusBar
            // 
            this.StatusBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusBar.ForeColor = System.Drawing.SystemColors.Highlight;
            this.StatusBar.Location = new System.Drawing.Point(0, 345);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(404, 24);
            this.StatusBar.TabIndex = 25;
            // 
            // VerifyBtn
            // 
            this.VerifyBtn.Enabled = false;
            this.VerifyBtn.Location = new System.Drawing.Point(284, 152);
            this.VerifyBtn.Name = "VerifyBtn";
            this.VerifyBtn.Size = new System.Drawing.Size(108, 32);
            this.VerifyBtn.TabIndex = 26;
            this.VerifyBtn.Text = "Verify";
            this.VerifyBtn.Click += new System.EventHandler(this.VerifyBtn_Click);
            // 
            // FDxPicBox
            // 
            this.FDxPicBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FDxPicBox.Location = new System.Drawing.Point(296, 196);
            this.FDxPicBox.Name = "FDxPicBox";
            this.FDxPicBox.Size = new System.Drawing.Size(80, 92);
            this.FDxPicBox.TabIndex = 27;
            this.FDxPicBox.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(404, 369);
            this.Controls.Add(this.FDxPicBox);
            this.Controls.Add(this.VerifyBtn);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.EnrollBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ExportFIRBtn);
            this.Name = "Form1";
            this.Text = "BSP Advanced Demo - Convert SecuBSP FIR to FDx";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop until the form closes, which disposes it and closes the
			// reader.
			Application.Run(new Form1());
		}


		// Called when the Form 1 is first loaded.  Used to initialize radio buttons and	
		// create an instance of the SecuBSPMx control
		private void Form1_Load(object sender, System.EventArgs e)
		{
            // Store handles to the Radio Buttons in an array to easily enable and disable the
            // radio buttons
			m_RadioButton = new RadioButton[11];
			// Export and Verify index this array directly with FingerPos, so this order must match
			// the position values.
			m_RadioButton[0] = FPPosUnknown;
			m_RadioButton[1] = FPPosRightThumb;
			m_RadioButton[2] = FPPosRightIndex;
			m_RadioButton[3] = FPPosRightMiddle;
			m_RadioButton[4] = FPPosRightRing;
			m_RadioButton[5] = FPPosRightLittle;
			m_RadioButton[6] = FPPosLeftThumb;
			m_RadioButton[7] = FPPosLeftIndex;
			m_RadioButton[8] = FPPosLeftMiddle;
			m_RadioButton[9] = FPPosLeftRing;
			m_RadioButton[10]= FPPosLeftLittle;

            // Create an instance of the SecubspMx control
			m_SecuBSP = new SecuGen.SecuBSPPro.Windows.SecuBSPMx();

			// The empty string is the "not enrolled" marker tested in ExportFIRBtn_Click.
			m_TestFIR = "";

            // Open the device.  This must be called before using any SecuBSPMx method.
            // The device is selected through DeviceID, which is set to 255 here.
			m_SecuBSP.DeviceID = 255;
			m_SecuBSP.OpenDevice();
		}


		// Performs an enroll where the FIR data is returned as ASCII Text
		private void EnrollBtn_Click(object sender, System.EventArgs e)
		{
		
			SecuGen.SecuBSPPro.Windows.BSPError bspError;
            // Call the enroll method
			bspError = m_SecuBSP.Enroll("");
			
			// If the enroll method succeeded
            if (bspError == SecuGen.SecuBSPPro.Windows.BSPError.NO_ERROR)
			{
                // Store the FIR data as ASCII Text into m_TestFIR
				m_TestFIR = m_SecuBSP.FIRTextData;

				// Enable the Export FIR button which will now export FIR data
				ExportFIRBtn.Enabled = true;
				// Any error code other than NO_ERROR leaves m_TestFIR and the Export button
				// unchanged.
				StatusBar.Text = "Get FIR data success";
			}
			else
			{
				StatusBar.Text = "Get FIR data failed";
			}
		
		}


		// Exports Minutiae data for use with various FDx readers
		private void ExportFIRBtn_Click(object sender, System.EventArgs e)
		{
			SecuGen.SecuBSPPro.Windows.BSPError bspError;
			// Guards against exporting before any successful enroll.
			if (m_TestFIR == "")
			{
				return;
			}

			// Disable the radio buttons to clear their highlighted text
			for (int i = 0; i < 11; i++)
			{
				// Resets all eleven buttons, so after each export only the positions found in that
				// export can be selected.
				m_RadioButton[i].Enabled = false;
			}

            // Call the ExportFDxData method.  This method converts the FIR
            // data into other minutiae formats for use with various FDx readers.
			bspError = m_SecuBSP.ExportFDxData(m_TestFIR, SecuGen.SecuBSPPro.Windows.FDxMinType.FDX_ALL);

            // If the call succeeds, retrieve the Minutiae data and enable the radio buttons
            // to highlight the fingers that the data came from
			if (bspError == SecuGen.SecuBSPPro.Windows.BSPError.NO_ERROR)
			{	
				// Kept in a field because VerifyBtn_Click reads the templates and sample count
				// later.
				m_FIRMinutiaeData = m_SecuBSP.FIRMinutiaeData;
				NumFingsLabel.Text = "Number of Fingers: " + Convert.ToString(m_FIRMinutiaeData.NumOfFingers);
				NumSamplesLabel.Text = "Samples per Finger: " + Convert.ToString(m_FIRMinutiaeData.SamplesPerFinger);

				// For example, an exported finger with FingerPos 2 enables m_RadioButton[2], the
				// Right Index button.
				for (int i = 0; i < m_FIRMinutiaeData.NumOfFingers; i++)
				{			
					// The cast value indexes the 11-entry array directly, so it must lie in the
					// range 0 to 10.
					byte fingPos = (byte)m_FIRMinutiaeData.MinutiaeData[i].FingerPos;
					m_RadioButton[fingPos].Enabled = true;
				}
			}
		} 


		// Called each time that a radio button is selected.
		private void FPPosUnknown_CheckedChanged(object sender, System.EventArgs e)
		{
			// Fires on any checked change, including unchecking, so Verify stays enabled once any
			// finger has been picked.
			VerifyBtn.Enabled = true;
		}

        // Verifies against the selected finger and returns the result in the status bar
		private void VerifyBtn_Click(object sender, System.EventArgs e)
		{
			// A value of -1 means no checked button belongs to an exported finger, and the verify
			// block is then skipped.
			int     selSamp = -1;

			// With no exported fingers there is nothing to verify against.
			if (m_FIRMinutiaeData.NumOfFingers == 0)
			{
				return;
			}

            // Retreive which finger that the user has selected
			for (int i = 0; i < m_FIRMinutiaeData.NumOfFingers; i++)
			{
				// Uses the same position-to-button mapping as the export loop.
				byte fingPos = (byte)m_FIRMinutiaeData.MinutiaeData[i].FingerPos;
			
				if (m_RadioButton[fingPos].Checked == true)
				{
					selSamp = i;
					// The first exported finger whose button is checked is the one verified.
					break;
				}
			}

            // Verify the finger
			if(selSamp > -1)
			{
				//Instantiate FDx SDK Pro for Windows
				SecuGen.FDxSDKPro.Windows.SGFingerPrintManager fpm = new SecuGen.FDxSDKPro.Windows.SGFingerPrintManager();

                //Initalize the FDx SDK Pro for Windows with the Device Name
				fpm.Init(SecuGen.FDxSDKPro.Windows.SGFPMDeviceName.DEV_FDU03);
                
                //Open the Device and Query Device Information
				fpm.OpenDevice(0);

                // This FDx SDK session opens its own reader by device name and index 0, separate
                // from m_SecuBSP.
                SecuGen.FDxSDKPro.Windows.SGFPMDeviceInfoParam deviceInfo = new SecuGen.FDxSDKPro.Windows.SGFPMDeviceInfoParam();
				// Fills the image width and height, and the buffer is sized at one byte per pixel
				// from them. For example, 260 by 300 gives 78,000 bytes.
				fpm.GetDeviceInfo(deviceInfo);
				// Create a byte array to store fingerprint image data, the size of which is the
				// image width * image height obtained from calling GetDeviceInfo()
				byte[] fpImageBuffer = new byte[deviceInfo.ImageWidth*deviceInfo.ImageHeight]; 
				bool MatchStatus = false;
				// Create a byte array to store template data
				byte[] minBuffer1 = new byte[400];
				minBuffer1.Initialize();
				// Every comparison below uses this NORMAL level.
				SecuGen.FDxSDKPro.Windows.SGFPMSecurityLevel m_secuLevel = SecuGen.FDxSDKPro.Windows.SGFPMSecurityLevel.NORMAL;

				// Retrieve and display fingerprint image				
				fpm.GetImageEx(fpImageBuffer, 5000, (int)FDxPicBox.Handle, 50); //Get fingerprint Image and Display it in the FDxPicBox
				// The device is closed right after capture, because building the template only
				// needs the image buffer.
				fpm.CloseDevice();

				// Create and extract template data to byte array
				fpm.CreateTemplate(fpImageBuffer, minBuffer1);

                // Two samples per finger: the finger matches when either sample matches
                if (m_FIRMinutiaeData.SamplesPerFinger == 2)
                {
                    // MatchStatus is set through ref. The second sample is tried only when the
                    // first one fails, so a match on either sample is enough.
                    fpm.MatchTemplate(m_FIRMinutiaeData.MinutiaeData[selSamp].Sample1, minBuffer1, m_secuLevel, ref MatchStatus);
                    if (!MatchStatus)
                        fpm.MatchTemplate(m_FIRMinutiaeData.MinutiaeData[selSamp].Sample2, minBuffer1, m_secuLevel, ref MatchStatus);
                }
                // One sample per finger
                else
                {
                    // The single stored sample is the only template compared.
                    fpm.MatchTemplate(m_FIRMinutiaeData.MinutiaeData[selSamp].Sample1, minBuffer1, m_secuLevel, ref MatchStatus);
                }
				// Both paths leave their result in MatchStatus, which is false unless a comparison
				// matched.
				if (MatchStatus == true)
				{
					StatusBar.Text = "Matched";
				}
				else
				{
					StatusBar.Text = "Not Matched";
				}
			}
		}
	}
}
