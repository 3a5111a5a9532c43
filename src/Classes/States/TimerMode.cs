/*
 * Whether an engine adds elapsed time to its count or subtracts it.
 */
namespace CymeRix.Classes.States
{
    internal enum TimerMode
    {
        ASCENDING = 0,
        DESCENDING = 1
    }
}
