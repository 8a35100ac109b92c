using System;
using System.Drawing;
using System.Windows.Forms;

namespace iPod_Manager
{
    /// <summary>
    /// Borderless window showing the splash image while the main window loads; MainMenu shows it
    /// and closes it from its splash timer.
    /// </summary>
    public class SplashScreen : Form
    {
        public SplashScreen()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SplashScreen
            // 
            this.BackgroundImage = global::iPod_Manager.Properties.Resources.splash;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ixverel Pod";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
