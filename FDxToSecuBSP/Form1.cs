/*
 * Captures a fingerprint through the FDx SDK, turns it into a minutiae template, converts that
 * template into SecuBSP FIR text and then verifies against it, all driven by three buttons on one
 * form. Form1_Load creates the SecuBSPMx object and opens its device, while the Capture handler
 * opens a separate SGFingerPrintManager only for the span of one capture. The template is kept in
 * m_TestMin and the converted FIR in m_ConvertedFIRText, which the conversion and verify handlers
 * read in turn. Capture must succeed before the other two buttons are enabled, and Verify does
 * nothing until a conversion has stored FIR text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SecuGen.FDxSDKPro.Windows;
using SecuGen.SecuBSPPro.Windows;

namespace FDxToSecuBSP
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private SecuBSPMx m_SecuBSP;
		private string m_ConvertedFIRText;
		private byte[] m_TestMin;
		private System.Windows.Forms.Label StatusBar;
		private System.Windows.Forms.Button VerifyBtn;
		private System.Windows.Forms.Button FdxToFIRBtn;
		private System.Windows.Forms.Button GetMinDataBtn;
		private System.Windows.Forms.PictureBox FDxPicBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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
			this.StatusBar = new System.Windows.Forms.Label();
			this.VerifyBtn = new System.Windows.Forms.Button();
			this.FdxToFIRBtn = new System.Windows.Forms.Button();
			this.GetMinDataBtn = new System.Windows.Forms.Button();
			this.FDxPicBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// StatusBar
			// 
			this.StatusBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.StatusBar.ForeColor = System.Drawing.SystemColors.Highlight;
			this.StatusBar.Location = new System.Drawing.Point(0, 177);
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Size = new System.Drawing.Size(376, 24);
			this.StatusBar.TabIndex = 19;
			// 
			// VerifyBtn
			// 
			this.VerifyBtn.Enabled = false;
			this.VerifyBtn.Location = new System.Drawing.Point(176, 104);
			this.VerifyBtn.Name = "VerifyBtn";
			this.VerifyBtn.Size = new System.Drawing.Size(128, 24);
			this.VerifyBtn.TabIndex = 23;
			this.VerifyBtn.Text = "Verify";
			this.VerifyBtn.Click += new System.EventHandler(this.VerifyBtn_Click);
			// 
			// FdxToFIRBtn
			// 
			this.FdxToFIRBtn.Enabled = false;
			this.FdxToFIRBtn.Location = new System.Drawing.Point(176, 72);
			this.FdxToFIRBtn.Name = "FdxToFIRBtn";
			this.FdxToFIRBtn.Size = new System.Drawing.Size(128, 24);
			this.FdxToFIRBtn.TabIndex = 22;
			this.FdxToFIRBtn.Text = "Covert FDx to FIR";
			this.FdxToFIRBtn.Click += new System.EventHandler(this.FdxToFIRBtn_Click);
			// 
			// GetMinDataBtn
			// 
			this.GetMinDataBtn.Location = new System.Drawing.Point(176, 40);
			this.GetMinDataBtn.Name = "GetMinDataBtn";
			this.GetMinDataBtn.Size = new System.Drawing.Size(128, 24);
			this.GetMinDataBtn.TabIndex = 24;
			this.GetMinDataBtn.Text = "Capture";
			this.GetMinDataBtn.Click += new System.EventHandler(this.GetMinDataBtn_Click);
			// 
			// FDxPicBox
			// 
			this.FDxPicBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.FDxPicBox.Location = new System.Drawing.Point(60, 36);
			this.FDxPicBox.Name = "FDxPicBox";
			this.FDxPicBox.Size = new System.Drawing.Size(94, 96);
			this.FDxPicBox.TabIndex = 25;
			this.FDxPicBox.TabStop = false;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 201);
			this.Controls.Add(this.FDxPicBox);
			this.Controls.Add(this.GetMinDataBtn);
			this.Controls.Add(this.VerifyBtn);
			this.Controls.Add(this.FdxToFIRBtn);
			this.Controls.Add(this.StatusBar);
			this.Name = "Form1";
			this.Text = "BSP Advanced Demo - Convert FDx Data To FIR";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			//Create and initialize
			m_SecuBSP = new SecuBSPMx();
			// One 400-byte template buffer is allocated here and reused by every capture;
			// CreateTemplate writes into it and ImportFDxData reads the same array back.
			m_TestMin = new byte[400];
			// Empty text marks that no conversion has succeeded yet; VerifyBtn_Click checks for
			// exactly this value.
			m_ConvertedFIRText = "";
			m_SecuBSP.DeviceID = 255;
			m_SecuBSP.OpenDevice();
		}

		private void GetMinDataBtn_Click(object sender, System.EventArgs e)
		{
			m_TestMin.Initialize();
			SGFingerPrintManager fpm = new SGFingerPrintManager();
			Int32 iError;
			byte[] ImageBuffer;

			// Init Fingerprint Manager and open the device
			iError = fpm.Init(SGFPMDeviceName.DEV_FDU03);
			iError = fpm.OpenDevice(0);

			// Retrieve Device Capabilities
			SGFPMDeviceInfoParam deviceInfo = new SGFPMDeviceInfoParam();
			iError = fpm.GetDeviceInfo(deviceInfo);

			// Prepare Image buffer
			ImageBuffer = new Byte[deviceInfo.ImageWidth * deviceInfo.ImageHeight];

			// Capture Image
			iError = fpm.GetImageEx(ImageBuffer, 5000, FDxPicBox.Handle.ToInt32(), 50);
			// The capture device is closed before template creation, which works only from the
			// image already in ImageBuffer.
			fpm.CloseDevice();

			//Create FDx template
			iError = fpm.CreateTemplate(ImageBuffer, m_TestMin);
			// Only a successful template enables conversion and verification; on failure the
			// buttons keep their earlier state.
			if (iError == (Int32)SGFPMError.ERROR_NONE)
			{
				// Enable conversion and verification
				FdxToFIRBtn.Enabled = true;
				VerifyBtn.Enabled = true;
				StatusBar.Text = "Get Minutiae Data Success";
			}
			else
			{
				StatusBar.Text = "Get Minutiae Data Failed";
			}
												 
		}

		private void FdxToFIRBtn_Click(object sender, System.EventArgs e)
		{
			//Import FDx to SecuBSP FIR format
			BSPError bspErr;
			// The template bytes are handed over as ANSI 378 minutiae and the FIR is made for
			// verification.
			bspErr = m_SecuBSP.ImportFDxData(m_TestMin, 
				FDxMinType.FDX_MIN_TYPE_ANSI378, 
				FIRPurpose.VERIFY);
	
			if (bspErr == BSPError.OK) 
			{
				// Each successful conversion replaces the stored FIR text; a failed one leaves any
				// earlier FIR in place.
				m_ConvertedFIRText = m_SecuBSP.FIRTextData;
				StatusBar.Text = "Conversion Success";
			}
			else 
			{
				StatusBar.Text = "Conversion Failed";
			}
		}

		private void VerifyBtn_Click(object sender, System.EventArgs e)
		{
			// With no converted FIR the click returns without touching the status text.
			if (m_ConvertedFIRText != "")
			{
				BSPError bspErr;
				bspErr = m_SecuBSP.Verify(m_ConvertedFIRText);
				// A match needs both an OK return and IsMatched set; any error reports Not
				// Matched.
				if ((bspErr == BSPError.OK) && m_SecuBSP.IsMatched) 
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
