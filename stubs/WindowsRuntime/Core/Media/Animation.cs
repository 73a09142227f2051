// Stand-in for the Windows Runtime: Windows.UI.Xaml.Media.Animation (storyboards that jump to their end values, transitions as plain objects).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Text.RegularExpressions;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls.Primitives;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml.Media.Animation
{
    public partial class Timeline : DependencyObject
    {
        public static readonly DependencyProperty DurationProperty = DependencyProperty.Register("Duration", typeof(Duration), typeof(Timeline), new PropertyMetadata(Duration.Automatic));

        internal DependencyObject Target;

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

    // Begin sets each animation's target property to From (when given) and then to its end value at once; Completed follows from the dispatcher.
    public sealed partial class Storyboard : Timeline
    {
        public static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.RegisterAttached("TargetProperty", typeof(string), typeof(Storyboard), new PropertyMetadata(null));

        private static readonly Regex Step = new Regex(@"\(([^)]*)\)|\[(\d+)\]|([^.()\[\]]+)");

        public Storyboard()
        {
            Children = new TimelineCollection();
        }

        public TimelineCollection Children { get; private set; }

        public static void SetTarget(Timeline timeline, DependencyObject target) { timeline.Target = target; }
        public static string GetTargetProperty(Timeline element) { return (string)element.GetValue(TargetPropertyProperty); }
        public static void SetTargetProperty(Timeline element, string path) { element.SetValue(TargetPropertyProperty, path); }

        public void Begin()
        {
            Run(this, null, null);
            Shell.Enqueue(CoreDispatcherPriority.Normal, () => Complete(this));
        }

        private static void Complete(Timeline timeline)
        {
            var storyboard = timeline as Storyboard;
            if (storyboard != null)
                foreach (var child in storyboard.Children) Complete(child);
            timeline.RaiseCompleted();
        }

        private void Run(Timeline timeline, DependencyObject target, string path)
        {
            target = timeline.Target ?? target;
            path = GetTargetProperty(timeline) ?? path;
            var storyboard = timeline as Storyboard;
            if (storyboard != null)
            {
                foreach (var child in storyboard.Children) Run(child, target, path);
                return;
            }
            var animation = timeline as DoubleAnimation;
            if (animation == null || target == null || path == null) return;
            object owner;
            DependencyProperty dp;
            PropertyInfo pi;
            Resolve(target, path, out owner, out dp, out pi);
            Action<double?> set = v =>
            {
                if (v == null) return;
                if (dp != null) ((DependencyObject)owner).SetValue(dp, v.Value);
                else pi.SetValue(owner, v.Value);
            };
            set(animation.From);
            set(animation.To);
        }

        // Follows a property path such as "Opacity", "(TimeScroller.TimeVerticalOffSet)" or "(UIElement.RenderTransform).(CompositeTransform.TranslateY)".
        private static void Resolve(object target, string path, out object owner, out DependencyProperty dp, out PropertyInfo pi)
        {
            owner = target;
            dp = null;
            pi = null;
            MatchCollection steps = Step.Matches(path);
            for (int i = 0; i < steps.Count; i++)
            {
                Match step = steps[i];
                if (step.Groups[2].Success)
                {
                    owner = ((IList)owner)[int.Parse(step.Groups[2].Value)];
                    continue;
                }
                string name = step.Groups[1].Success ? step.Groups[1].Value : step.Groups[3].Value;
                string ownerType = null;
                int dot = name.LastIndexOf('.');
                if (dot >= 0)
                {
                    ownerType = name.Substring(0, dot);
                    name = name.Substring(dot + 1);
                }
                dp = owner is DependencyObject ? DependencyProperty.Find(owner.GetType(), name) : null;
                if (dp == null && ownerType != null) dp = DependencyProperty.FindByOwnerName(ownerType, name);
                pi = dp == null ? owner.GetType().GetProperty(name) : null;
                if (dp == null && pi == null) throw new InvalidOperationException("Cannot resolve TargetProperty '" + path + "' on " + target.GetType().Name);
                if (i == steps.Count - 1) return;
                owner = dp != null ? ((DependencyObject)owner).GetValue(dp) : pi.GetValue(owner);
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
        public double FromVerticalOffset { get; set; }
        public bool IsStaggeringEnabled { get; set; }
    }

    public sealed partial class PaneThemeTransition : Transition
    {
        public EdgeTransitionLocation Edge { get; set; }
    }

    public sealed partial class ContentThemeTransition : Transition
    {
        public double HorizontalOffset { get; set; }
        public double VerticalOffset { get; set; }
    }

}
