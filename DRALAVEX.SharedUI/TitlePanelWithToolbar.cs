/*
 * A lookless control with three dependency properties, Header, Toolbar and Content, whose look
 * comes from a default style found by its own type.
 */
namespace DRALAVEX.SharedUI
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// The template is expected to hold presenters with these names, though no code here looks them
    /// up.
    /// </summary>
    [TemplatePart(Name="ContentContentPresenter", Type=typeof(ContentPresenter))]
    [TemplatePart(Name="HeaderContentPresenter", Type=typeof(ContentPresenter))]
    public class TitlePanelWithToolbar : Control
    {
        public static readonly DependencyProperty HeaderProperty;
        public static readonly DependencyProperty ToolbarProperty;
        public static readonly DependencyProperty ContentProperty;
        
        static TitlePanelWithToolbar()
        {
            TitlePanelWithToolbar.HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(TitlePanelWithToolbar), new UIPropertyMetadata("todo"));
            TitlePanelWithToolbar.ToolbarProperty = DependencyProperty.Register("Toolbar", typeof(object), typeof(TitlePanelWithToolbar), new UIPropertyMetadata(null));
            TitlePanelWithToolbar.ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(TitlePanelWithToolbar), new UIPropertyMetadata(null));
            // Points the default style key at this type, so the theme style keyed by
            // TitlePanelWithToolbar supplies the template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TitlePanelWithToolbar), new FrameworkPropertyMetadata(typeof(TitlePanelWithToolbar)));
        }

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public object Toolbar
        {
            get { return GetValue(ToolbarProperty); }
            set { SetValue(ToolbarProperty, value); }
        }

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
    }
}
