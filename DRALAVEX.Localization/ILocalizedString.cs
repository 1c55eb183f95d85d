using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DRALAVEX.Localization
{
    /// <summary>
    /// Defines a localized string. It consist of a list of
    /// strings for each registered language
    /// </summary>
    public interface ILocalizedString
        : IEnumerable<ILocalizedStringEntry>, INotifyCollectionChanged
    {
        /// <summary>
        /// Current language as set by the localization manager
        /// </summary>
        String Current { get; }

        /// <summary>
        /// Gets a specific string entry by language
        /// </summary>
        ILocalizedStringEntry Lookup(String languageId);
        /// <summary>
        /// Returns an already existing or creates a new one
        /// </summary>
        ILocalizedStringEntry GetOrCreateEntry(String languageId);
        /// <summary>
        /// Deletes entry from collection
        /// </summary>
        void DeleteEntry(String languageId);
    }
}
