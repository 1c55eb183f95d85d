/*
 * Defines a lookless control with bindable, untyped Header and Content slots, stored as dependency
 * properties that default to null. The static constructor sets the default style key to this type,
 * so the theme style keyed by TitlePanel supplies the template. That template should contain the
 * two named content presenters listed in the attributes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DRALAVEX.SharedUI
{
    [TemplatePart(Name = "HeaderContentPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "ContentContentPresenter", Type = typeof(ContentPresenter))]
    public class TitlePanel : Control
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            "Header", typeof(object), typeof(TitlePanel), new UIPropertyMetadata(null));

        /// <summary>
        /// Control has no Content property, so one is registered here; the wrapper below reads and
        /// writes it directly.
        /// </summary>
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            "Content", typeof(object), typeof(TitlePanel), new UIPropertyMetadata(null));

        static TitlePanel()
        {
            // Without this override the base Control style would be used and this control's
            // template would not be applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TitlePanel), new FrameworkPropertyMetadata(typeof(TitlePanel)));
        }

        /// <summary>
        /// Get/sets the value to display in the header area
        /// </summary>
        public object Header
        {
            get { return GetValue(HeaderProperty); }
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
