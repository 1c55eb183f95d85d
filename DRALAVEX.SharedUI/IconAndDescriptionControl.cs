/*
 * Defines a lookless control with three bindable, untyped slots: an image, a headline and a
 * description. Its look comes from a theme style keyed by this type. That style's template is
 * expected to hold the three named content presenters listed in the attributes. Each slot defaults
 * to null and has no change callback, so the control does no work when a value is set; all display
 * is left to the template.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DRALAVEX.SharedUI
{
    /// <summary>
    /// This form shows an icon, headline and a description
    /// </summary>
    [TemplatePart(Name = "DescriptionContentPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "HeadlineContentPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "ImageContentPresenter", Type = typeof(ContentPresenter))]
    public class IconAndDescriptionControl : Control
    {
        /// <summary>
        /// Typed object, so an image source, a ready-made element or any content the template's
        /// presenter can show may be assigned.
        /// </summary>
        public static readonly DependencyProperty ImageProperty
            = DependencyProperty.Register("Image", typeof(object), typeof(IconAndDescriptionControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Headline and description are object too, so plain text or richer elements both fit.
        /// </summary>
        public static readonly DependencyProperty HeadlineProperty = DependencyProperty.Register("Headline", typeof(object), typeof(IconAndDescriptionControl), new UIPropertyMetadata(null));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(object), typeof(IconAndDescriptionControl), new UIPropertyMetadata(null));

        static IconAndDescriptionControl()
        {
            // Makes WPF look up the style keyed by IconAndDescriptionControl instead of the base
            // Control style; without this the template here would not be applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IconAndDescriptionControl), new FrameworkPropertyMetadata(typeof(IconAndDescriptionControl)));
        }

        /// <summary>
        /// Get/sets the image to display
        /// </summary>
        public object Image
        {
            get { return GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// Get/sets the headline to display
        /// </summary>
        public object Headline
        {
            get { return GetValue(HeadlineProperty); }
            set { SetValue(HeadlineProperty, value); }
        }

        /// <summary>
        /// Get/sets the description to display
        /// </summary>
        public object Description
        {
            get { return GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

    }
}
