/*
 * Renders PieItems as overlapping Arc shapes: the items panel is a single Grid, so every Arc fills
 * the same cell, and the wedges, each drawn around that cell's centre, together form one circle.
 * The item template is parsed from a XAML string with the tap-effect flag written in, and is
 * rebuilt whenever EnableTapEffect changes.
 */
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Markup;

namespace StoreAppLib.Graph
{
    sealed class PieItemsControl : ItemsControl
    {
        #region Constructor
        public PieItemsControl()
        {
            this.ItemsPanel = (ItemsPanelTemplate)XamlReader.Load("<ItemsPanelTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' >" +
                                    "<Grid HorizontalAlignment='Stretch' VerticalAlignment='Stretch' />" +
                                    "</ItemsPanelTemplate>");
            // Called directly because the change callback does not run for the default value of
            // true.
            SetItemTemplate(this.EnableTapEffect);
        }
        #endregion

        #region Properties
        public static readonly DependencyProperty EnableTapEffectProperty = DependencyProperty.Register("EnableTapEffect", typeof(bool), typeof(PieItemsControl),
            new PropertyMetadata(true, OnTapEffectChanged));

        public bool EnableTapEffect
        {
            get { return (bool)this.GetValue(EnableTapEffectProperty); }
            set { this.SetValue(EnableTapEffectProperty, value); }
        }

        private static void OnTapEffectChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue != args.NewValue)
            {
                (source as PieItemsControl).SetItemTemplate((bool)args.NewValue);
            }
        }
        #endregion

        #region Methods

        private void SetItemTemplate(bool tapEffectEnabled)
        {
            // Doubled braces survive string.Format as single braces, leaving binding markup; only
            // {0} is replaced, with True or False.
            this.ItemTemplate = (DataTemplate)XamlReader.Load(string.Format(
                    "<DataTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:graph='using:StoreAppLib.Graph' xmlns:animation='using:StoreAppLib.Animations'>" +
                        "<graph:Arc animation:TapEffect.Enabled='{0}' TapCommand = '{{Binding TapCommand}}' StartAngle='{{Binding StartAngle}}' EndAngle='{{Binding EndAngle}}' Fill='{{Binding Fill}}'  Stroke='{{Binding Stroke}}' StrokeThickness='{{Binding StrokeThickness}}' />" +
                    "</DataTemplate>",
                    tapEffectEnabled
                    ));
        }
        #endregion
    }
}
