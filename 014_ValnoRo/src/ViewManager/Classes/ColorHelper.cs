/*
 * Converts between System.Drawing colors and hue/saturation/value, with hue in degrees and
 * saturation and value from 0 to 1. Alpha is dropped on the way in and set to 255 on the way out.
 */
using System;
using System.Drawing;

namespace ValnoRo.ViewManager.Classes
{
    public class ColorHelper
    {
        #region methods
        public static void ColorToHSV(Color color, out double hue, out double saturation, out double value)
        {
            var max = Math.Max(color.R, Math.Max(color.G, color.B));
            var min = Math.Min(color.R, Math.Min(color.G, color.B));

            hue = color.GetHue();
            // Saturation is 1 − min/max over the channels and is 0 for black, which avoids
            // dividing by zero. For example, (255,128,0) gives saturation 1 and value 1.
            saturation = max == 0 ? 0 : 1d - (1d * min / max);
            value = max / 255d;
        }

        public static Color ColorFromHSV(double hue, double saturation, double value)
        {
            // hi is the 60-degree sector and f the position within it; a hue of 360 wraps to
            // sector 0. Traced for hue 30, saturation 1, value 1: hi 0, f 0.5, v 255, p 0, and t =
            // Convert.ToInt32(127.5) = 128 (banker's rounding), giving RGB (255,128,0).
            var hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
            var f = hue / 60 - Math.Floor(hue / 60);

            value = value * 255;
            var v = Convert.ToInt32(value);
            var p = Convert.ToInt32(value * (1 - saturation));
            var q = Convert.ToInt32(value * (1 - f * saturation));
            var t = Convert.ToInt32(value * (1 - (1 - f) * saturation));

            if (hi == 0)
                return Color.FromArgb(255, v, t, p);
            if (hi == 1)
                return Color.FromArgb(255, q, v, p);
            if (hi == 2)
                return Color.FromArgb(255, p, v, t);
            if (hi == 3)
                return Color.FromArgb(255, p, q, v);
            if (hi == 4)
                return Color.FromArgb(255, t, p, v);
            return Color.FromArgb(255, v, p, q);
        }
        #endregion

    }
}
