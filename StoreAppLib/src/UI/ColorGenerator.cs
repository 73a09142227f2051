/*
 * Hands out a fixed sequence of distinct colors, one per call. The constructor builds twelve hues
 * and sixteen saturation/brightness pairs. GetNextColor uses every hue with the current pair
 * before moving to the next pair, converting each combination through HSB. After 192 colors it
 * returns only transparent.
 */
using System;
using System.Collections.Generic;
using Windows.UI;

namespace StoreAppLib.UI
{
    public class ColorGenerator
    {
        private struct SB
        {
            public double Saturation;
            public double Brightness;
        };

        /// <summary>
        /// Six hues 60 degrees apart come first, then six more offset by 15 degrees, so the first
        /// six colors of each round are spread widely before the in-between hues appear.
        /// </summary>
        private List<double> hues;
        private List<SB> sb;

        private int hueIndex;
        private int saturationBrightnessIndex;

        public ColorGenerator()
        {
            hueIndex = 0;
            saturationBrightnessIndex = 0;

            hues = new List<double>();
            sb = new List<SB>();

            for (double h = 0; h < 360; h = h + 60)
                hues.Add(h);

            for (double h = 15; h < 360; h = h + 60)
                hues.Add(h);

            // Each pair is used for one full pass over the twelve hues, and later pairs are
            // generally lower in both saturation and brightness.
            sb.Add(new SB() { Saturation = 0.7, Brightness = 0.9 });
            sb.Add(new SB() { Saturation = 0.9, Brightness = 0.7 });
            sb.Add(new SB() { Saturation = 0.6, Brightness = 0.93 });
            sb.Add(new SB() { Saturation = 0.93, Brightness = 0.6 });
            sb.Add(new SB() { Saturation = 0.5, Brightness = 0.95 });
            sb.Add(new SB() { Saturation = 0.95, Brightness = 0.5 });

            sb.Add(new SB() { Saturation = 0.7, Brightness = 0.8 });
            sb.Add(new SB() { Saturation = 0.8, Brightness = 0.7 });
            sb.Add(new SB() { Saturation = 0.6, Brightness = 0.8 });
            sb.Add(new SB() { Saturation = 0.8, Brightness = 0.6 });
            sb.Add(new SB() { Saturation = 0.5, Brightness = 0.8 });
            sb.Add(new SB() { Saturation = 0.8, Brightness = 0.5 });

            sb.Add(new SB() { Saturation = 0.5, Brightness = 0.7 });
            sb.Add(new SB() { Saturation = 0.7, Brightness = 0.5 });
            sb.Add(new SB() { Saturation = 0.5, Brightness = 0.6 });
            sb.Add(new SB() { Saturation = 0.6, Brightness = 0.5 });
        }

        public Color GetNextColor()
        {
            // Once all 16 pairs are used up, saturationBrightnessIndex stays at 16 and every later
            // call returns Colors.Transparent; only a new instance starts over.
            if (hueIndex >= hues.Count || saturationBrightnessIndex >= sb.Count)
                return Colors.Transparent;

            HSB color = HSB.FromHSB(hues[hueIndex], sb[saturationBrightnessIndex].Saturation, sb[saturationBrightnessIndex].Brightness);

            // Hue advances on every call, and wrapping back to 0 moves to the next pair; for
            // example, the 13th call uses hue 0 with saturation 0.9 and brightness 0.7.
            hueIndex = hueIndex + 1 < hues.Count ? hueIndex + 1 : 0;
            if (hueIndex == 0)
                ++saturationBrightnessIndex;

            return color.ToColor();
        }
    }
}
