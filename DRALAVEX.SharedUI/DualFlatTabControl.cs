/*
 * Makes two observable lists of FlatTabItem, a left side and a right side, act as one tab strip
 * where at most one item stays selected. The control attaches one shared Selected handler to the
 * items. TabItemsChanged hooks it when a whole collection is assigned, and
 * TabItems_CollectionChanged hooks it when items are added or removed later. When an item raises
 * Selected, every other item on both sides is deselected and that item's Content is published
 * through SelectedContent. When the control loads, the first left item, if there is one, has
 * IsSelected set to true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace DRALAVEX.SharedUI
{
    /// <summary>
    /// Typed collection so both sides can be filled from XAML; its own change handler does nothing,
    /// and the control subscribes separately.
    /// </summary>
    public class FlatTabItemCollection : ObservableCollection<FlatTabItem>
    {
        public FlatTabItemCollection()
            : base()
        {
            CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(FlatTabItemCollection_CollectionChanged);
        }

        private void FlatTabItemCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }
    }

    public class DualFlatTabControl : Control
    {
        /// <summary>
        /// Has only a CLR getter; inside this class it is written only by TabItem_Selected.
        /// </summary>
        public static readonly DependencyProperty SelectedContentProperty
             = DependencyProperty.Register("SelectedContent", typeof(object), typeof(DualFlatTabControl), new UIPropertyMetadata(null));
        public static readonly DependencyProperty LeftSideTabItemsProperty
            = DependencyProperty.Register("LeftSideTabItems", typeof(FlatTabItemCollection), typeof(DualFlatTabControl), new UIPropertyMetadata(null, TabItemsChanged));
        public static readonly DependencyProperty RightSideTabItemsProperty
            = DependencyProperty.Register("RightSideTabItems", typeof(FlatTabItemCollection), typeof(DualFlatTabControl), new UIPropertyMetadata(null, TabItemsChanged));
        /// <summary>
        /// Created once in the constructor and reused for every += and -= on items, so removals
        /// match the delegate that was added.
        /// </summary>
        private System.EventHandler TabItemSelectedEventHandler;

        public object SelectedContent
        {
            get
            {
                return GetValue(SelectedContentProperty);
            }
        }

        public DualFlatTabControl()
        {
            TabItemSelectedEventHandler = new System.EventHandler(TabItem_Selected);
            // Each instance gets its own collections here rather than through metadata defaults,
            // which would be shared by every control; setting them also runs TabItemsChanged,
            // which hooks the empty lists.
            this.SetValue(LeftSideTabItemsProperty, new FlatTabItemCollection());
            this.SetValue(RightSideTabItemsProperty, new FlatTabItemCollection());
            this.Loaded += new RoutedEventHandler(DualFlatTabControl_Loaded);
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(DualFlatTabControl_DataContextChanged);
        }

        private void DualFlatTabControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            System.Console.WriteLine(this.DataContext);
        }

        private void DualFlatTabControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every Loaded event, so loading the control again selects the first left item
            // again.
            if (LeftSideTabItems.Count > 0)
            {
                LeftSideTabItems[0].IsSelected = true;
            }
        }

        /// <summary>
        /// Each collection set on either side is watched, and its items get the Selected handler,
        /// both when it is set and when they are added to it; a collection replaced is unhooked.
        /// </summary>
        private static void TabItemsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var control = (DualFlatTabControl)obj;
            var oldItems = e.OldValue as FlatTabItemCollection;
            var newItems = e.NewValue as FlatTabItemCollection;
            // The old collection is unhooked first, so its items no longer drive this control's
            // selection after it is replaced.
            if (oldItems != null)
            {
                oldItems.CollectionChanged -= control.TabItems_CollectionChanged;
                foreach (FlatTabItem item in oldItems)
                {
                    item.Selected -= control.TabItemSelectedEventHandler;
                }
            }
            if (newItems != null)
            {
                newItems.CollectionChanged += control.TabItems_CollectionChanged;
                foreach (FlatTabItem item in newItems)
                {
                    item.Selected += control.TabItemSelectedEventHandler;
                }
            }
        }

        private void TabItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Both lists are checked because a Replace carries old and new items in one event.
            if (e.OldItems != null)
            {
                foreach (FlatTabItem item in e.OldItems)
                {
                    item.Selected -= TabItemSelectedEventHandler;
                }
            }
            if (e.NewItems != null)
            {
                foreach (FlatTabItem item in e.NewItems)
                {
                    item.Selected += TabItemSelectedEventHandler;
                }
            }
        }

        private void TabItem_Selected(object sender, EventArgs e)
        {
            foreach (FlatTabItem item in this.LeftSideTabItems)
            {
                // Compared by reference to the sender; the sender itself is left selected.
                if (item != sender)
                    item.IsSelected = false;
            }
            foreach (FlatTabItem item in this.RightSideTabItems)
            {
                if (item != sender)
                    item.IsSelected = false;
            }
            // The sender is cast to FlatTabItem; any other sender type throws here.
            SetValue(SelectedContentProperty, ((FlatTabItem)sender).Content);
        }

        /// <summary>
        /// Assigning a new collection replaces the one made in the constructor and rewires the
        /// handlers through TabItemsChanged.
        /// </summary>
        public FlatTabItemCollection LeftSideTabItems
        {
            get { return (FlatTabItemCollection)GetValue(LeftSideTabItemsProperty); }
            set { SetValue(LeftSideTabItemsProperty, value); }
        }

        public FlatTabItemCollection RightSideTabItems
        {
            get { return (FlatTabItemCollection)GetValue(RightSideTabItemsProperty); }
            set { SetValue(RightSideTabItemsProperty, value); }
        }
    }
}
