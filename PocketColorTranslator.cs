using System;
using System.Drawing;

namespace PocketFreemind
{
    /// <summary>
    /// A translation utility class that can convert to and from strings representing
    /// colors as name/value pairs.
    /// </summary>
    public sealed class PocketColorTranslator
    {
        /// <summary>
        /// Prevents the <see cref="PocketColorTranslator"/> class from being instantiated.
        /// </summary>
        private PocketColorTranslator()
        {
        }

        /// <summary>
        /// Converts the specified <see cref="System.Drawing.Color"/> to an HTML representation.
        /// </summary>
        /// <param name="color">A <see cref="Color"/>.</param>
        /// <returns>The HTML value of the desired <see cref="Color"/> structure.</returns>
        public static string ToHtml(Color color)
        {
            // Alpha is dropped; e.g. R=255, G=128, B=0 gives "#FF8000".
            return String.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        /// <summary>
        /// Gets the named <see cref="System.Drawing.Color"/> structure from a string.
        /// </summary>
        public static Color FromHtml(String hexString)
        {
            // Anything shorter than "#RRGGBB" or without the leading '#' yields Color.Empty rather
            // than throwing.
            if (hexString.Length < 7)
            {
                return Color.Empty;
            }

            if (!hexString.StartsWith("#"))
            {
                return Color.Empty;
            }

            // Only the first six hex digits after '#' are read; trailing characters, such as an
            // alpha pair, are ignored.
            string rr = hexString.Substring(1, 2);
            string gg = hexString.Substring(3, 2);
            string bb = hexString.Substring(5, 2);

            System.Globalization.NumberStyles hex = System.Globalization.NumberStyles.HexNumber;

            Color mappedColor = Color.Empty;
            try
            {
                int r = Int32.Parse(rr, hex);
                int g = Int32.Parse(gg, hex);
                int b = Int32.Parse(bb, hex);

                // Hex that fails to parse falls through to the catch and also yields Color.Empty.
                mappedColor = Color.FromArgb(r, g, b);
            }
            catch
            {
                mappedColor = Color.Empty;
            }

            return mappedColor;
        }
    }
}
