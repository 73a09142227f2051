/*
 * Holds a color as hue in degrees, saturation and brightness from 0 to 1, plus an alpha byte, and
 * converts it to a Windows.UI Color. Each setter clamps its value into range before passing it to
 * the base class SetProperty, so out-of-range input is pinned to the nearest limit rather than
 * wrapped or rejected. Equality compares all four fields exactly. ToColor performs the usual
 * six-sector HSV to RGB conversion.
 */
using System;
using Windows.UI;

namespace StoreAppLib.UI
{
    public class HSB : BindableBase
    {
        private double hue;
        private double saturation;
        private double brightness;
        private byte alpha;

        /// <summary>
        /// Leaves every field at its default, so alpha is 0 and the color is fully transparent
        /// until Alpha is set.
        /// </summary>
        public HSB()
        { }

        /// <summary>
        /// Defaults alpha to 255, which is fully opaque.
        /// </summary>
        public HSB(double hue, double saturation, double brightness)
            : this(255, hue, saturation, brightness)
        { }

        public HSB(byte alpha, double hue, double saturation, double brightness)
        {
            Hue = hue;
            Saturation = saturation;
            Brightness = brightness;
            Alpha = alpha;
        }

        public double Hue
        {
            get
            {
                return hue;
            }
            set
            {
                // A hue of 400 becomes 360, not 40; ToColor handles 360 as sector 6.
                SetProperty(ref hue, value > 360 ? 360 : (value < 0 ? 0 : value), "Hue");
            }
        }
        
        public double Saturation
        {
            get
            {
                return saturation;
            }
            set
            {
                SetProperty(ref saturation, value > 1 ? 1 : (value < 0 ? 0 : value), "Saturation");
            }
        }
        
        public double Brightness
        {
            get
            {
                return brightness;
            }
            set
            {
                SetProperty(ref brightness, value > 1 ? 1 : (value < 0 ? 0 : value), "Brightness");
            }
        }        

        public byte Alpha
        {
            get
            {
                return alpha;
            }
            set
            {
                SetProperty(ref alpha, value, "Alpha");
            }
        }       

        public static bool operator ==(HSB hsb1, HSB hsb2)
        {
            if (ReferenceEquals(hsb1, hsb2))
                return true;
            if ((object)hsb1 == null || (object)hsb2 == null)
                return false;

            // Doubles are compared exactly, so values that differ only by rounding are unequal.
            return hsb1.alpha == hsb2.alpha && hsb1.hue == hsb2.hue && hsb1.saturation == hsb2.saturation && hsb1.brightness == hsb2.brightness;
        }

        public static bool operator !=(HSB hsb1, HSB hsb2)
        {
            return !(hsb1 == hsb2);
        }

        public static HSB FromHSB(double hue, double saturation, double brightness)
        {
            return HSB.FromHSB(255, hue, saturation, brightness);
        }

        public static HSB FromHSB(byte alpha, double hue, double saturation, double brightness)
        {
            return new HSB(alpha, hue, saturation, brightness);
        }

        public bool Equals(HSB hsb)
        {
            return this == hsb;
        }

        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a plain HSB.
            if (obj == null || GetType() != obj.GetType())
                return false;

            return this == (HSB)obj;
        }

        public override int GetHashCode()
        {
            // XOR of the field hashes; equal instances hash alike because == compares the same
            // four fields.
            return alpha.GetHashCode() ^ hue.GetHashCode() ^ saturation.GetHashCode() ^ brightness.GetHashCode();
        }

        public Color ToColor()
        {
            double r = 0;
            double g = 0;
            double b = 0;

            // Zero saturation means grey: all three channels equal brightness and the hue is
            // ignored.
            if (saturation == 0)
            {
                r = g = b = brightness;
            }
            else
            {
                // the color wheel consists of 6 sectors. Figure out which sector you're in.
                double sectorPos = hue / 60;
                // For example, hue 75 gives sectorPos 1.25, sector 1 and a fraction of 0.25.
                int sectorNumber = (int)(Math.Floor(sectorPos));

                // get the fractional part of the sector
                double fractionalSector = sectorPos - sectorNumber;

                // calculate values for the three axes of the color. 
                double p = brightness * (1 - saturation);
                // With saturation 0.9 and brightness 0.7 at fraction 0.25, p is 0.07, q is 0.7 *
                // (1 - 0.225) = 0.5425, and t is 0.7 * (1 - 0.675) = 0.2275.
                double q = brightness * (1 - (saturation * fractionalSector));
                double t = brightness * (1 - (saturation * (1 - fractionalSector)));

                // assign the fractional colors to r, g, and b based on the sector the angle is in.
                switch (sectorNumber)
                {
                    case 0: r = brightness; g = t; b = p; break;
                    // Sector 1 covers 60 to 120 degrees, where green is at full brightness and red
                    // falls off; the example above yields r 0.5425, g 0.7, b 0.07.
                    case 1: r = q; g = brightness; b = p; break;
                    case 2: r = p; g = brightness; b = t; break;
                    case 3: r = p; g = q; b = brightness; break;
                    case 4: r = t; g = p; b = brightness; break;
                    case 5: r = brightness; g = p; b = q; break;
                    // Only a hue of exactly 360 reaches sector 6. There the fraction is 0, so t
                    // equals p and the result matches hue 0.
                    case 6: r = brightness; g = t; b = p; break;
                }
            }

            // Each channel is scaled to 0 to 255 and rounded by Convert.ToByte; the clamped inputs
            // keep every product within byte range.
            return Color.FromArgb(alpha, Convert.ToByte(r * 255), Convert.ToByte(g * 255),Convert.ToByte(b * 255));
        }
    }
}
