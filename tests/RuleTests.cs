/*
 * Checks the timer engine's counting, freezing and gap-credited start, the TimeField key handling,
 * and the profile file format. Engine tests run real timers and sleep, so their assertions use
 * ranges or only the direction of change.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CymeRix.Classes.Database;
using CymeRix.Classes.ObjectWrapper;
using CymeRix.Classes.Operations;
using CymeRix.Classes.States;
using CymeRix.UserInterface.Elements;
using Xunit;

namespace CymeRix.Tests
{
    public class EngineTests
    {
        private static readonly TimeSpan tenMinutes = TimeSpan.FromMinutes(10);

        [Fact]
        public void ZeroLengthCountsUpAndALengthCountsDownAndResets()
        {
            // A zero length makes TimeRemaining grow from zero; a set length makes it shrink.
            DeltaTimeEngine up = DeltaTimeEngine.CreateTimer(TimeSpan.Zero, "up", false, false);
            DeltaTimeEngine down = DeltaTimeEngine.CreateTimer(tenMinutes, "down", false, false);
            up.Start();
            down.Start();
            Thread.Sleep(100);
            up.Pause();
            down.Pause();

            Assert.True(up.TimeRemaining > TimeSpan.Zero);
            Assert.True(down.TimeRemaining < tenMinutes);
            down.Reset();
            Assert.Equal(tenMinutes, down.TimeRemaining);
        }

        [Fact]
        public void FrozenTimerKeepsCountingWithoutRaisingTicks()
        {
            DeltaTimeEngine timer = DeltaTimeEngine.CreateTimer(tenMinutes, "frozen", false, false);
            int ticks = 0;
            // Counts every tick so the frozen window can show none arrive.
            timer.RemainingTimeUpdated += (engine, value) => ticks++;
            timer.Start();
            timer.Freeze();
            TimeSpan frozenAt = timer.FrozenValue;
            // A tick that was under way when the timer froze may still land.
            Thread.Sleep(60);
            ticks = 0;
            // Only ticks raised in this window count, after ticks was set back to zero.
            Thread.Sleep(200);

            Assert.True(timer.IsFrozen);
            Assert.Equal(0, ticks);
            Assert.Equal(frozenAt, timer.FrozenValue);

            timer.Unfreeze();
            Thread.Sleep(200);
            timer.Pause();
            Assert.True(ticks > 0);
            // The time still ran while frozen, so after unfreezing the value is below the frozen
            // one.
            Assert.True(timer.TimeRemaining < frozenAt);
        }

        [Fact]
        public void StartAfterAGapCreditsTheGapAndTakesOffOnlyAnOverrun()
        {
            DeltaTimeEngine overrun = DeltaTimeEngine.CreateTimer(tenMinutes, "overrun", false, false);
            DeltaTimeEngine ahead = DeltaTimeEngine.CreateTimer(tenMinutes, "ahead", false, false);
            // Ten minutes less a two-minute gap leaves 8:00; a -30 s offset takes that to 7:30,
            // while +30 s is ignored and leaves 8:00. The ranges allow for the moment before
            // Pause.
            overrun.Start(DateTime.Now - TimeSpan.FromMinutes(2), TimeSpan.FromSeconds(-30));
            ahead.Start(DateTime.Now - TimeSpan.FromMinutes(2), TimeSpan.FromSeconds(30));
            overrun.Pause();
            ahead.Pause();

            Assert.InRange(overrun.TimeRemaining, new TimeSpan(0, 7, 29), new TimeSpan(0, 7, 30));
            Assert.InRange(ahead.TimeRemaining, new TimeSpan(0, 7, 59), new TimeSpan(0, 8, 0));
        }
    }

    public class TimeFieldTests
    {
        private static void press(TimeField field, params Keys[] keys)
        {
            // The private key handler is called by reflection, since no window is there to send
            // keys to.
            MethodInfo keyDown = typeof(TimeField).GetMethod("TimeField_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (Keys key in keys)
            {
                keyDown.Invoke(field, new object[] { field, new KeyEventArgs(key) });
            }
        }

        [Fact]
        public void DigitsOverwriteStepOverColonsAndCapMinutesAndSecondsAt59()
        {
            TimeField field = new TimeField();
            // NumPad digits count as digits; minutes typed 7 then 5 must end as 55, and seconds
            // typed 9 then 9 as 59.
            press(field, Keys.D9, Keys.NumPad9, Keys.D7, Keys.D5, Keys.D9, Keys.D9);

            Assert.Equal("99:55:59", field.Text);
            Assert.Equal(new TimeSpan(99, 55, 59), field.TimerValue);
        }

        [Fact]
        public void BackspaceAndDeleteZeroADigitAcrossAColon()
        {
            TimeField field = new TimeField();
            field.Text = "12:34:56";
            field.SelectionStart = 3;
            // Backspace just after the first colon zeroes the digit before it, index 1, and moves
            // the caret there.
            press(field, Keys.Back);
            Assert.Equal("10:34:56", field.Text);
            Assert.Equal(1, field.SelectionStart);

            field.SelectionStart = 5;
            // Delete at index 5, on the second colon, zeroes the digit after it, index 6.
            press(field, Keys.Delete);
            Assert.Equal("10:34:06", field.Text);
        }
    }

    public class ProfileFileTests : AppDataTest
    {
        [Fact]
        public void ProfileRoundTripsAndAnEmptyFileIsReadableButABrokenOneIsNot()
        {
            ControlItem settings = ControlItem.Create(1, TimerElements.HOURS | TimerElements.MILLISECONDS, 1, 0, 40,
                Color.FromArgb(10, 20, 30));
            // 1 h 40 min is 6000 s, or 60000000000 ticks, which is the second field of the
            // expected line; the stop-on-zero and carry-over flags follow as 1 and 0.
            LocalDB.SaveProfile("Round", settings, new[] { TimerItem.CreateTimer("Talk", new TimeSpan(1, 40, 0), true, false) });

            var (readSettings, timers, readable) = LocalDB.ReadProfile("Round");
            Assert.True(readable);
            Assert.Equal(settings.DatabaseLine(), readSettings.DatabaseLine());
            Assert.Equal("Talk|60000000000|1|0", timers.Single().DatabaseString);
            Assert.Equal(new[] { "Round" }, LocalDB.Profiles);

            // An empty file reads as readable with null settings and timers, a two-field line does
            // not, and neither does a missing profile.
            File.WriteAllText(LocalDB.TimerList("Empty"), "");
            var (emptySettings, emptyTimers, emptyReadable) = LocalDB.ReadProfile("Empty");
            Assert.True(emptyReadable && emptySettings == null && emptyTimers == null);
            File.WriteAllText(LocalDB.TimerList("Broken"), "1|2");
            Assert.False(LocalDB.ReadProfile("Broken").Item3);
            Assert.False(LocalDB.ReadProfile("Missing").Item3);
        }
    }
}
