/*
 * Holds the service's per-user settings as typed properties over ApplicationSettingsBase's
 * string-keyed indexer. One synchronized instance is created when the class is first used and
 * handed out by Default, so every caller reads and writes the same values, and Save and Reload act
 * on that shared object. Each attribute gives the value returned until one has been saved. The
 * Function ints hold ids that each target turns into keys.
 */
namespace DRALAVEX.CameraInterfaceService.Properties
{
    /// <summary>
    /// The user-scoped settings, saved per user by ApplicationSettingsBase; GlobalSettings wraps
    /// them.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized marks the new instance so that each access through its indexer takes a
        /// lock. The static initializer runs once per AppDomain, so all callers share this object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Callers such as Properties.Settings.Default.Reload() in TargetTests reach the settings
        /// only through here. Reload rereads the saved values into this same object and drops any
        /// unsaved changes.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// UserScopedSetting keeps the value in the user's own config file. DefaultSettingValue is
        /// converted to the property type and returned until a value has been saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AutoHotkey")]
        public string TargetProgram
        {
            get
            {
                // The indexer looks the value up by name, so the key must match the property name
                // exactly or the lookup throws SettingsPropertyNotFoundException. The cast only
                // unboxes a value the base class has already converted.
                return ((string)(this["TargetProgram"]));
            }
            set
            {
                this["TargetProgram"] = value;
            }
        }

        /// <summary>
        /// Holds the int of the UnitConnection enum: the default 0 is AutoConnect and 1 is
        /// SerialPort.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UnitConnection
        {
            get
            {
                return ((int)(this["UnitConnection"]));
            }
            set
            {
                this["UnitConnection"] = value;
            }
        }

        /// <summary>
        /// The default text "False" is parsed to false, so test mode is off until it is set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TestModeEnabled
        {
            get
            {
                return ((bool)(this["TestModeEnabled"]));
            }
            set
            {
                this["TestModeEnabled"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AhkScriptPath
        {
            get
            {
                return ((string)(this["AhkScriptPath"]));
            }
            set
            {
                this["AhkScriptPath"] = value;
            }
        }

        /// <summary>
        /// Kept as free text, so a port that has since disappeared is still returned as it was
        /// saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ComPortName
        {
            get
            {
                return ((string)(this["ComPortName"]));
            }
            set
            {
                this["ComPortName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomWindowName
        {
            get
            {
                return ((string)(this["CustomWindowName"]));
            }
            set
            {
                this["CustomWindowName"] = value;
            }
        }

        /// <summary>
        /// Key strings use SendKeys notation, in which "&gt;&gt;" separates chords that
        /// NativeMethods.SendKeys sends one after the other. For example, "%1&gt;&gt;7" sends Alt+1
        /// and then 7.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomAKeys
        {
            get
            {
                return ((string)(this["CustomAKeys"]));
            }
            set
            {
                this["CustomAKeys"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomBKeys
        {
            get
            {
                return ((string)(this["CustomBKeys"]));
            }
            set
            {
                this["CustomBKeys"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomNorthKeys
        {
            get
            {
                return ((string)(this["CustomNorthKeys"]));
            }
            set
            {
                this["CustomNorthKeys"] = value;
            }
        }

        /// <summary>
        /// The three ints per target are ids, not keys, and the defaults 0, 1 and 2 give each
        /// button a different id. TargetTests shows Digora's ids: 0 sends "{SPACE}", 1 sends "s"
        /// and 2 sends "^(+(v))". So by default A sends a space, B sends "s" and North sends
        /// Ctrl+Shift+V.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DigoraAFunction
        {
            get
            {
                return ((int)(this["DigoraAFunction"]));
            }
            set
            {
                this["DigoraAFunction"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DigoraBFunction
        {
            get
            {
                return ((int)(this["DigoraBFunction"]));
            }
            set
            {
                this["DigoraBFunction"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DigoraNorthFunction
        {
            get
            {
                return ((int)(this["DigoraNorthFunction"]));
            }
            set
            {
                this["DigoraNorthFunction"] = value;
            }
        }

        /// <summary>
        /// Dbswin uses the same 0, 1, 2 defaults. In TargetTests, id 0 sends "%1&gt;&gt;1", id 3
        /// sends "%1&gt;&gt;7" and id 4 sends "%2&gt;&gt;1", so by default A sends Alt+1 followed
        /// by 1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DbswinAFunction
        {
            get
            {
                return ((int)(this["DbswinAFunction"]));
            }
            set
            {
                this["DbswinAFunction"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DbswinBFunction
        {
            get
            {
                return ((int)(this["DbswinBFunction"]));
            }
            set
            {
                this["DbswinBFunction"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DbswinNorthFunction
        {
            get
            {
                return ((int)(this["DbswinNorthFunction"]));
            }
            set
            {
                this["DbswinNorthFunction"] = value;
            }
        }

        /// <summary>
        /// This table differs from Dbswin's by adding Shift: id 1 sends "+%1&gt;&gt;+2", id 2 sends
        /// "+%1&gt;&gt;+6" and id 4 sends "+%2&gt;&gt;+1".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DbswinAzertyAFunction
        {
            get
            {
                return ((int)(this["DbswinAzertyAFunction"]));
            }
            set
            {
                this["DbswinAzertyAFunction"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DbswinAzertyBFunction
        {
            get
            {
                return ((int)(this["DbswinAzertyBFunction"]));
            }
            set
            {
                this["DbswinAzertyBFunction"] = value;
            }
        }

        /// <summary>
        /// An id that matches no function, such as -1, makes GetKeys return null, so nothing is
        /// sent.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DbswinAzertyNorthFunction
        {
            get
            {
                return ((int)(this["DbswinAzertyNorthFunction"]));
            }
            set
            {
                this["DbswinAzertyNorthFunction"] = value;
            }
        }
    }
}
