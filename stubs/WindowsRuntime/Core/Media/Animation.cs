// Stand-in for the Windows Runtime: Windows.UI.Xaml.Media.Animation (storyboards that jump to their end values, transitions as plain objects).
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml.Media.Animation
{
    public partial class Timeline : DependencyObject
    {
        public static readonly DependencyProperty DurationProperty = DependencyProperty.Register("Duration", typeof(Duration), typeof(Timeline), new PropertyMetadata(new Duration()));

        internal DependencyObject Target;
        internal string TargetProperty;

        public Duration Duration { get { return (Duration)GetValue(DurationProperty); } set { SetValue(DurationProperty, value); } }

        public event EventHandler<object> Completed;

        internal void RaiseCompleted()
        {
            if (Completed != null) Completed(this, null);
        }
    }

    public sealed partial class TimelineCollection : Collection<Timeline>
    {
    }

    public sealed partial class DoubleAnimation : Timeline
    {
        public static readonly DependencyProperty FromProperty = DependencyProperty.Register("From", typeof(double?), typeof(DoubleAnimation), new PropertyMetadata(null));
        public static readonly DependencyProperty ToProperty = DependencyProperty.Register("To", typeof(double?), typeof(DoubleAnimation), new PropertyMetadata(null));
        public static readonly DependencyProperty EnableDependentAnimationProperty = DependencyProperty.Register("EnableDependentAnimation", typeof(bool), typeof(DoubleAnimation), new PropertyMetadata(false));

        public double? From { get { return (double?)GetValue(FromProperty); } set { SetValue(FromProperty, value); } }
        public double? To { get { return (double?)GetValue(ToProperty); } set { SetValue(ToProperty, value); } }
        public bool EnableDependentAnimation { get { return (bool)GetValue(EnableDependentAnimationProperty); } set { SetValue(EnableDependentAnimationProperty, value); } }
    }

    // Begin sets each animation's target property to From (when given) and then to To at once; Completed follows from the dispatcher.
    public sealed partial class Storyboard : Timeline
    {
        private static readonly Regex Step = new Regex(@"\(([^)]*)\)|([^.()]+)");

        public Storyboard()
        {
            Children = new TimelineCollection();
        }

        public TimelineCollection Children { get; private set; }

        public static void SetTarget(Timeline timeline, DependencyObject target) { timeline.Target = target; }
        public static void SetTargetProperty(Timeline element, string path) { element.TargetProperty = path; }

        public void Begin()
        {
            // Each animation is applied at once and Duration and EnableDependentAnimation are
            // ignored, unlike the Windows Runtime, which runs an animation over its duration and
            // skips a dependent animation unless EnableDependentAnimation is true.
            foreach (DoubleAnimation animation in Children)
            {
                DependencyObject owner;
                DependencyProperty dp;
                Resolve(animation.Target, animation.TargetProperty, out owner, out dp);
                // From and To are written into the property's local value with SetValue; in the
                // Windows Runtime an animated value takes precedence over the local value without
                // replacing it.
                if (animation.From != null) owner.SetValue(dp, animation.From.Value);
                if (animation.To != null) owner.SetValue(dp, animation.To.Value);
            }
            Shell.Enqueue(() =>
            {
                foreach (var child in Children) child.RaiseCompleted();
                RaiseCompleted();
            });
        }

        // Follows a property path such as "Opacity", "(TimeScroller.TimeVerticalOffSet)" or "(UIElement.RenderTransform).(CompositeTransform.TranslateY)".
        private static void Resolve(DependencyObject target, string path, out DependencyObject owner, out DependencyProperty dp)
        {
            owner = target;
            dp = null;
            MatchCollection steps = Step.Matches(path);
            for (int i = 0; i < steps.Count; i++)
            {
                string name = steps[i].Groups[1].Success ? steps[i].Groups[1].Value : steps[i].Groups[2].Value;
                dp = DependencyProperty.Find(owner.GetType(), name.Substring(name.LastIndexOf('.') + 1));
                if (i < steps.Count - 1) owner = (DependencyObject)owner.GetValue(dp);
            }
        }
    }

    public partial class Transition : DependencyObject
    {
    }

    public sealed partial class TransitionCollection : Collection<Transition>
    {
    }

    public sealed partial class EntranceThemeTransition : Transition
    {
        public double FromHorizontalOffset { get; set; }
    }
}
