/*
 * A borderless, centred 240 by 150 window with a fixed title and two text labels that a caller
 * fills in through Version and Message. Each setter repaints its label at once rather than waiting
 * for the message loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketFreemind
{
    /// <summary>
    /// Shown while the main form loads: the program's name, its version and the current loading
    /// step.
    /// </summary>
    public class SplashForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label messageLabel;

        public SplashForm()
        {
            InitializeComponent();
        }

        public string Version
        {
            get { return versionLabel.Text; }
            set
            {
                versionLabel.Text = value;
                // Refresh paints synchronously, so the new version shows even while the caller
                // keeps the UI thread busy.
                versionLabel.Refresh();
            }
        }

        /// <summary>
        /// Painted at once, since the loading step that follows blocks the UI thread.
        /// </summary>
        public string Message
        {
            get { return messageLabel.Text; }
            set
            {
                messageLabel.Text = value;
                messageLabel.Refresh();
            }
        }

        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.messageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.titleLabel.Location = new System.Drawing.Point(10, 30);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(220, 30);
            this.titleLabel.Text = "Pocket Freemind";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(10, 65);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(220, 20);
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(10, 110);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(220, 20);
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 150);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pocket Freemind";
            this.ResumeLayout(false);
        }
    }
}
