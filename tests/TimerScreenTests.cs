/*
 * Drives the timer screen as hosted in the launcher window through its real controls, by setting
 * fields, clicking buttons and invoking the launcher's key handler, then checks the screen label,
 * the floating overlay's string and the text in the overlay file. AppDataTest's constructor points
 * XDG_CONFIG_HOME at a fresh temporary folder before each test's launcher is built by start. Tests
 * that depend on a running timer poll with waitFor, which pumps the message loop so that updates
 * posted to the UI thread get processed. Dispose stops the engines' threads, then closes every
 * open form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CymeRix.Classes.Database;
using CymeRix.Classes.Operations;
using CymeRix.UserInterface.Components;
using CymeRix.UserInterface.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CymeRix.Tests
{
    /// <summary>
    /// Each test gets its own application-data folder, so no test touches a real user's files.
    /// </summary>
    public abstract class AppDataTest
    {
        protected AppDataTest()
        {
            // Base constructors run first, so the launcher built in the derived constructor
            // already sees this folder; the Guid keeps every test's folder distinct.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME",
                Path.Combine(Path.GetTempPath(), "timer-tests-" + Guid.NewGuid()));
        }
    }

    /// <summary>
    /// The timer screen as the main window hosts it, under Xvfb.
    /// </summary>
    public class TimerScreenTests : AppDataTest, IDisposable
    {
        private Launcher launcher;
        private C_TimerTest screen;
        /// <summary>
        /// Last value raised by the screen's UpdateTimerString event; null until it fires.
        /// </summary>
        private string overlayString;

        public TimerScreenTests()
        {
            start();
        }

        /// <summary>
        /// Also called after a restart within one test, replacing launcher and screen and
        /// subscribing to the new screen's event.
        /// </summary>
        private void start()
        {
            launcher = new Launcher();
            launcher.Show();
            // Single throws unless the launcher holds exactly one timer screen.
            screen = launcher.Controls.OfType<C_TimerTest>().Single();
            screen.UpdateTimerString += value => overlayString = value;
        }

        public void Dispose()
        {
            // The engines' threads are stopped before the windows go.
            var timers = (List<DeltaTimeEngine>)typeof(C_TimerTest)
                .GetField("timers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
            // The private timers list is reached by reflection; clearing IsRunning on each engine
            // lets its thread stop before its controls are disposed.
            timers.ForEach(timer => timer.IsRunning = false);
            Thread.Sleep(100);
            // Processes anything the threads posted to the UI thread before the forms close.
            Application.DoEvents();

            launcher.Close();
            // ToList takes a copy because closing a form changes Application.OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
        }

        private T find<T>(string name) where T : Control
        {
            // Searches all nested children; Single fails the test if the name is missing or
            // appears twice.
            return (T)screen.Controls.Find(name, true).Single();
        }

        private ListBox timerList => find<ListBox>("lst_Timers");
        private Label timeLabel => find<Label>("lbl_TimeString");
        private Button startButton => find<Button>("btn_Start");

        /// <summary>
        /// Both checkboxes are set on every call, so a value left by an earlier call never carries
        /// into the next timer.
        /// </summary>
        private void addTimer(string label, string length, bool stopOnZero = false, bool carryOver = false)
        {
            find<TextBox>("txt_TimerLabel").Text = label;
            find<TextBox>("tf_TimerLength").Text = length;
            find<CheckBox>("chk_StopOnZero").Checked = stopOnZero;
            find<CheckBox>("chk_CarryOver").Checked = carryOver;
            find<Button>("btn_AddTimer").PerformClick();
        }

        private void pressCtrlShift(Keys key)
        {
            // Calls the launcher's private key handler directly, so no real keystroke or window
            // focus is needed; the key arrives combined with Control and Shift.
            typeof(Launcher).GetMethod("Launcher_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(launcher, new object[] { launcher, new KeyEventArgs(Keys.Control | Keys.Shift | key) });
        }

        private static void waitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls for up to 5000 ms, pumping messages every 10 ms.
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The condition is checked again, so a timeout fails the test rather than hanging it.
            Assert.True(condition());
        }

        [Fact]
        public void SavedProfileGivesTheSameListAfterARestart()
        {
            addTimer("Intro", "00:05:00");
            addTimer("Talk", "00:20:00", stopOnZero: true);
            find<ComboBox>("cmb_Profiles").Text = "Evening";
            find<Button>("btn_SaveProfile").PerformClick();
            Assert.Contains("Evening", find<ComboBox>("cmb_Profiles").Items.Cast<string>());
            string[] listed = timerList.Items.Cast<string>().ToArray();

            // Only the launcher is closed; the constructor doesn't run again, so XDG_CONFIG_HOME
            // and the saved profile stay in place for the new launcher.
            launcher.Close();
            start();

            // The only saved profile is the first one, and the screen loads it on start.
            Assert.Equal("Evening", find<ComboBox>("cmb_Profiles").Text);
            Assert.Equal(listed, timerList.Items.Cast<string>());
        }

        [Fact]
        public void UnreadableProfileAndEmptyNameAreRefusedAndMissingProfileGivesDefaults()
        {
            ComboBox profiles = find<ComboBox>("cmb_Profiles");
            Label status = find<Label>("lbl_Status");
            addTimer("Intro", "00:05:00");
            timerList.SelectedIndex = 0;
            find<CheckBox>("chk_Hours").Checked = false;

            // Writes text that isn't a profile at the path LocalDB gives for this name.
            File.WriteAllText(LocalDB.TimerList("Broken"), "not a profile");
            profiles.Items.Add("Broken");
            profiles.SelectedItem = "Broken";
            Assert.Equal("Profile \"Broken\" could not be read.", status.Text);
            // The refused profile leaves the current list as it was.
            Assert.Single(timerList.Items);

            profiles.Text = "";
            find<Button>("btn_SaveProfile").PerformClick();
            Assert.Equal("A profile needs a name.", status.Text);

            // No file exists for this name, so selecting it resets the screen to defaults: empty
            // list, Start disabled, hours shown again and no status text.
            profiles.Items.Add("Missing");
            profiles.SelectedItem = "Missing";
            Assert.Empty(timerList.Items);
            Assert.False(startButton.Enabled);
            Assert.True(find<CheckBox>("chk_Hours").Checked);
            Assert.Equal("", status.Text);
        }

        [Fact]
        public void SettingsTakeEffectAtOnce()
        {
            // Single requires exactly one floating overlay to be open.
            FloatingTimer overlay = Application.OpenForms.OfType<FloatingTimer>().Single();

            find<NumericUpDown>("num_FontSize").Value = 40;
            Assert.Equal(40, overlay.Font.Size);

            find<CheckBox>("chk_Hours").Checked = false;
            // With hours off, a zero time is shown as minutes and seconds only.
            Assert.Equal("00:00", timeLabel.Text);
            Assert.Equal("00:00", overlayString);

            find<CheckBox>("chk_Hide").Checked = true;
            Assert.Equal("00:00", timeLabel.Text);
            // Hiding blanks the overlay and the file while the screen's own label keeps the time.
            Assert.Equal("", overlayString);
            Assert.Equal("", File.ReadAllText(LocalDB.TimerOBSfile));
        }

        [Fact]
        public void AddedTimerIsListedInWholeHoursAndTheFieldResets()
        {
            addTimer("Talk", "01:40:00");

            // A length of 01:40:00 is listed as 1H 40M 0S.
            Assert.Equal("Talk - 1H 40M 0S", timerList.Items[0]);
            Assert.Equal("00:00:00", find<TextBox>("tf_TimerLength").Text);
        }

        [Fact]
        public void SelectedTimerIsRunByThePanelsShortcuts()
        {
            addTimer("Talk", "00:10:00");
            // Start stays disabled until a timer is selected.
            Assert.False(startButton.Enabled);

            timerList.SelectedIndex = 0;
            Assert.True(startButton.Enabled);

            // Q starts the timer, F enables Unfreeze, U disables it, P returns the button to
            // Start, and Space shows the full length again.
            pressCtrlShift(Keys.Q);
            Assert.Equal("[Q] Pause", startButton.Text);
            pressCtrlShift(Keys.F);
            Assert.True(find<Button>("btn_Unfreeze").Enabled);
            pressCtrlShift(Keys.U);
            Assert.False(find<Button>("btn_Unfreeze").Enabled);
            pressCtrlShift(Keys.P);
            Assert.Equal("[Q] Start", startButton.Text);
            pressCtrlShift(Keys.Space);
            Assert.Equal("00:10:00", timeLabel.Text);
        }

        [Fact]
        public void RunningTimeReachesScreenOverlayAndFileWithItsMinusSign()
        {
            find<CheckBox>("chk_Milliseconds").Checked = true;
            addTimer("Short", "00:00:01");
            timerList.SelectedIndex = 0;
            pressCtrlShift(Keys.Q);

            // Without stop on zero, the one-second timer runs past zero; the wait ends at the
            // first negative value, which the regex expects to show zero whole seconds.
            waitFor(() => timeLabel.Text.StartsWith("-"));
            Assert.Matches(@"^-00:00:00\.\d{3}$", timeLabel.Text);
            Assert.Equal(timeLabel.Text, overlayString);
            Assert.Equal(timeLabel.Text, File.ReadAllText(LocalDB.TimerOBSfile));
        }

        [Fact]
        public void TimerStoppedAtZeroStartsTheNext()
        {
            find<CheckBox>("chk_StartNextOnStop").Checked = true;
            // The first timer stops at zero, and with start-next enabled the selection should move
            // on to the second.
            addTimer("First", "00:00:01", stopOnZero: true, carryOver: true);
            addTimer("Second", "00:10:00");
            timerList.SelectedIndex = 0;
            pressCtrlShift(Keys.Q);

            waitFor(() => timerList.SelectedIndex == 1);
            Assert.Equal("[Q] Pause", startButton.Text);
            // The second timer is running: its label drops from 00:10:00 to 00:09:59.
            waitFor(() => timeLabel.Text == "00:09:59");
        }

        [Fact]
        public void RecordOnStopShowsTheFinalValue()
        {
            find<CheckBox>("chk_RecordOnStop").Checked = true;
            find<CheckBox>("chk_Milliseconds").Checked = true;
            addTimer("Short", "00:00:01", stopOnZero: true);
            timerList.SelectedIndex = 0;
            pressCtrlShift(Keys.Q);

            // The button returning to Start shows that the timer stopped at zero.
            waitFor(() => startButton.Text == "[Q] Start");
            // The last tick before the stop was still above zero; the recorded value is not.
            Assert.StartsWith("-", timeLabel.Text);
            Assert.Equal(timeLabel.Text, File.ReadAllText(LocalDB.TimerOBSfile));
        }
    }
}
