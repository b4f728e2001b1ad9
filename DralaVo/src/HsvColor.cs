/*
 * Converts between Color and hue, saturation and value with the six-sector formulas. The struct
 * cannot change after construction, and the constructor checks nothing, so out-of-range parts
 * reach ToColor as given.
 */
namespace DralaVo
{
    using System;
    using System.Drawing;

    /// <summary>
    /// A colour as hue (0 to 360), saturation and value (0 to 1) and alpha (0 to 255). The parts
    /// are kept as doubles, so a Color converted in and back out comes back unchanged.
    /// </summary>
    public struct HsvColor
    {
        private double hue;
        private double saturation;
        private double value;
        private int alpha;

        public HsvColor(int alpha, double hue, double saturation, double value)
        {
            this.alpha = alpha;
            this.hue = hue;
            this.saturation = saturation;
            this.value = value;
        }

        public double Hue
        {
            get { return this.hue; }
        }

        public double Saturation
        {
            get { return this.saturation; }
        }

        public double Value
        {
            get { return this.value; }
        }

        public int Alpha
        {
            get { return this.alpha; }
        }

        /// <summary>
        /// Converts a Color to hue, saturation and value.
        /// </summary>
        public static HsvColor FromColor(Color c)
        {
            double r = c.R / 255.0;
            double g = c.G / 255.0;
            double b = c.B / 255.0;
            double max = Math.Max(r, Math.Max(g, b));
            // delta is the spread between the largest and smallest channel; zero means a grey,
            // which keeps hue 0.
            double delta = max - Math.Min(r, Math.Min(g, b));

            double h = 0;
            if (delta > 0)
            {
                if (max == r)
                {
                    // Orange 255, 128, 0 gives max 1, delta 1 and hue 60 × 0.502 ≈ 30.1, with
                    // saturation 1 and value 1.
                    h = 60 * ((g - b) / delta);
                }
                else if (max == g)
                {
                    h = 60 * ((b - r) / delta + 2);
                }
                else
                {
                    h = 60 * ((r - g) / delta + 4);
                }

                if (h < 0)
                {
                    h += 360;
                }
            }

            // Black has max 0, so its saturation is set to 0 instead of dividing by zero.
            return new HsvColor(c.A, h, max > 0 ? delta / max : 0, max);
        }

        /// <summary>
        /// Converts back to a Color.
        /// </summary>
        public Color ToColor()
        {
            double c = this.value * this.saturation;
            // Sector index from hue; modulo 360 maps a hue of 360 back to sector 0. For hue 30.1,
            // h is about 0.502.
            double h = (this.hue % 360) / 60;
            double x = c * (1 - Math.Abs(h % 2 - 1));
            double r = 0, g = 0, b = 0;

            switch ((int)h)
            {
                case 0: r = c; g = x; break;
                case 1: r = x; g = c; break;
                case 2: g = c; b = x; break;
                case 3: g = x; b = c; break;
                case 4: r = x; b = c; break;
                default: r = c; b = x; break;
            }

            // m lifts every channel up to the value; the orange gives m 0 and channels 1, 0.502
            // and 0, which round to 255, 128 and 0.
            double m = this.value - c;
            return Color.FromArgb(this.alpha, ToByte(r + m), ToByte(g + m), ToByte(b + m));
        }

        private static int ToByte(double channel)
        {
            // Nothing is clamped here: a saturation or value outside 0 to 1 yields a channel
            // outside 0 to 255, which Color.FromArgb rejects.
            return (int)Math.Round(channel * 255);
        }
    }
}
