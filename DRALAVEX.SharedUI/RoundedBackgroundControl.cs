using System;
using System.Windows;
using System.Windows.Controls;

namespace DRALAVEX.SharedUI
{
    [TemplatePart(Name = "HeaderContentPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "ContentContentPresenter", Type = typeof(ContentPresenter))]
    public class RoundedBackgroundControl : Control
    {
        /// <summary>
        /// An unset Header returns this default, not null.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            "Header", typeof(string), typeof(RoundedBackgroundControl), new UIPropertyMetadata("todo"));

        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            "Content", typeof(object), typeof(RoundedBackgroundControl), new UIPropertyMetadata(null));

        static RoundedBackgroundControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RoundedBackgroundControl), new FrameworkPropertyMetadata(typeof(RoundedBackgroundControl)));
        }

        /// <summary>
        /// Get/sets the value to display in the header area
        /// </summary>
        public string Header
        {
            // The registration fixes the type as string, so SetValue refuses values of any other
            // type.
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Get/sets the content display as part of the control
        /// </summary>
        public Object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
    }
}
