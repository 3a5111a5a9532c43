/*
 * Loads the profile picked in the combo box into the settings controls and the timer list,
 * rebuilds the shared ControlItem whenever a setting changes, and saves both back under the typed
 * name. The timers list and lst_Timers are kept in step, index for index, and the selected entry
 * becomes currentTimer, which the time-control panel's events drive through runTimerAction. Engine
 * events come back through onUIThread, and only the current timer's values reach showTime.
 * showTime formats them by controlItem and sends the string to the label, the UpdateTimerString
 * event and LocalDB. A stop can record the timer and start the next one in the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CymeRix.Classes.Database;
using CymeRix.Classes.ObjectWrapper;
using CymeRix.Classes.Operations;
using CymeRix.Classes.States;

namespace CymeRix.UserInterface.Components
{
    /// <summary>
    /// The timer screen: profiles, their settings and timers, and the panel that runs the
    /// selected timer. The time string goes to the screen, the overlay and the overlay file.
    /// </summary>
    internal partial class C_TimerTest : UserControl
    {
        internal event Action<string> UpdateTimerString;
        internal event Action<int> UpdateFontSize;
        internal event Action<Color> UpdateTimerTextColor;

        /// <summary>
        /// Arguments follow the order settings_Changed uses: shown, hours, minutes and seconds, no
        /// record on stop, no start next, 72 point, black.
        /// </summary>
        private static readonly ControlItem defaultSettings = ControlItem.Create(0,
            TimerElements.HOURS | TimerElements.MINUTES | TimerElements.SECONDS, 0, 0, 72, Color.Black);

        /// <summary>
        /// Replaced as a whole on every settings change; showTime and timer_Stopped read whichever
        /// instance is current when they run.
        /// </summary>
        private ControlItem controlItem = defaultSettings;
        private readonly List<DeltaTimeEngine> timers = new List<DeltaTimeEngine>();
        private DeltaTimeEngine currentTimer;
        /// <summary>
        /// The last value shown, kept so RequestTime can redraw it when only the settings have
        /// changed.
        /// </summary>
        private TimeSpan timeValue;

        internal C_TimerTest()
        {
            InitializeComponent();

            // Each lambda reads currentTimer when the event is raised, so it acts on whichever
            // timer is selected then; updateControls sets IsEnabled false on the panel while none
            // is.
            tc_TimeControls.Start += () => runTimerAction(currentTimer.Start);
            tc_TimeControls.Pause += () => runTimerAction(currentTimer.Pause);
            tc_TimeControls.Record += () => runTimerAction(currentTimer.Record);
            tc_TimeControls.Stop += () => runTimerAction(currentTimer.Suspend);
            tc_TimeControls.Freeze += () => runTimerAction(currentTimer.Freeze);
            tc_TimeControls.UpdateFrozen += () => runTimerAction(currentTimer.UpdateFrozen);
            tc_TimeControls.Unfreeze += () => runTimerAction(currentTimer.Unfreeze);
            tc_TimeControls.ResetTimer += () => runTimerAction(currentTimer.Reset);

            // Selecting the first profile loads it.
            cmb_Profiles.Items.AddRange(LocalDB.Profiles);
            cmb_Profiles.SelectedIndex = 0;
        }

        #region Requests

        internal void RequestTime()
        {
            showTime(timeValue);
        }

        internal void RequestUpdatedFont()
        {
            // Raises the font size held in controlItem, not the spin box's value.
            UpdateFontSize?.Invoke(controlItem.FontSize);
        }

        /// <summary>
        /// Raises every value that the profile settings decide. The time string comes last so the
        /// overlay measures it with the new font.
        /// </summary>
        internal void RequestProfileUpdates()
        {
            UpdateTimerTextColor?.Invoke(controlItem.TextColor);
            RequestUpdatedFont();
            RequestTime();
        }

        internal void ForwardKeyDown(KeyEventArgs e)
        {
            tc_TimeControls.ForwardKeyDown(e);
        }

        #endregion Requests

        #region Profiles

        private void cmb_Profiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the box's text clears the selection too, and that loads nothing.
            string name = cmb_Profiles.SelectedItem as string;
            if (name == null)
            {
                return;
            }

            // settings and timerItems may come back null for a readable file, as with an empty
            // one, hence the fallbacks below.
            var (settings, timerItems, readable) = LocalDB.ReadProfile(name);

            // ReadProfile also reports a missing file as unreadable, and that one gets defaults.
            if (!readable && LocalDB.IfProfileExisting(name))
            {
                lbl_Status.Text = $"Profile \"{name}\" could not be read.";
                return;
            }

            showSettings(settings ?? defaultSettings);

            // Both collections are cleared together so that list index i keeps matching timers[i].
            timers.Clear();
            lst_Timers.Items.Clear();
            foreach (TimerItem item in timerItems ?? new TimerItem[0])
            {
                addTimer(DeltaTimeEngine.CreateTimer(item.TimeSpanValue, item.TimerLabel, item.StopOnZero, item.CarryOver));
            }
            // Clearing the list does not always raise the selection change, so no timer stays current.
            lst_Timers_SelectedIndexChanged(this, EventArgs.Empty);
            lbl_Status.Text = "";
        }

        private void btn_SaveProfile_Click(object sender, EventArgs e)
        {
            string name = cmb_Profiles.Text;
            if (string.IsNullOrWhiteSpace(name))
            {
                lbl_Status.Text = "A profile needs a name.";
                return;
            }

            LocalDB.SaveProfile(name, controlItem, timers.Select(t => t.TimerItemValue).ToArray());

            if (!cmb_Profiles.Items.Contains(name))
            {
                cmb_Profiles.Items.Add(name);
            }
            lbl_Status.Text = "";
        }

        #endregion Profiles

        #region Settings

        private void showSettings(ControlItem item)
        {
            chk_Hide.Checked = item.IsHidden;
            chk_Hours.Checked = item.IsHour;
            chk_Minutes.Checked = item.IsMinute;
            chk_Seconds.Checked = item.IsSecond;
            chk_Milliseconds.Checked = item.MillisecondsEnabled;
            chk_RecordOnStop.Checked = item.RecordOnStop;
            chk_StartNextOnStop.Checked = item.StartNextOnStop;
            num_FontSize.Value = item.FontSize;
            cd_TextColor.Color = item.TextColor;

            // Setting a check box raises CheckedChanged only when its value changes, and setting
            // the colour dialog raises nothing, so this final call makes sure controlItem matches
            // every control.
            settings_Changed(this, EventArgs.Empty);
        }

        private void settings_Changed(object sender, EventArgs e)
        {
            // Each checked box adds its flag; with none checked the result is NONE.
            TimerElements viewMode = (chk_Hours.Checked ? TimerElements.HOURS : TimerElements.NONE)
                | (chk_Minutes.Checked ? TimerElements.MINUTES : TimerElements.NONE)
                | (chk_Seconds.Checked ? TimerElements.SECONDS : TimerElements.NONE)
                | (chk_Milliseconds.Checked ? TimerElements.MILLISECONDS : TimerElements.NONE);

            controlItem = ControlItem.Create(chk_Hide.Checked ? 1 : 0, viewMode,
                chk_RecordOnStop.Checked ? 1 : 0, chk_StartNextOnStop.Checked ? 1 : 0,
                Convert.ToInt32(num_FontSize.Value), cd_TextColor.Color);

            RequestProfileUpdates();
        }

        private void btn_TextColor_Click(object sender, EventArgs e)
        {
            if (cd_TextColor.ShowDialog() == DialogResult.OK)
            {
                settings_Changed(sender, e);
            }
        }

        #endregion Settings

        #region Timers

        private void btn_AddTimer_Click(object sender, EventArgs e)
        {
            addTimer(DeltaTimeEngine.CreateTimer(tf_TimerLength.TimerValue, txt_TimerLabel.Text,
                chk_StopOnZero.Checked, chk_CarryOver.Checked));
            // The timer has already taken the field's value, so clearing it only readies the field
            // for the next entry.
            tf_TimerLength.Reset();
        }

        private void addTimer(DeltaTimeEngine timer)
        {
            timer.TimerStarted += timer_Updated;
            timer.TimerPaused += timer_Updated;
            timer.RemainingTimeUpdated += timer_Updated;
            timer.CurrentTimeRequested += timer_Updated;
            timer.TimerStopped += timer_Stopped;

            timers.Add(timer);
            // The list text is built once here from the label and time string the engine holds at
            // this moment.
            lst_Timers.Items.Add($"{timer.TimerLabel} - {timer.TimerString}");
        }

        #endregion Timers

        #region Running

        private void lst_Timers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on timers and lst_Timers sharing indices; -1 means no selection.
            currentTimer = lst_Timers.SelectedIndex < 0 ? null : timers[lst_Timers.SelectedIndex];
            // Record raises the selected timer's value, so the screen shows it at once.
            currentTimer?.Record();
            updateControls();
        }

        private void runTimerAction(Action action)
        {
            // The panel's state is refreshed after every action, since an action can start, stop
            // or freeze the timer.
            action();
            updateControls();
        }

        private void updateControls()
        {
            tc_TimeControls.IsEnabled = currentTimer != null;
            tc_TimeControls.IsRunning = currentTimer != null && currentTimer.IsRunning;
            tc_TimeControls.IsFrozen = currentTimer != null && currentTimer.IsFrozen;
            tc_TimeControls.UpdateInteractables();
        }

        /// <summary>
        /// The engine raises its ticks on its own thread; the screen is only touched on the UI
        /// thread.
        /// </summary>
        private void onUIThread(Action action)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the action without waiting, so it may run after the selection
                // has moved on.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void timer_Updated(DeltaTimeEngine timer, TimeSpan value)
        {
            onUIThread(() =>
            {
                // The check runs inside the queued action, so a tick from a timer that is no
                // longer selected is dropped.
                if (timer == currentTimer)
                {
                    showTime(value);
                    updateControls();
                }
            });
        }

        private void timer_Stopped(DeltaTimeEngine timer, TimeSpan value)
        {
            onUIThread(() =>
            {
                if (timer != currentTimer)
                {
                    return;
                }

                if (controlItem.RecordOnStop)
                {
                    // Done while the stopped timer is still current, before the selection moves.
                    timer.Record();
                }

                // The next timer is credited the time since the stop, and with carry-over the
                // stopped timer's overrun is taken off it.
                int next = timers.IndexOf(timer) + 1;
                // The last timer in the list starts nothing.
                if (controlItem.StartNextOnStop && next < timers.Count)
                {
                    // Setting the index raises lst_Timers_SelectedIndexChanged, which makes the
                    // next timer current, so the next line starts that timer and not the stopped
                    // one.
                    lst_Timers.SelectedIndex = next;
                    currentTimer.Start(timer.LastUpdateTime, timer.CarryOverNext ? timer.TimeRemaining : TimeSpan.Zero);
                }
                updateControls();
            });
        }

        #endregion Running

        #region Time String

        /// <summary>
        /// Shows the value in the profile's view elements, e.g. "01:30:05" or "-00:00:02.250".
        /// While hidden, the overlay and the overlay file get an empty string.
        /// </summary>
        private void showTime(TimeSpan value)
        {
            timeValue = value;

            List<string> parts = new List<string>();
            if (controlItem.IsHour)
            {
                // TotalHours is used so days fold into the hours, e.g. 26 h 3 min 4 s gives
                // "26:03:04"; the cast truncates toward zero.
                parts.Add(((int)Math.Abs(value.TotalHours)).ToString("00"));
            }
            if (controlItem.IsMinute)
            {
                // Minutes and Seconds carry the sign of a negative span, e.g. -1 min 30 s gives -1
                // and -30, so Abs is taken and the sign is added once in front.
                parts.Add(Math.Abs(value.Minutes).ToString("00"));
            }
            if (controlItem.IsSecond)
            {
                parts.Add(Math.Abs(value.Seconds).ToString("00"));
            }

            // With no element checked the string is only the sign, or empty.
            string timeString = (value < TimeSpan.Zero ? "-" : "") + string.Join(":", parts);
            if (controlItem.MillisecondsEnabled)
            {
                timeString += "." + Math.Abs(value.Milliseconds).ToString("000");
            }

            lbl_TimeString.Text = timeString;

            string shownString = controlItem.IsHidden ? "" : timeString;
            UpdateTimerString?.Invoke(shownString);
            // Gets the same string as the event, so it is empty while hidden.
            LocalDB.UpdateOBSreflectiontimer(shownString);
        }

        #endregion Time String
    }
}
