/*
 * Holds a profile's display and behaviour settings and converts them to and from one '|'-separated
 * line, the first line of a profile file. Switches are kept as ints where 1 means on and anything
 * else off, and the view mode is a TimerElements bit set tested one flag at a time.
 */
using CymeRix.Classes.States;
using System;
using System.Drawing;

namespace CymeRix.Classes.ObjectWrapper
{
    internal class ControlItem
    {
        private int hideItem;
        private TimerElements viewMode;
        private int recordOnStop;
        private int startNextOnStop;
        
        private int fontSize;
        private Color textColor;

        private ControlItem(int hideItem, TimerElements viewMode, int recordOnStop, int startNextOnStop, int fontSize, Color textColor)
        {
            this.hideItem = hideItem;
            this.viewMode = viewMode;
            this.recordOnStop = recordOnStop;
            this.startNextOnStop = startNextOnStop;
            this.fontSize = fontSize;
            this.textColor = textColor;
        }

        internal static ControlItem Create(int hideItem, TimerElements viewMode, int recordOnStop, int startNextOnStop, int fontSize, Color textColor)
        {
            return new ControlItem(hideItem, viewMode, recordOnStop, startNextOnStop, fontSize, textColor);
        }

        /// <summary>
        /// Expects the field order DatabaseLine writes: hide, view mode, record, start-next, font
        /// size, then red, green, blue; fewer than eight parts throws, which ReadProfile turns into
        /// a failed read.
        /// </summary>
        internal static ControlItem FromDatabase(string databaseLine)
        {
            string[] parts = databaseLine.Split('|');

            return new ControlItem(Convert.ToInt32(parts[0]),
                (TimerElements)Convert.ToInt64(parts[1]),
                Convert.ToInt32(parts[2]),
                Convert.ToInt32(parts[3]),
                Convert.ToInt32(parts[4]),
                Color.FromArgb(
                    red: Convert.ToInt32(parts[5]),
                    green: Convert.ToInt32(parts[6]),
                    blue : Convert.ToInt32(parts[7])));
        }

        internal bool IsHidden => hideItem == 1;

        /// <summary>
        /// Each view test masks a single bit, so a stored view mode of 12 (HOURS and MINUTES) shows
        /// hours and minutes but not seconds or milliseconds.
        /// </summary>
        internal bool IsHour => (viewMode & TimerElements.HOURS) == TimerElements.HOURS;
        internal bool IsMinute => (viewMode & TimerElements.MINUTES) == TimerElements.MINUTES;
        internal bool IsSecond => (viewMode & TimerElements.SECONDS) == TimerElements.SECONDS;
        internal bool MillisecondsEnabled => (viewMode & TimerElements.MILLISECONDS) == TimerElements.MILLISECONDS;

        internal bool RecordOnStop => recordOnStop == 1;
        internal bool StartNextOnStop => startNextOnStop == 1;
        
        internal int FontSize => fontSize;
        internal Color TextColor => textColor;

        /// <summary>
        /// Alpha is not written; FromArgb with three components restores the color as fully opaque,
        /// so a color with transparency does not round-trip.
        /// </summary>
        internal string DatabaseLine()
        {
            return string.Join("|", new object[] 
                { 
                    hideItem, 
                    Convert.ToInt64(viewMode), 
                    recordOnStop,
                    startNextOnStop,
                    fontSize,
                    textColor.R,
                    textColor.G,
                    textColor.B
                });
        }
    }
}
