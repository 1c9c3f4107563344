// Stand-in for the handheld's on-screen keyboard (Microsoft.WindowsCE.Forms.InputPanel), a device
// this machine does not have. Nothing is drawn: while enabled, the keyboard is taken to cover the
// bottom KeyboardHeight pixels of the active window, and VisibleDesktop is the part left above it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        private const int KeyboardHeight = 80;

        private bool _Enabled = false;

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return _Enabled; }
            set
            {
                if (_Enabled == value)
                {
                    return;
                }
                _Enabled = value;
                if (EnabledChanged != null)
                {
                    EnabledChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The free part of the window in its client coordinates.
        /// </summary>
        public Rectangle VisibleDesktop
        {
            get
            {
                Form form = Form.ActiveForm;
                if (form == null && Application.OpenForms.Count > 0)
                {
                    form = Application.OpenForms[0];
                }
                Size size = (form != null ? form.ClientSize : Screen.PrimaryScreen.WorkingArea.Size);
                return new Rectangle(0, 0, size.Width, size.Height - (_Enabled ? KeyboardHeight : 0));
            }
        }
    }
}
