// Small replacement for the outside colour-picker library (libColorPicker.ColorPickerControl):
// a field of colours, hue from left to right and from light at the top to dark at the bottom.
// A click takes the colour under the pointer as ReturnColor and raises ColorSelected.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace libColorPicker
{
    public class ColorPickerControl : UserControl
    {
        private Color _ReturnColor = Color.Empty;

        private Bitmap _Field;

        public event EventHandler ColorSelected;

        public Color ReturnColor
        {
            get { return _ReturnColor; }
        }

        /// <summary>
        /// The colour shown at a point of the control.
        /// </summary>
        public Color ColorAt(int x, int y)
        {
            int width = Math.Max(1, ClientSize.Width - 1);
            int height = Math.Max(1, ClientSize.Height - 1);
            double hue = 6.0 * Math.Min(Math.Max(x, 0), width) / (width + 1);
            double light = 1.0 - (double)Math.Min(Math.Max(y, 0), height) / height;
            double[] rgb = new double[3];
            for (int i = 0; i < 3; i++)
            {
                // distance of the hue from this channel's peak, 0 (full) to 3 (none)
                double d = Math.Abs(((hue - 2 * i) % 6 + 6) % 6 - 3);
                double pure = Math.Min(Math.Max(d - 1, 0), 1);
                rgb[i] = (light > 0.5) ? pure + (1 - pure) * (light - 0.5) * 2 : pure * light * 2;
            }
            return Color.FromArgb((int)(rgb[0] * 255 + 0.5), (int)(rgb[1] * 255 + 0.5), (int)(rgb[2] * 255 + 0.5));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _ReturnColor = ColorAt(e.X, e.Y);
            if (ColorSelected != null)
            {
                ColorSelected(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_Field == null || _Field.Size != ClientSize)
            {
                if (_Field != null)
                {
                    _Field.Dispose();
                }
                _Field = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
                for (int x = 0; x < _Field.Width; x++)
                {
                    for (int y = 0; y < _Field.Height; y++)
                    {
                        _Field.SetPixel(x, y, ColorAt(x, y));
                    }
                }
            }
            e.Graphics.DrawImage(_Field, 0, 0);
            base.OnPaint(e);
        }
    }
}
