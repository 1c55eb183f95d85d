/*
 * Each test sets values through GlobalSettings and checks what a target does with them. The tests
 * cover the keys GetKeys returns for each button, nothing for an unknown id, and an exception when
 * the program is not running or the target has no keys to look up. They also check that settings
 * survive a Reload.
 */
using System;
using Xunit;

namespace DRALAVEX.CameraInterfaceService.Tests
{
    /// <summary>
    /// The targets read their bindings from GlobalSettings, which is shared, so these run in one
    /// class, one after the other.
    /// </summary>
    public class TargetTests
    {
        [Fact]
        public void EachPredefinedTargetSendsTheFunctionStoredForTheButton()
        {
            // Giving each button a distinct id makes a crossed-up lookup show: Digora's 2, 0 and 1
            // must come back as "^(+(v))", "{SPACE}" and "s".
            GlobalSettings.DigoraAFunction = 2;
            GlobalSettings.DigoraBFunction = 0;
            GlobalSettings.DigoraNorthFunction = 1;
            GlobalSettings.DbswinAFunction = 4;
            GlobalSettings.DbswinBFunction = 3;
            GlobalSettings.DbswinNorthFunction = 0;
            GlobalSettings.DbswinAzertyAFunction = 1;
            GlobalSettings.DbswinAzertyBFunction = 2;
            GlobalSettings.DbswinAzertyNorthFunction = 4;

            Assert.Equal("^(+(v))", DigoraTarget.Instance.GetKeys(Button.A));
            Assert.Equal("{SPACE}", DigoraTarget.Instance.GetKeys(Button.B));
            Assert.Equal("s", DigoraTarget.Instance.GetKeys(Button.North));
            // ">>" splits each of these into two chords that are sent in turn, and the Azerty
            // table adds Shift to each chord.
            Assert.Equal("%2>>1", DbswinTarget.Instance.GetKeys(Button.A));
            Assert.Equal("%1>>7", DbswinTarget.Instance.GetKeys(Button.B));
            Assert.Equal("%1>>1", DbswinTarget.Instance.GetKeys(Button.North));
            Assert.Equal("+%1>>+2", DbswinAzertyTarget.Instance.GetKeys(Button.A));
            Assert.Equal("+%1>>+6", DbswinAzertyTarget.Instance.GetKeys(Button.B));
            Assert.Equal("+%2>>+1", DbswinAzertyTarget.Instance.GetKeys(Button.North));
        }

        [Fact]
        public void AnIdThatMatchesNoFunctionSendsNothing()
        {
            GlobalSettings.DbswinBFunction = -1;

            // GetKeys returns null, and ExecuteFunction must return without throwing. So an
            // unmatched id has to stop before the program is looked up, unlike the Digora press
            // below, which throws.
            Assert.Null(DbswinTarget.Instance.GetKeys(Button.B));
            DbswinTarget.Instance.ExecuteFunction(Button.B);
        }

        [Fact]
        public void CustomTargetTakesItsWindowAndKeysFromTheSettings()
        {
            GlobalSettings.WindowName = "notepad";
            GlobalSettings.AKeys = "^s";
            GlobalSettings.BKeys = "{F5}";
            GlobalSettings.NorthKeys = "%{TAB}";

            Assert.Equal("notepad", CustomTarget.Instance.WindowName);
            Assert.Equal("^s", CustomTarget.Instance.GetKeys(Button.A));
            Assert.Equal("{F5}", CustomTarget.Instance.GetKeys(Button.B));
            Assert.Equal("%{TAB}", CustomTarget.Instance.GetKeys(Button.North));
        }

        [Fact]
        public void APressForAProgramThatIsNotRunningThrows()
        {
            GlobalSettings.DigoraAFunction = 0;

            // Id 0 maps to a function, so the press reaches the program lookup and throws
            // ProcessNotFoundException because the program is not running.
            Assert.Throws<ProcessNotFoundException>(() => DigoraTarget.Instance.ExecuteFunction(Button.A));
        }

        [Fact]
        public void AutoHotkeyTargetHasNoKeysToLookUp()
        {
            // GetKeys on this target throws NotSupportedException rather than returning null.
            Assert.Throws<NotSupportedException>(() => AutoHotkeyTarget.Instance.GetKeys(Button.A));
        }

        [Fact]
        public void ASettingIsSavedAndReadBack()
        {
            // A value no earlier run saved, set last, so only its own Save can bring it back.
            string port = "COM" + Guid.NewGuid().ToString("N");
            GlobalSettings.UnitConnection = UnitConnection.SerialPort;
            GlobalSettings.ComPort = port;

            // Reload drops the in-memory values and rereads the saved ones, so both asserts pass
            // only if the GlobalSettings setters saved.
            Properties.Settings.Default.Reload();

            Assert.Equal(UnitConnection.SerialPort, GlobalSettings.UnitConnection);
            Assert.Equal(port, GlobalSettings.ComPort);
        }
    }
}
