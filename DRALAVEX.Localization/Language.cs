/*
 * Keeps one shared registry of languages: RegisterLanguage builds a Language from an id and a
 * display name and adds it to the static Langauges list. Entries stay in the order they were
 * registered, and ids are not checked, so the same id registered twice gives two entries.
 */
using System.Collections.Generic;

namespace DRALAVEX.Localization
{
    public class Language
    {
        #region static
        /// <summary>
        /// Language list
        /// </summary>
        public static List<Language> Langauges { get; private set; }
        /// <summary>
        /// Create new language
        /// </summary>
        /// <param name="languageId">Language id</param>
        /// <param name="languageName">e.g. "English (US)"</param>
        public static void RegisterLanguage(string languageId, string languageName)
        {
            Language language = new Language(languageId, languageName);

            Langauges.Add(language);
        }
        #endregion
        #region constructor
        static Language()
        {
            // Runs once before any static member is used, so Langauges is never null when
            // RegisterLanguage adds to it.
            Langauges = new List<Language>();
        }
        #endregion

        #region properties
        /// <summary>
        /// Language id
        /// </summary>
        public string Id { get; private set; }
        /// <summary>
        /// Display name, such as "English (US)", as passed to RegisterLanguage.
        /// </summary>
        public string Name { get; private set; }
        #endregion

        #region constructors
        public Language(string id, string name)
        {
            Id = id;
            Name = name;
        }
        #endregion
    }
}
