/*
 * Exposes persisted application settings as static properties that read from and write through to
 * the generated Properties.Settings.Default store. Each getter returns whatever the store
 * currently holds, with no validation or defaulting here. Each setter assigns the value and then
 * calls Save, so every single change is written at once, and setting several properties in a row
 * costs one save per property. Regions group control/UI options, custom key strings and
 * per-software integer function codes.
 */
namespace DRALAVEX.CameraInterfaceService
{
    /// <summary>
    /// Holds no fields of its own, so all state lives in the settings store shared by every caller
    /// in the process.
    /// </summary>
    public static class GlobalSettings
    {
        #region Control / UI
        public static string TargetProgram
        {
            get => Properties.Settings.Default.TargetProgram;

            set
            {
                Properties.Settings.Default.TargetProgram = value;
                // Save runs after the assignment so the new value is the one persisted; swapping
                // the two lines would write the previous value.
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The enum is kept as an int in the store; the getter casts without checking, so a stored
        /// number with no matching member comes back as an undefined enum value rather than
        /// throwing.
        /// </summary>
        public static UnitConnection UnitConnection
        {
            get => (UnitConnection)Properties.Settings.Default.UnitConnection;

            set
            {
                // Stores the enum's underlying number, e.g. a member whose value is 2 is saved as
                // 2 and read back through the cast above.
                Properties.Settings.Default.UnitConnection = (int)value;
                Properties.Settings.Default.Save();
            }
        }

        public static bool TestModeEnabled
        {
            get => Properties.Settings.Default.TestModeEnabled;
            set
            {
                Properties.Settings.Default.TestModeEnabled = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The property name differs from its settings key AhkScriptPath, so a rename of either
        /// side must be matched on the other.
        /// </summary>
        public static string AutoHotKeyScriptPath
        {
            get => Properties.Settings.Default.AhkScriptPath;

            set
            {
                Properties.Settings.Default.AhkScriptPath = value;
                Properties.Settings.Default.Save();
            }
        }
        #endregion

        #region Custom Keys
        /// <summary>
        /// Same assign-then-save pattern written on one line; the backing key is ComPortName, not
        /// ComPort.
        /// </summary>
        public static string ComPort
        {
            get => Properties.Settings.Default.ComPortName;

            set { Properties.Settings.Default.ComPortName = value; Properties.Settings.Default.Save(); }
        }

        public static string WindowName
        {
            get => Properties.Settings.Default.CustomWindowName;

            set
            {
                Properties.Settings.Default.CustomWindowName = value;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The key string is stored and returned unchanged; no parsing or format check happens in
        /// this class.
        /// </summary>
        public static string AKeys
        {
            get => Properties.Settings.Default.CustomAKeys;
            set
            {
                Properties.Settings.Default.CustomAKeys = value;
                Properties.Settings.Default.Save();
            }
        }

        public static string BKeys
        {
            get => Properties.Settings.Default.CustomBKeys;
            set
            {
                Properties.Settings.Default.CustomBKeys = value;
                Properties.Settings.Default.Save();
            }
        }

        public static string NorthKeys
        {
            get => Properties.Settings.Default.CustomNorthKeys;
            set
            {
                Properties.Settings.Default.CustomNorthKeys = value;
                Properties.Settings.Default.Save();
            }
        }
        #endregion

        #region DigoraCommonSoftware
        /// <summary>
        /// Function codes are plain ints with no range check, so any integer, including negatives,
        /// is saved as given.
        /// </summary>
        public static int DigoraAFunction
        {
            get => Properties.Settings.Default.DigoraAFunction;

            set
            {
                Properties.Settings.Default.DigoraAFunction = value;
                Properties.Settings.Default.Save();
            }
        }

        public static int DigoraBFunction
        {
            get => Properties.Settings.Default.DigoraBFunction;

            set
            {
                Properties.Settings.Default.DigoraBFunction = value;
                Properties.Settings.Default.Save();
            }
        }

        public static int DigoraNorthFunction
        {
            get => Properties.Settings.Default.DigoraNorthFunction;

            set
            {
                Properties.Settings.Default.DigoraNorthFunction = value;
                Properties.Settings.Default.Save();
            }
        }
        #endregion

        #region DbswinCommonSoftware(Qwerty)
        /// <summary>
        /// The Qwerty group keeps its own three keys, separate from the AZERTY group below.
        /// </summary>
        public static int DbswinAFunction
        {
            get => Properties.Settings.Default.DbswinAFunction;

            set
            {
                Properties.Settings.Default.DbswinAFunction = value;
                Properties.Settings.Default.Save();
            }
        }

        public static int DbswinBFunction
        {
            get => Properties.Settings.Default.DbswinBFunction;

            set
            {
                Properties.Settings.Default.DbswinBFunction = value;
                Properties.Settings.Default.Save();
            }
        }

        public static int DbswinNorthFunction
        {
            get => Properties.Settings.Default.DbswinNorthFunction;

            set
            {
                Properties.Settings.Default.DbswinNorthFunction = value;
                Properties.Settings.Default.Save();
            }
        }
        #endregion

        #region DbswinCommonSoftware(AZERTY)
        /// <summary>
        /// Changing an AZERTY value leaves the matching Qwerty value untouched, since each uses a
        /// distinct settings key.
        /// </summary>
        public static int DbswinAzertyAFunction
        {
            get => Properties.Settings.Default.DbswinAzertyAFunction;

            set
            {
                Properties.Settings.Default.DbswinAzertyAFunction = value;
                Properties.Settings.Default.Save();
            }
        }

        public static int DbswinAzertyBFunction
        {
            get => Properties.Settings.Default.DbswinAzertyBFunction;

            set
            {
                Properties.Settings.Default.DbswinAzertyBFunction = value;
                Properties.Settings.Default.Save();
            }
        }

        public static int DbswinAzertyNorthFunction
        {
            get => Properties.Settings.Default.DbswinAzertyNorthFunction;

            set
            {
                Properties.Settings.Default.DbswinAzertyNorthFunction = value;
                Properties.Settings.Default.Save();
            }
        }
        #endregion
    }
}
