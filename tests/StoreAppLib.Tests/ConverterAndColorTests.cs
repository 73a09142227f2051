/*
 * Checks SolidColorBrushConverter in both directions for string and Color inputs, and checks the
 * colour sequences of ColorGenerator and HSB.ToColor. Both classes test plain return values, with
 * no window or shell involved.
 */
using System;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using StoreAppLib.Converters;
using StoreAppLib.UI;
using Xunit;

namespace StoreAppLib.Tests
{
    public class SolidColorBrushConverterTests
    {
        /// <summary>
        /// One converter instance serves every case, and each call passes an empty language string.
        /// </summary>
        private static readonly SolidColorBrushConverter Converter = new SolidColorBrushConverter();

        private static Color ColorOf(object value)
        {
            // Converts with no parameter, asking for a Brush, and unwraps the SolidColorBrush's
            // colour.
            return ((SolidColorBrush)Converter.Convert(value, typeof(Brush), null, "")).Color;
        }

        [Fact]
        public void Convert_ReadsHexAndDecimalForms()
        {
            // Six hex digits after # get full alpha, and eight digits without # read alpha first,
            // 0x80 here. Three decimal parts get alpha 255, while four parts put alpha first.
            Assert.Equal(Color.FromArgb(255, 0x33, 0x66, 0x99), ColorOf("#336699"));
            Assert.Equal(Color.FromArgb(0x80, 0x33, 0x66, 0x99), ColorOf("80336699"));
            Assert.Equal(Color.FromArgb(255, 10, 20, 30), ColorOf("10, 20, 30"));
            Assert.Equal(Color.FromArgb(128, 10, 20, 30), ColorOf("128,10,20,30"));
            Assert.Equal(Colors.Red, ColorOf(Colors.Red));
            // An unreadable name and null both give Transparent rather than an exception.
            Assert.Equal(Colors.Transparent, ColorOf("blue"));
            Assert.Equal(Colors.Transparent, ColorOf(null));
        }

        [Fact]
        public void ConvertBack_WritesTheParametersForm()
        {
            var brush = new SolidColorBrush(Color.FromArgb(0x80, 0x33, 0x66, 0x99));
            // The parameter picks the output form. Null gives #AARRGGBB, and R,G,B or a,r,g,b give
            // decimals in either case. X2 groups give hex per channel, with or without alpha and
            // #. An unknown parameter falls back to #AARRGGBB.
            Func<object, object> back = parameter => Converter.ConvertBack(brush, typeof(string), parameter, "");
            Assert.Equal("#80336699", back(null));
            Assert.Equal("51,102,153", back("R,G,B"));
            Assert.Equal("128,51,102,153", back("a,r,g,b"));
            Assert.Equal("336699", back("X2X2X2"));
            Assert.Equal("#336699", back("#x2x2x2"));
            Assert.Equal("80336699", back("X2X2X2X2"));
            Assert.Equal("#80336699", back("other"));
            // A value that is not a brush writes transparent black, while null returns UnsetValue.
            Assert.Equal("#00000000", Converter.ConvertBack("not a brush", typeof(string), null, ""));
            Assert.Same(DependencyProperty.UnsetValue, Converter.ConvertBack(null, typeof(string), null, ""));
        }
    }

    public class ColorTests
    {
        [Fact]
        public void ColorGenerator_GoesRoundTheHuesForEachPair_ThenTransparent()
        {
            var generator = new ColorGenerator();
            // Over 193 calls, the asserted values show six hues per lap, with the next lap shifted
            // by 15 degrees. A new saturation and brightness pair starts at call 13, and
            // Transparent appears only on call 193.
            var colors = Enumerable.Range(0, 193).Select(i => generator.GetNextColor()).ToList();

            Assert.Equal(Color.FromArgb(255, 230, 69, 69), colors[0]);    // hue 0, S 0.7, B 0.9
            Assert.Equal(Color.FromArgb(255, 230, 230, 69), colors[1]);   // hue 60
            Assert.Equal(Color.FromArgb(255, 230, 109, 69), colors[6]);   // hue 15, the second lap of hues
            Assert.Equal(Color.FromArgb(255, 178, 18, 18), colors[12]);   // call 13: hue 0, S 0.9, B 0.7
            Assert.DoesNotContain(Colors.Transparent, colors.Take(192));
            Assert.Equal(Colors.Transparent, colors[192]);
        }

        [Fact]
        public void HSB_ToColor_OrdersTheChannelsByTheHuesSector()
        {
            // At S 0.5 and B 0.8 the channels are 0.8 (204), 0.6 (153) and 0.4 (102), or 0.8 and twice 0.4 on a sector's edge.
            var cases = new[]
            {
                new { Hue = 30d, R = 204, G = 153, B = 102 }, new { Hue = 90d, R = 153, G = 204, B = 102 },
                new { Hue = 150d, R = 102, G = 204, B = 153 }, new { Hue = 210d, R = 102, G = 153, B = 204 },
                new { Hue = 270d, R = 153, G = 102, B = 204 }, new { Hue = 330d, R = 204, G = 102, B = 153 },
                new { Hue = 360d, R = 204, G = 102, B = 102 }
            };
            foreach (var c in cases)
                Assert.Equal(Color.FromArgb(255, (byte)c.R, (byte)c.G, (byte)c.B), HSB.FromHSB(c.Hue, 0.5, 0.8).ToColor());
            // Zero saturation gives grey: all three channels are 0.8 × 255 = 204, whatever the
            // hue.
            Assert.Equal(Color.FromArgb(255, 204, 204, 204), HSB.FromHSB(120, 0, 0.8).ToColor());
        }
    }
}
