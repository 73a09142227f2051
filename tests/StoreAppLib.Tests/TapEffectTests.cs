/*
 * Checks that the attached TapEffect shrinks an element while it is pressed and restores full size
 * once the tap ends.
 */
using StoreAppLib.Animations;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using WindowsRuntimeHost;
using Xunit;

namespace StoreAppLib.Tests
{
    public class TapEffectTests
    {
        [Fact]
        public void Enabled_ShrinksTheElementWhilePressed_AndSpringsBack()
        {
            var border = Host.Show(new Border { Width = 100, Height = 100 });
            TapEffect.SetEnabled(border, true);
            double pressed = 0;
            // Reads ScaleX at the moment of the press, while the effect holds the element shrunk.
            border.PointerPressed += (s, e) => pressed = ((CompositeTransform)border.RenderTransform).ScaleX;

            Shell.Tap(border);

            Assert.InRange(pressed, 0.5, 0.99);
            Assert.Equal(1, ((CompositeTransform)border.RenderTransform).ScaleX);
        }
    }
}
