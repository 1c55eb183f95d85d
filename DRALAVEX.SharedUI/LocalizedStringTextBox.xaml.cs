/*
 * Edits an ILocalizedString as one value per language: the constructor builds a
 * LocalizedStringEntryProxy for each language in Language.Langauges and lists them in comboBox.
 * Each proxy reads and writes through GetString and SetString, so it holds no copy of the text.
 * The control subscribes to the bound string's collection and to each entry's PropertyChanged. An
 * entry edit refreshes only its proxy, while replacing the string, loading or a collection change
 * refreshes every proxy. Loaded and Unloaded attach and detach these handlers without changing
 * String.
 */
namespace DRALAVEX.SharedUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using DRALAVEX.Localization;

    public partial class LocalizedStringTextBox : UserControl
    {
        /// <summary>
        /// Registers String with a null default; every change, including to or from null, goes
        /// through StringChanged so the subscriptions follow the bound object.
        /// </summary>
        public static readonly DependencyProperty StringProperty = DependencyProperty.Register("String", typeof(ILocalizedString), typeof(LocalizedStringTextBox),
                new UIPropertyMetadata(null, new PropertyChangedCallback(StringChanged)));

        /// <summary>
        /// Delegates set once in the constructor and reused for every += and -=, both on the
        /// string's collection and on each of its entries.
        /// </summary>
        private System.Collections.Specialized.NotifyCollectionChangedEventHandler stringCollectionChangedHandler;
        private PropertyChangedEventHandler stringEntryPropertyChangedHandler;
        /// <summary>
        /// One proxy per language id, filled in the constructor and not changed afterwards; null in
        /// design mode.
        /// </summary>
        private Dictionary<string, LocalizedStringEntryProxy> entriesMap;

        public ILocalizedString String
        {
            get
            {
                return (ILocalizedString)this.GetValue(StringProperty);
            }
            set
            {
                this.SetValue(StringProperty, value);
            }
        }

        /// <summary>
        /// Static callback required by the dependency property; it casts with as, so any value that
        /// is not an ILocalizedString reaches the instance as null.
        /// </summary>
        public static void StringChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var textBox = (LocalizedStringTextBox)obj;
            textBox.OnStringChanged(e.OldValue as ILocalizedString, e.NewValue as ILocalizedString);
        }

        /// <summary>
        /// Detaches from the old string and its entries before attaching to the new one, so proxies
        /// react only to the currently bound string, then lets the proxies show its values.
        /// </summary>
        protected void OnStringChanged(ILocalizedString oldValue, ILocalizedString newValue)
        {
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= stringCollectionChangedHandler;
                foreach (var entry in oldValue)
                {
                    entry.PropertyChanged -= stringEntryPropertyChangedHandler;
                }
            }
            if (newValue != null)
            {
                newValue.CollectionChanged += stringCollectionChangedHandler;
                foreach (var entry in newValue)
                {
                    entry.PropertyChanged += stringEntryPropertyChangedHandler;
                }
            }
            // entriesMap is null in design mode, so there are no proxies to refresh.
            if (this.entriesMap != null)
            {
                this.RaiseValuesChanged();
            }
        }

        /// <summary>
        /// Lets every proxy read its value again from the bound string.
        /// </summary>
        private void RaiseValuesChanged()
        {
            foreach (var proxy in this.entriesMap.Values)
            {
                proxy.RaiseValueChanged();
            }
        }

        /// <summary>
        /// Keeps the per-entry subscriptions in step as entries are added to or removed from the
        /// bound string, and lets the proxies show the entries that remain.
        /// </summary>
        private void OnStringCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var itemObject in e.OldItems)
                {
                    var item = (ILocalizedStringEntry)itemObject;
                    item.PropertyChanged -= stringEntryPropertyChangedHandler;
                }
            }
            if (e.NewItems != null)
            {
                foreach (var itemObject in e.NewItems)
                {
                    var item = (ILocalizedStringEntry)itemObject;
                    item.PropertyChanged += stringEntryPropertyChangedHandler;
                }
            }
            // All proxies are refreshed, not only those of the changed items, because an added or
            // removed entry changes what GetString returns for its language.
            this.RaiseValuesChanged();
        }

        private void OnStringEntryPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var entry = (ILocalizedStringEntry)sender;
            // Only Value changes matter; other property names are ignored.
            if (e.PropertyName == "Value")
            {
                // The entry's language id must be one of Language.Langauges; if it is not, the
                // assert reports it and the indexer below throws KeyNotFoundException.
                Trace.Assert(entriesMap.ContainsKey(entry.LanguageId), string.Format("Cannot find entry for language id {0}", entry.LanguageId));
                entriesMap[entry.LanguageId].RaiseValueChanged();
            }
        }

        public LocalizedStringTextBox()
        {
            this.InitializeComponent();

            // In design mode no proxies or handlers are created, so the handler fields stay null
            // and OnStringChanged skips the refresh.
            if (!DesignTimeHelperMethods.IsInDesignModeStatic)
            {
                this.entriesMap = new Dictionary<string, LocalizedStringEntryProxy>();
                foreach (var language in DRALAVEX.Localization.Language.Langauges)
                {
                    var entry = new LocalizedStringEntryProxy(this, language.Id);
                    this.entriesMap.Add(language.Id, entry);
                }
                // Each item in the combo box is a proxy whose Value reads and writes the bound
                // string.
                comboBox.ItemsSource = entriesMap.Values;

                this.stringCollectionChangedHandler = OnStringCollectionChanged;
                this.stringEntryPropertyChangedHandler = OnStringEntryPropertyChanged;
                this.Loaded += new RoutedEventHandler(LocalizedStringTextBox_Loaded);
                this.Unloaded += new RoutedEventHandler(LocalizedStringTextBox_Unloaded);
            }
        }

        /// <summary>
        /// A null value deletes the entry for the language; any other value creates the entry if
        /// needed and sets it. A String must already be bound.
        /// </summary>
        internal void SetString(string languageId, string value)
        {
            Trace.Assert(this.String != null);
            if (value == null)
            {
                this.String.DeleteEntry(languageId);
            }
            else
            {
                var entry = this.String.GetOrCreateEntry(languageId);
                entry.Value = value;
            }
        }

        /// <summary>
        /// Returns null when no string is bound or it has no entry for the language, so a deleted
        /// entry reads back as null.
        /// </summary>
        internal string GetString(string languageId)
        {
            if (this.String == null)
                return null;

            var entry = this.String.Lookup(languageId);
            return (entry != null) ? entry.Value : null;
        }

        /// <summary>
        /// Attaches again to the string after an unload and shows its values; the handlers are
        /// removed first, so they are never attached twice.
        /// </summary>
        private void LocalizedStringTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            this.OnStringChanged(this.String, this.String);
        }

        private void LocalizedStringTextBox_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches the handlers from the string but leaves String, and a binding on it, as
            // they are.
            this.OnStringChanged(this.String, null);
        }

        /// <summary>
        /// Item for one language; it stores no text and asks the parent on each read and write, so
        /// after RaiseValueChanged a binding sees the current value.
        /// </summary>
        public class LocalizedStringEntryProxy : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            private LocalizedStringTextBox parent;

            public string LanguageId { get; private set; }

            public string Value
            {
                get
                {
                    return this.parent.GetString(this.LanguageId);
                }
                set
                {
                    this.parent.SetString(this.LanguageId, value);
                }
            }

            public LocalizedStringEntryProxy(LocalizedStringTextBox parent, string languageId)
            {
                this.parent = parent;
                this.LanguageId = languageId;
            }

            /// <summary>
            /// Called by the parent whenever the bound string or one of its entries may have
            /// changed; raises PropertyChanged for Value.
            /// </summary>
            public void RaiseValueChanged()
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Value"));
            }
        }
    }
}
