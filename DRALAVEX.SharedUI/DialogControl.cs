/*
 * Defines a lookless WPF control with three untyped slots (header, content and footer), stored as
 * dependency properties so they can be bound and styled. The static constructor sets the default
 * style key to this type, so its look comes from a theme style keyed by DialogControl. That
 * style's template is expected to hold the three named content presenters listed in the
 * attributes. Each slot defaults to null and has no change callback, so setting one does no work
 * in the control itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DRALAVEX.SharedUI
{
    [TemplatePart(Name = "HeaderContentPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "ContentContentPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "FooterContentPresenter", Type = typeof(ContentPresenter))]
    public class DialogControl : Control
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            "Header", typeof(object), typeof(DialogControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Control has no Content property of its own, so one is registered here; the wrapper below
        /// reads and writes this field.
        /// </summary>
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            "Content", typeof(object), typeof(DialogControl), new UIPropertyMetadata(null));

        public static readonly DependencyProperty FooterProperty = DependencyProperty.Register(
            "Footer", typeof(object), typeof(DialogControl), new UIPropertyMetadata(null));

        static DialogControl()
        {
            // Without this override WPF looks up the style keyed by the base Control type, and the
            // template for this control would not be applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DialogControl), new FrameworkPropertyMetadata(typeof(DialogControl)));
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
        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// Get/sets the footer value
        /// </summary>
        public object Footer
        {
            get { return GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }
    }
}
