/*
 * Borderless, centered logo window. Its timer is enabled at creation with a 2000 ms interval and
 * drives the switch to the search screen, and InitializeComponent sets up both the timer and the
 * window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenneVia.Desktop.V2
{
    /// <summary>
    /// Shows the logo for a moment, then opens the search screen. It stays the program's main form,
    /// hidden, so the program runs until the search screen ends it.
    /// </summary>
    public class Splashscreen : Form
    {
        private Timer timer1;
        private IContainer components = null;

        public Splashscreen()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first keeps later ticks from opening more search screens.
            timer1.Stop();
            Hide();
            new SearchPensioner().Show();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the timer, so disposing it also releases the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            timer1 = new Timer(components);
            SuspendLayout();
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 2000;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // Splashscreen
            // 
            BackColor = Color.White;
            BackgroundImage = Desktop.Properties.Resources.fensanex_logo_bg;
            BackgroundImageLayout = ImageLayout.Zoom;
            ClientSize = new Size(400, 300);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Splashscreen";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FenneVia";
            ResumeLayout(false);
        }
    }
}
