/*
 * Bit flags choosing which time parts a view shows; values combine, e.g. 6 means seconds and
 * minutes.
 */
using System;

namespace CymeRix.Classes.States
{
    [Flags]
    internal enum TimerElements
    {
        NONE,
        MILLISECONDS = 1,
        SECONDS = 2,
        MINUTES = 4,
        HOURS = 8
    }
}
