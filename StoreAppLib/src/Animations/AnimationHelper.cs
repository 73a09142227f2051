/*
 * Animates an element's vertical offset to a target value over a given time by running a one-off
 * storyboard on the TranslateY of a CompositeTransform.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace StoreAppLib.Animations
{
    public static class AnimationHelper
    {
        public static void CompositeTransformTranslateY(UIElement element, double to, int milliseconds)
        {
            // Any other kind of render transform is replaced, and its effect is lost, because the
            // property path below resolves only through a CompositeTransform.
            if (!(element.RenderTransform is CompositeTransform))
            {
                element.RenderTransform = new CompositeTransform();
            }
            var animation = new DoubleAnimation();
            animation.To = to;
            animation.Duration = TimeSpan.FromMilliseconds(milliseconds);
            Storyboard.SetTarget(animation, element);
            Storyboard.SetTargetProperty(animation, "(UIElement.RenderTransform).(CompositeTransform.TranslateY)");
            var storyboard = new Storyboard();
            storyboard.Children.Add(animation);
            storyboard.Begin();
        }
    }
}
