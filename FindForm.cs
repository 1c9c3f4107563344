using System;
using System.Drawing;
using System.Windows.Forms;

namespace pocketFreemind
{
    /// <summary>
    /// Search Form
    /// </summary>
    public class FindForm : System.Windows.Forms.UserControl {
        // Events
        // ------
        /// <summary>
        /// occurs when text is entered and search should start
        /// </summary>
        public event EventHandler TextToFindEntered;

        // Internal Members
        // ----------------
        /// <summary>
        /// container for non visible controls
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// textbox to enter text to find
        /// </summary>
        private System.Windows.Forms.TextBox findTextBox;
        /// <summary>
        /// label above the textbox
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// OK button
        /// </summary>
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// Cancel button
        /// </summary>
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// input panel control to enable input panel, when this control
        /// is focused
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;

        /// <summary>
        /// constructor calls initialization method
        /// </summary>
        public FindForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Text to find
        /// </summary>
        public string Text {
            get {
                // Hides the inherited Control.Text. Callers holding a FindForm get the search
                // string, while code going through a Control reference gets the control's own
                // text.
                return findTextBox.Text;
            }
        }

        /// <summary>
        /// called when control is focused, focuses text box for user input
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void FindForm_GotFocus(System.Object sender, System.EventArgs e) {
            // Passes focus on to the text box, whose GotFocus handler then turns on the on-screen
            // keyboard.
            findTextBox.Focus();
        }

        /// <summary>
        /// clears the text box, so that this control can be reused
        /// </summary>
        public void clear()
        {
            // Only empties the box; it does not show the control again.
            findTextBox.Text = "";
        }

        /// <summary>
        /// called when OK button hit, raises event for
        /// entered text, consuming class must listen for
        /// this event and perform search
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void okButton_Click(System.Object sender, System.EventArgs e) {
            // A null delegate means nobody subscribed, and the control then only hides. Handlers
            // run while the control is still shown and read the string through Text, which stays
            // filled after Hide until clear is called.
            if ( TextToFindEntered != null ) {
                TextToFindEntered(this, e);
            }
            Hide();
        }

        /// <summary>
        /// handle cancel button, hide control
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void cancelButton_Click(System.Object sender, System.EventArgs e) {
            Hide();
        }

        /// <summary>
        /// enable input panel
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void findTextBox_GotFocus(System.Object sender, System.EventArgs e) {
            // The keyboard is on only while the text box has focus; the LostFocus handler below
            // turns it off again.
            inputPanel.Enabled = true;
        }

        /// <summary>
        /// disable input panel
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void findTextBox_LostFocus(System.Object sender, System.EventArgs e) {
            inputPanel.Enabled = false;
        }

        /// <summary>
        /// handle enter key press
        /// </summary>
        /// <param name="sender">textbox control</param>
        /// <param name="e">key press event args</param>
        private void findTextBox_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // take action depending on key press
            if ( e.KeyChar == '\r' ) {
                // Enter goes through the OK path, so it raises the event and hides just as the
                // button does. Subscribers receive EventArgs.Empty here instead of the click
                // arguments.
                okButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( disposing ) {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code
        /// <summary>
        /// initalize control positioning and behaviour
        /// </summary>
        private void InitializeComponent() {
            this.findTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.SuspendLayout();
            // 
            // findTextBox
            // 
            this.findTextBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.findTextBox.Location = new System.Drawing.Point(3, 21);
            this.findTextBox.Name = "findTextBox";
            this.findTextBox.Size = new System.Drawing.Size(195, 21);
            this.findTextBox.TabIndex = 0;
            this.findTextBox.GotFocus += new System.EventHandler(this.findTextBox_GotFocus);
            this.findTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.findTextBox_KeyPress);
            this.findTextBox.LostFocus += new System.EventHandler(this.findTextBox_LostFocus);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.Text = "Find";
            // 
            // okButton
            // 
            this.okButton.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.okButton.Location = new System.Drawing.Point(51, 48);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 19);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.cancelButton.Location = new System.Drawing.Point(134, 48);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(64, 19);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // FindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.findTextBox);
            this.Name = "FindForm";
            this.Size = new System.Drawing.Size(203, 72);
            this.GotFocus += new System.EventHandler(this.FindForm_GotFocus);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
