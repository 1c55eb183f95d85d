/*
 * Makes the tab control create FlatTabItem containers for its items, and uses items that already
 * are FlatTabItem instances directly as their own containers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace DRALAVEX.SharedUI
{
    public class FlatTabControl : System.Windows.Controls.TabControl
    {
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is FlatTabItem;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new FlatTabItem();
        }
    }
}
