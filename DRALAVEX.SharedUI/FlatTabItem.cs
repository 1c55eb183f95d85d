/*
 * A tab item that selects itself on a mouse press and reports each selection through its own
 * Selected event with empty arguments; it also writes each new DataContext to the console.
 */
namespace DRALAVEX.SharedUI
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    public class FlatTabItem : TabItem
    {
        public FlatTabItem()
        {
            DataContextChanged += new DependencyPropertyChangedEventHandler(FlatTabItem_DataContextChanged);
        }

        private void FlatTabItem_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Console.WriteLine(DataContext);
        }

        public event EventHandler Selected;

        protected override void OnMouseDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            // Any mouse button selects the tab.
            IsSelected = true;
        }

        protected override void OnSelected(RoutedEventArgs e)
        {
            if (Selected != null)
                Selected(this, EventArgs.Empty);
        }
    }
}
