/*
 * Reports whether code is running inside a visual designer by reading the default value of the
 * designer-mode property's metadata for FrameworkElement, then caches it in a static for later
 * calls.
 */
using System.ComponentModel;
using System.Windows;

namespace DRALAVEX.SharedUI
{
    public class DesignTimeHelperMethods
    {
        private static bool? _isInDesignMode;

        public static bool IsInDesignModeStatic
        {
            get
            {
                // Null means not yet computed, so the metadata lookup runs only on first access.
                if (!_isInDesignMode.HasValue)
                {
                    var prop = DesignerProperties.IsInDesignModeProperty;
                    _isInDesignMode = (bool)DependencyPropertyDescriptor
                        .FromProperty(prop, typeof(FrameworkElement))
                        .Metadata.DefaultValue;
                }

                return _isInDesignMode.Value;
            }
        }
    }
}
