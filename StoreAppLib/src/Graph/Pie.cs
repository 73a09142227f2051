/*
 * Builds a pie chart from ItemsSource: each element becomes a PieItem whose angle range is
 * proportional to its value, and the list is handed to an inner PieItemsControl that draws one Arc
 * per item. Setting the source or the value or color column name, changes to the source
 * collection, and changes to an element's value property all rebuild every slice through
 * BindItemsSource, while Stroke and StrokeThickness changes only update the existing slices. A tap
 * on a slice runs chartClickCommand, which raises ChartItemClick and then ChartItemCommand unless
 * a handler set Handled.
 */
using StoreAppLib.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace StoreAppLib.Graph
{
    public sealed class Pie : UserControl, IChartType
    {
        #region Declaration
        private PieItemsControl pieControl;
        /// <summary>
        /// Given to every PieItem as its TapCommand; the Arc passes itself as the parameter, which
        /// OnChartItemClick relies on.
        /// </summary>
        private ICommand chartClickCommand;
        #endregion

        #region Constructor
        public Pie()
        {
            chartClickCommand = new RelayCommand(OnChartItemClick);
            pieControl = new PieItemsControl();
            this.Content = pieControl;
        }
        #endregion

        #region Properties
        public event ChartItemClickEventHandler ChartItemClick;

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(Pie),
            new PropertyMetadata(null, OnDataSourcePropertyChanged));

        public static readonly DependencyProperty SeriesColumnNameProperty = DependencyProperty.Register("SeriesColumnName", typeof(string), typeof(Pie),
           new PropertyMetadata(null, OnSeriesColumnNamePropertyChanged));

        public static readonly DependencyProperty SeriesColorColumnNameProperty = DependencyProperty.Register("SeriesColorColumnName", typeof(string), typeof(Pie),
          new PropertyMetadata(null, OnSeriesColorColumnNameChanged));

        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(Pie),
            new PropertyMetadata(new SolidColorBrush(Colors.White), OnPresentationPropertyChanged));

        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(Pie),
            new PropertyMetadata(2d, OnPresentationPropertyChanged));

        public static readonly DependencyProperty EnableTapEffectProperty = DependencyProperty.Register("EnableTapEffect", typeof(bool), typeof(Pie),
            new PropertyMetadata(true, OnTemplatePropertyChanged));

        public static readonly DependencyProperty ChartItemCommandProperty = DependencyProperty.Register("ChartItemCommand", typeof(ICommand), typeof(Pie),
        new PropertyMetadata(null));

        /// <summary>
        /// Only forwards the flag; the inner control rebuilds its item template, and the slices
        /// themselves are not rebuilt.
        /// </summary>
        private static void OnTemplatePropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue != args.NewValue)
            {
                (source as Pie).pieControl.EnableTapEffect = (bool)args.NewValue;
            }
        }

        private static void OnSeriesColorColumnNameChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue != args.NewValue)
            {
                (source as Pie).BindItemsSource();
            }
        }

        private static void OnDataSourcePropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue != args.NewValue)
            {
                //unregister previous handler
                var oldItems = args.OldValue as IEnumerable<INotifyPropertyChanged>;
                if (oldItems != null)
                {
                    foreach (var item in oldItems)
                    {
                        (source as Pie).AddRemoveNotifyPropertyChanged(item, false);
                    }
                }

                // Unhooking the old collection keeps it from rebuilding this chart after it has
                // been replaced.
                var notifyCollection = args.OldValue as INotifyCollectionChanged;
                if (notifyCollection != null)
                {
                    notifyCollection.CollectionChanged -= (source as Pie).OnItemSourceCollectionChanged;
                }

                //register new handler
                notifyCollection = args.NewValue as INotifyCollectionChanged;
                if (notifyCollection != null)
                {
                    notifyCollection.CollectionChanged += (source as Pie).OnItemSourceCollectionChanged;
                }

                //register child property changed
                var enumerableItems = args.NewValue as IEnumerable<INotifyPropertyChanged>;
                // Item handlers are attached only when the source is a generic enumerable of
                // INotifyPropertyChanged, and detached from the old source's items above.
                if (enumerableItems != null)
                {
                    foreach (var item in enumerableItems)
                    {
                        (source as Pie).AddRemoveNotifyPropertyChanged(item, true);
                    }
                }

                (source as Pie).BindItemsSource();
            }
        }

        private static void OnSeriesColumnNamePropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue != args.NewValue)
            {
                (source as Pie).BindItemsSource();
            }
        }

        /// <summary>
        /// Keeps angles and colors and only touches the slices already drawn.
        /// </summary>
        private static void OnPresentationPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue != args.NewValue)
            {
                (source as Pie).UpdatePresentationProperty();
            }
        }

        public object ItemsSource
        {
            get { return this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public string SeriesColumnName
        {
            get { return (string)this.GetValue(SeriesColumnNameProperty); }
            set { this.SetValue(SeriesColumnNameProperty, value); }
        }

        public string SeriesColorColumnName
        {
            get { return (string)this.GetValue(SeriesColorColumnNameProperty); }
            set { this.SetValue(SeriesColorColumnNameProperty, value); }
        }

        public Brush Stroke
        {
            get { return (Brush)this.GetValue(StrokeProperty); }
            set { this.SetValue(StrokeProperty, value); }
        }

        public double StrokeThickness
        {
            get { return (double)this.GetValue(StrokeThicknessProperty); }
            set { this.SetValue(StrokeThicknessProperty, value); }
        }

        public bool EnableTapEffect
        {
            get { return (bool)this.GetValue(EnableTapEffectProperty); }
            set { this.SetValue(EnableTapEffectProperty, value); }
        }

        public ICommand ChartItemCommand
        {
            get { return (ICommand)this.GetValue(ChartItemCommandProperty); }
            set { this.SetValue(ChartItemCommandProperty, value); }
        }
        #endregion

        #region Methods
        private void OnItemSourceCollectionChanged(object source, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            IList removedItems = null;
            IList addedItems = null;
            // Move gives no item lists, so no handlers change, but the chart is still rebuilt below.
            // Reset (Clear) gives no old items either, so they are taken from the drawn slices.
            switch (args.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        addedItems = args.NewItems;
                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    {
                        removedItems = args.OldItems;
                        break;
                    }
                case NotifyCollectionChangedAction.Replace:
                    {
                        removedItems = args.OldItems;
                        addedItems = args.NewItems;
                        break;
                    }
                case NotifyCollectionChangedAction.Reset:
                    {
                        // Uses the elements as of the last rebuild; if nothing has been drawn yet,
                        // nothing is detached.
                        var pieItems = pieControl.ItemsSource as IEnumerable<PieItem>;
                        removedItems = pieItems == null ? null : pieItems.Select(item => item.Source).ToList();
                        break;
                    }
            }

            if (removedItems != null)
            {
                foreach (var item in removedItems)
                {
                    AddRemoveNotifyPropertyChanged(item, false);
                }
            }

            if (addedItems != null)
            {
                foreach (var item in addedItems)
                {
                    AddRemoveNotifyPropertyChanged(item, true);
                }
            }

            // Rebuilds from the whole source, not just from the changed items.
            this.BindItemsSource();
        }

        /// <summary>
        /// Elements that do not raise PropertyChanged, such as plain numbers, are passed over;
        /// adding the same element twice attaches the handler twice.
        /// </summary>
        private void AddRemoveNotifyPropertyChanged(object item, bool add)
        {
            var notifyPropertyChanged = item as INotifyPropertyChanged;
            if (notifyPropertyChanged != null)
            {
                if (add)
                {
                    notifyPropertyChanged.PropertyChanged += OnPropertyChanged;
                }
                else
                {
                    notifyPropertyChanged.PropertyChanged -= OnPropertyChanged;
                }
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only the value column triggers a rebuild; a change to the color column shows only
            // once something else rebuilds the chart.
            if (args.PropertyName == this.SeriesColumnName)
            {
                this.BindItemsSource();
            }
        }

        private void BindItemsSource()
        {
            // A null source clears the chart.
            if (ItemsSource == null)
            {
                pieControl.ItemsSource = null;
                return;
            }
            IEnumerable<object> itemsSource = null;
            // Arrays and lists of value types are not IEnumerable<object>, so they are boxed through
            // OfType; a source that is not a collection ends up null and clears the chart.
            if (ItemsSource.GetType().IsArray)
            {
                itemsSource = (ItemsSource as System.Collections.IEnumerable).OfType<object>();
            }
            else
            {
                itemsSource = ItemsSource as IEnumerable<object> ?? (ItemsSource as System.Collections.IEnumerable)?.OfType<object>();
            }

            if (itemsSource == null)
            {
                pieControl.ItemsSource = null;
                return;
            }

            // Starts empty so that a failure below leaves no slices rather than a null list.
            ObservableCollection<PieItem> pieItems = new ObservableCollection<PieItem>();
            // The Select runs inside the ObservableCollection constructor, so one element that
            // cannot be converted, or lacks the named property, throws there and the catch leaves
            // the empty list: the whole chart shows nothing, not just that slice.
            try
            {

                if (string.IsNullOrWhiteSpace(this.SeriesColumnName))
                {
                    // Without a column name each element is itself the value, e.g. a list of
                    // numbers.
                    pieItems = new ObservableCollection<PieItem>(itemsSource.Select(row =>
                    {
                        return new PieItem()
                        {
                            Source = row,
                            Value = Convert.ToDouble(row)
                        };
                    }));
                }
                else
                {
                    // The property is looked up on each element's runtime type, so mixed element
                    // types work as long as each has the named property.
                    pieItems = new ObservableCollection<PieItem>(itemsSource.Select(row =>
                    {
                        return new PieItem()
                        {
                            Source = row,
                            Value = Convert.ToDouble(row.GetType().GetRuntimeProperty(SeriesColumnName).GetValue(row)),
                        };
                    }));
                }
            }
            catch { }

            //pieItems must be already setted
            double total = pieItems.Sum(v => v.Value);

            // Slices are laid end to end, each starting where the previous ended, so values 1, 1
            // and 2 (total 4) give 0 to 90, 90 to 180 and 180 to 360.
            double startAngle = 0;
            var colorGenerator = new ColorGenerator();
            // Reset to null after each slice so a color found for one element never carries over
            // to the next.
            Brush brush = null;
            foreach (var item in pieItems)
            {
                //generate next stroke color
                if (!string.IsNullOrWhiteSpace(this.SeriesColorColumnName))
                {
                    // A missing color property gives no color, so the slice takes a generated one.
                    var colorObject = item.Source.GetType().GetRuntimeProperty(this.SeriesColorColumnName)?.GetValue(item.Source);
                    if (colorObject is Color)
                    {
                        brush = new SolidColorBrush((Color)colorObject);
                    }
                    else if (colorObject is Brush)
                    {
                        brush = colorObject as Brush;
                    }
                }

                // Reached when no color column is set or its value is neither a Color nor a Brush.
                if (brush == null)
                {
                    //auto generate
                    brush = new SolidColorBrush(colorGenerator.GetNextColor());
                }

                //config pie item
                item.TapCommand = this.chartClickCommand;
                item.StartAngle = startAngle;
                // Despite the name this holds degrees, not a percentage; e.g. values 1 and 3 give
                // 90 and 270. A zero total gives empty slices.
                item.Percentage = total == 0 ? 0 : item.Value / total * 360;
                item.EndAngle = item.StartAngle + item.Percentage;
                item.Fill = brush;
                item.Stroke = Stroke;
                item.StrokeThickness = StrokeThickness;

                startAngle = item.EndAngle;
                brush = null;
            }

            // Assigned last, after every slice is fully configured, replacing the previous
            // collection in the items control.
            pieControl.ItemsSource = pieItems;
        }

        private void UpdatePresentationProperty()
        {
            // Nothing to update before the first successful bind.
            var pieCollection = pieControl.ItemsSource as IEnumerable<PieItem>;
            if (pieCollection != null)
            {
                foreach (var pie in pieCollection)
                {
                    if (!Equals(pie.Stroke, this.Stroke))
                    {
                        pie.Stroke = this.Stroke;
                    }
                    if (!Equals(pie.StrokeThickness, this.StrokeThickness))
                    {
                        pie.StrokeThickness = this.StrokeThickness;
                    }
                }
            }
        }

        /// <summary>
        /// chartSource is the tapped Arc; its DataContext is the PieItem the item template was
        /// bound to, and the event carries that item's Source, the original element.
        /// </summary>
        private void OnChartItemClick(object chartSource)
        {
            var barArgs = new ChartItemClickEventArgs(((chartSource as Arc).DataContext as PieItem).Source);
            var handler = this.ChartItemClick;
            if (handler != null)
            {
                handler(this, barArgs);
            }
            // Event handlers run first and can set Handled to skip ChartItemCommand; the command
            // receives the element, not the slice.
            if (!barArgs.Handled)
            {
                var command = this.ChartItemCommand;
                if (command != null)
                {
                    command.Execute(barArgs.Item);
                }
            }
        }
        #endregion
    }
}
