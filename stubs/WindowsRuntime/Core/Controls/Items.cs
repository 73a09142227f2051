// Stand-in for the Windows Runtime: items controls (ItemsControl, ListView, GridView, FlipView, Selector) and SemanticZoom.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Windows.UI.Xaml.Controls.Primitives;
using WindowsRuntimeHost;

namespace Windows.UI.Xaml.Controls
{
    /// <summary>
    /// Only None exists here, and it is the SelectionMode default. The real enum also has Single,
    /// Multiple and Extended, and the real ListViewBase defaults to Single.
    /// </summary>
    public enum ListViewSelectionMode { None = 0 }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
    public delegate void SemanticZoomViewChangedEventHandler(object sender, SemanticZoomViewChangedEventArgs e);

    public partial class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public sealed partial class ItemClickEventArgs : RoutedEventArgs
    {
        public object ClickedItem { get; internal set; }
    }

    public sealed partial class SemanticZoomViewChangedEventArgs
    {
        public bool IsSourceZoomedInView { get; set; }
    }

    // The items an ItemsControl shows: its own, or a copy of ItemsSource kept in step with it.
    public sealed partial class ItemCollection : ObservableCollection<object>
    {
        internal void ResetTo(IEnumerable source)
        {
            Items.Clear();
            if (source != null)
                foreach (object item in source) Items.Add(item);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    // Each item gets a container (the item itself when it is an element) in the items panel; the container's DataContext is the item.
    public partial class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(ItemsControl), new PropertyMetadata(null, OnItemsSourceChanged));
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControl), new PropertyMetadata(null, OnItemTemplateChanged));
        public static readonly DependencyProperty ItemsPanelProperty = DependencyProperty.Register("ItemsPanel", typeof(ItemsPanelTemplate), typeof(ItemsControl), new PropertyMetadata(null));

        private readonly List<UIElement> containers = new List<UIElement>();
        private Panel host;
        private INotifyCollectionChanged observed;

        public ItemsControl()
        {
            Items = new ItemCollection();
            Items.CollectionChanged += OnItemsCollectionChanged;
        }

        public ItemCollection Items { get; private set; }
        public object ItemsSource { get { return GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }
        public ItemsPanelTemplate ItemsPanel { get { return (ItemsPanelTemplate)GetValue(ItemsPanelProperty); } set { SetValue(ItemsPanelProperty, value); } }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ItemsControl)d;
            if (control.observed != null) control.observed.CollectionChanged -= control.OnSourceCollectionChanged;
            control.observed = e.NewValue as INotifyCollectionChanged;
            if (control.observed != null) control.observed.CollectionChanged += control.OnSourceCollectionChanged;
            control.Items.ResetTo(e.NewValue as IEnumerable);
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (int i = 0; i < e.NewItems.Count; i++) Items.Insert(e.NewStartingIndex + i, e.NewItems[i]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    for (int i = 0; i < e.OldItems.Count; i++) Items.RemoveAt(e.OldStartingIndex);
                    break;
                default:
                    Items.ResetTo(ItemsSource as IEnumerable);
                    break;
            }
        }

        private static void OnItemTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ItemsControl)d).Regenerate();
        }

        // The panel holding the containers (ItemsPanel, else a StackPanel), shown by the control.
        internal Panel ItemsHost
        {
            get
            {
                if (host == null)
                {
                    host = CreateItemsHost();
                    host.VisualParent = this;
                }
                return host;
            }
        }

        internal virtual Panel CreateItemsHost()
        {
            // GridView also gets this StackPanel unless ItemsPanel is set, while the real GridView
            // lays its items out in a wrapping grid by default.
            return ItemsPanel != null ? (Panel)ItemsPanel.LoadContent() : new StackPanel();
        }

        internal override IEnumerable<UIElement> UntemplatedChildren()
        {
            return new UIElement[] { ItemsHost };
        }

        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (int i = 0; i < e.NewItems.Count; i++) Insert(e.NewStartingIndex + i, e.NewItems[i]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    for (int i = 0; i < e.OldItems.Count; i++) Remove(e.OldStartingIndex);
                    break;
                default:
                    Regenerate();
                    break;
            }
            OnItemsChangedCore(e);
            LayoutManager.Invalidate();
        }

        internal virtual void OnItemsChangedCore(NotifyCollectionChangedEventArgs e) { }

        private void Regenerate()
        {
            while (containers.Count > 0) Remove(containers.Count - 1);
            for (int i = 0; i < Items.Count; i++) Insert(i, Items[i]);
        }

        private void Insert(int index, object item)
        {
            var container = item as UIElement;
            // Items that are not elements always get a plain ContentPresenter here, also in
            // ListView, GridView and FlipView. The real controls wrap such items in ListViewItem,
            // GridViewItem or FlipViewItem containers.
            if (container == null) container = new ContentPresenter { DataContext = item, ContentTemplate = ItemTemplate, Content = item };
            Panel panel = ItemsHost;
            containers.Insert(index, container);
            panel.Children.Insert(index, container);
        }

        private void Remove(int index)
        {
            containers.RemoveAt(index);
            ItemsHost.Children.RemoveAt(index);
        }

        internal UIElement ContainerFromIndex(int index)
        {
            return index >= 0 && index < containers.Count ? containers[index] : null;
        }

        internal object ItemFromContainer(UIElement container)
        {
            return Items[containers.IndexOf(container)];
        }

        // The items control whose item container this is (the nearest items control above it, if it holds it).
        internal static ItemsControl ItemsControlFromItemContainer(UIElement container)
        {
            for (UIElement e = container.VisualParent; e != null; e = e.VisualParent)
            {
                var control = e as ItemsControl;
                if (control != null) return control.containers.Contains(container) ? control : null;
            }
            return null;
        }
    }

    public partial interface ISemanticZoomInformation
    {
    }

    public partial class ListViewBase : Selector, ISemanticZoomInformation
    {
        public static readonly DependencyProperty IsItemClickEnabledProperty = DependencyProperty.Register("IsItemClickEnabled", typeof(bool), typeof(ListViewBase), new PropertyMetadata(false));
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(ListViewSelectionMode), typeof(ListViewBase), new PropertyMetadata(ListViewSelectionMode.None));

        public bool IsItemClickEnabled { get { return (bool)GetValue(IsItemClickEnabledProperty); } set { SetValue(IsItemClickEnabledProperty, value); } }
        public ListViewSelectionMode SelectionMode { get { return (ListViewSelectionMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }

        public event ItemClickEventHandler ItemClick;

        // A tap on one of its item containers: ItemClick when enabled.
        internal void TapItem(object item)
        {
            if (IsItemClickEnabled && ItemClick != null) ItemClick(this, new ItemClickEventArgs { ClickedItem = item });
        }
    }

    public partial class ListView : ListViewBase
    {
    }

    public partial class GridView : ListViewBase
    {
    }

    // Shows the selected item only; selects the first item when items arrive and keeps its item when others come or go.
    public partial class FlipView : Selector
    {
        internal override bool SelectsFirstItem { get { return true; } }

        internal override Panel CreateItemsHost() { return new FlipViewPanel(this); }

        private sealed class FlipViewPanel : Panel
        {
            private readonly FlipView owner;
            internal FlipViewPanel(FlipView owner) { this.owner = owner; }
            internal override bool ShowsChild(UIElement child) { return owner.ContainerFromIndex(owner.SelectedIndex) == child; }
        }
    }

    // Holds a zoomed-in and a zoomed-out view; only the active one shows.
    public sealed partial class SemanticZoom : Control
    {
        public static readonly DependencyProperty ZoomedInViewProperty = DependencyProperty.Register("ZoomedInView", typeof(ISemanticZoomInformation), typeof(SemanticZoom), new PropertyMetadata(null, OnChildChanged));
        public static readonly DependencyProperty ZoomedOutViewProperty = DependencyProperty.Register("ZoomedOutView", typeof(ISemanticZoomInformation), typeof(SemanticZoom), new PropertyMetadata(null, OnChildChanged));
        public static readonly DependencyProperty IsZoomedInViewActiveProperty = DependencyProperty.Register("IsZoomedInViewActive", typeof(bool), typeof(SemanticZoom), new PropertyMetadata(true));

        public ISemanticZoomInformation ZoomedInView { get { return (ISemanticZoomInformation)GetValue(ZoomedInViewProperty); } set { SetValue(ZoomedInViewProperty, value); } }
        public ISemanticZoomInformation ZoomedOutView { get { return (ISemanticZoomInformation)GetValue(ZoomedOutViewProperty); } set { SetValue(ZoomedOutViewProperty, value); } }
        public bool IsZoomedInViewActive { get { return (bool)GetValue(IsZoomedInViewActiveProperty); } set { SetValue(IsZoomedInViewActiveProperty, value); } }

        public event SemanticZoomViewChangedEventHandler ViewChangeStarted;

        /// <summary>
        /// Only ViewChangeStarted is raised here; the real control also raises ViewChangeCompleted.
        /// </summary>
        public void ToggleActiveView()
        {
            var args = new SemanticZoomViewChangedEventArgs { IsSourceZoomedInView = IsZoomedInViewActive };
            if (ViewChangeStarted != null) ViewChangeStarted(this, args);
            IsZoomedInViewActive = !args.IsSourceZoomedInView;
        }

        internal override IEnumerable<UIElement> UntemplatedChildren()
        {
            var views = new List<UIElement>();
            if (ZoomedInView is UIElement) views.Add((UIElement)ZoomedInView);
            if (ZoomedOutView is UIElement) views.Add((UIElement)ZoomedOutView);
            return views;
        }

        internal override bool ShowsChild(UIElement child)
        {
            return child == (IsZoomedInViewActive ? ZoomedInView : ZoomedOutView) as UIElement;
        }
    }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    public partial class Selector : ItemsControl
    {
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Selector), new PropertyMetadata(-1, OnSelectedIndexChanged));
        /// <summary>
        /// No change callback is registered, so setting SelectedItem does not move SelectedIndex in
        /// this stub. The real Selector selects the item that is set.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(Selector), new PropertyMetadata(null));

        private bool selecting;

        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }

        public event SelectionChangedEventHandler SelectionChanged;

        internal virtual bool SelectsFirstItem { get { return false; } }

        private static void OnSelectedIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selector = (Selector)d;
            if (selector.selecting) return;
            int index = (int)e.NewValue;
            selector.Select(index >= 0 && index < selector.Items.Count ? index : -1, selector.SelectedItem);
        }

        private void Select(int index, object oldItem)
        {
            object item = index >= 0 ? Items[index] : null;
            selecting = true;
            try
            {
                SelectedIndex = index;
                SelectedItem = item;
            }
            finally
            {
                selecting = false;
            }
            LayoutManager.Invalidate();
            // The args carry no AddedItems or RemovedItems here, while the real event lists them.
            if (!Equals(oldItem, item) && SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
        }

        // The selected item stays selected wherever it moves; when it goes, a FlipView takes its neighbour (or the first item).
        internal override void OnItemsChangedCore(NotifyCollectionChangedEventArgs e)
        {
            object oldItem = SelectedItem;
            int oldIndex = SelectedIndex;
            int index = oldIndex >= 0 ? Items.IndexOf(oldItem) : -1;
            if (index < 0 && SelectsFirstItem && Items.Count > 0)
                index = e.Action == NotifyCollectionChangedAction.Remove && oldIndex >= 0 ? Math.Min(oldIndex, Items.Count - 1) : 0;
            Select(index, oldItem);
        }
    }
}
