using System;
using System.ComponentModel;

namespace DRALAVEX.Localization
{
    /// <summary>
    /// A single entry in a localized string. Provides a
    /// the string (Value) and a language (Language) object.
    /// </summary>
    public interface ILocalizedStringEntry : INotifyPropertyChanged
    {
        /// <summary>
        /// The language for which the Value is
        /// </summary>
        String LanguageId { get; set; }
        /// <summary>
        /// The actual value for the language
        /// </summary>
        String Value { get; set; }
    }
}
