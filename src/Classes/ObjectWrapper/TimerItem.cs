/*
 * Stores one timer's label, length and two on/off options, and turns them into and back from a
 * '|'-separated line in a profile file.
 */
using System;

namespace CymeRix.Classes.ObjectWrapper
{
    internal class TimerItem
    {
        /// <summary>
        /// The options are held as 1 or 0 so DatabaseString writes them as digits that FromDatabase
        /// reads back with Convert.ToInt32.
        /// </summary>
        private TimerItem(string label, TimeSpan tsValue, int stopOnZero, int carryOver)
        {
            this.label = label;
            this.tsValue = tsValue;
            this.stopOnZero = stopOnZero;
            this.carryOver = carryOver;
        }

        internal static TimerItem CreateTimer(string label, TimeSpan tsValue, bool stopOnZero, bool carryOver)
        {
            return new TimerItem(label, tsValue, stopOnZero ? 1 : 0, carryOver ? 1 : 0);
        }

        /// <summary>
        /// Splits on '|' and reads the three numbers from the end, so a label may itself contain
        /// '|'. The length is stored as ticks.
        /// </summary>
        internal static TimerItem FromDatabase(string dbLine)
        {
            string[] subElements = dbLine.Split('|');
            int last = subElements.Length - 1;

            // Example: "Break|Long|3000000000|1|0" splits into five parts, last is 4, the label
            // joins the first two as "Break|Long", 3000000000 ticks is 5 minutes, stop-on-zero is
            // on and carry-over off.
            return new TimerItem(string.Join("|", subElements, 0, last - 2), new TimeSpan(Convert.ToInt64(subElements[last - 2])), Convert.ToInt32(subElements[last - 1]), Convert.ToInt32(subElements[last]));
        }

        private string label;
        private TimeSpan tsValue;

        private int stopOnZero;
        private int carryOver;

        internal TimeSpan TimeSpanValue => tsValue;
        internal string TimerLabel => label;

        internal bool StopOnZero => stopOnZero == 1;
        internal bool CarryOver => carryOver == 1;

        internal string DatabaseString => string.Join("|", new object[] { label, tsValue.Ticks, stopOnZero, carryOver });
    }
}
