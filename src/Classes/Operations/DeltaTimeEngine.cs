/*
 * Runs one count-up or count-down timer against the wall clock: a background thread repeatedly
 * adds or subtracts the time since the last recorded instant, and calls such as Pause, Record and
 * Freeze take the same step on demand. A zero length gives a timer counting up from zero; any
 * other length counts down from it. Results go out through events raised on whichever thread took
 * the step, so handlers may run on the timer thread. Freezing keeps the count moving but silences
 * the step's own events and auto-stop until Unfreeze.
 */
using System;
using System.Threading;

using CymeRix.Classes.ObjectWrapper;
using CymeRix.Classes.States;

namespace CymeRix.Classes.Operations
{
    internal class DeltaTimeEngine
    {
        private DateTime lastTimeRecord = DateTime.MinValue;
        private readonly object timeLock = new object();
        /// <summary>
        /// TimeSpan.MinValue marks "not frozen"; IsFrozen compares against it.
        /// </summary>
        private TimeSpan frozenTimeValue = TimeSpan.MinValue;

        private bool autoStopOnZero;
        private bool carryOverNext;

        private TimerMode timerMode;

        private TimerItem timerItem;
        private TimeSpan timeRemaining;

        internal event Action<DeltaTimeEngine, TimeSpan> TimerStarted;
        internal event Action<DeltaTimeEngine, TimeSpan> TimerPaused;
        internal event Action<DeltaTimeEngine, TimeSpan> RemainingTimeUpdated;
        internal event Action<DeltaTimeEngine, TimeSpan> CurrentTimeRequested;
        internal event Action<DeltaTimeEngine, TimeSpan> TimerStopped;

        #region Constructor and Initialization

        private DeltaTimeEngine(TimeSpan timelength, string timerLabel, bool autoStopOnZero, bool carryOverNext)
        {
            timerItem = TimerItem.CreateTimer(timerLabel, timelength, autoStopOnZero, carryOverNext);
            this.autoStopOnZero = autoStopOnZero;
            this.carryOverNext = carryOverNext;

            if (timelength == TimeSpan.Zero)
            {
                timerMode = TimerMode.ASCENDING;
            }
            else
            {
                timeRemaining = timelength;
                timerMode = TimerMode.DESCENDING;
            }
        }

        internal static DeltaTimeEngine CreateTimer(TimeSpan timeLength, string timerLabel, bool autoStopOnZero,
            bool carryOverNext)
        {
            return new DeltaTimeEngine(timeLength, timerLabel, autoStopOnZero, carryOverNext);
        }

        #endregion Constructor and Initialization

        #region Runtime Controls

        internal void Start()
        {
            if (!IsRunning)
            {
                IsRunning = true;
                // Moving the baseline to now keeps time spent paused out of the first step's gap.
                lastTimeRecord = DateTime.Now;

                TimerStarted?.Invoke(this, timeRemaining);

                Thread timerThread = new Thread(TimerProcessor);
                timerThread.IsBackground = true;
                timerThread.Name = $"Thread - Timer Processor [{timerItem.TimerLabel}]";
                timerThread.Start();
            }
        }

        /// <summary>
        /// Continues from an earlier timer's last update: the gap from previousTimerUpdate to now
        /// is added when counting up or subtracted when counting down. For a count-down, excessTime
        /// is added only when NegativeOnly is true and excessTime is zero or less; e.g. 10:00 left,
        /// a 2 s gap and -3 s excess give 9:55, while a positive excess or NegativeOnly false adds
        /// nothing.
        /// </summary>
        internal void Start(DateTime previousTimerUpdate, TimeSpan excessTime, bool NegativeOnly = true)
        {
            if (!IsRunning)
            {
                IsRunning = true;
                lastTimeRecord = DateTime.Now;

                if (timerMode == TimerMode.ASCENDING)
                {
                    timeRemaining += (lastTimeRecord - previousTimerUpdate);
                }
                else
                {
                    timeRemaining = timeRemaining - (lastTimeRecord - previousTimerUpdate) +
                                     (NegativeOnly && excessTime <= TimeSpan.Zero ? excessTime : TimeSpan.Zero);
                }

                TimerStarted?.Invoke(this, timeRemaining);

                Thread timerThread = new Thread(TimerProcessor);
                timerThread.IsBackground = true;
                timerThread.Start();
            }
        }

        internal void Record()
        {
            if (IsRunning)
            {
                updateRemainingTime(DateTime.Now);
            }
            CurrentTimeRequested?.Invoke(this, timeRemaining);
        }

        internal void Pause()
        {
            // Clearing IsRunning first ends the loop thread at its next check; the step below
            // still counts the slice since the last update.
            IsRunning = false;

            //Record Last Time
            updateRemainingTime(DateTime.Now);

            TimerPaused?.Invoke(this, timeRemaining);
        }

        /// <summary>
        /// Same as Pause except that it raises TimerStopped instead of TimerPaused.
        /// </summary>
        internal void Suspend()
        {
            IsRunning = false;

            //Record Last Time
            updateRemainingTime(DateTime.Now);

            TimerStopped?.Invoke(this, timeRemaining);
        }

        internal void Freeze()
        {
            if (IsRunning)
            {
                // The sentinel is set only after the step returns, so on the first Freeze that
                // step's events and auto-stop still run.
                frozenTimeValue = updateRemainingTime(DateTime.Now);
            }

            // Raised here directly because steps taken while frozen raise nothing themselves.
            RemainingTimeUpdated?.Invoke(this, timeRemaining);
        }

        internal void UpdateFrozen()
        {
            if (IsRunning)
            {
                frozenTimeValue = updateRemainingTime(DateTime.Now);
            }

            RemainingTimeUpdated?.Invoke(this, timeRemaining);
        }

        internal void Unfreeze()
        {
            frozenTimeValue = TimeSpan.MinValue;
        }

        internal void Reset()
        {
            Unfreeze();
            lock (timeLock)
            {
                // Restores the stored length, which is zero for a count-up timer; lastTimeRecord
                // is left alone, so a running timer's next step measures from its previous
                // baseline.
                timeRemaining = timerItem.TimeSpanValue;
            }

            RemainingTimeUpdated?.Invoke(this, timeRemaining);
        }

        #endregion Runtime Controls

        #region Timer Processor

        /// <summary>
        /// Shared by the loop thread and the UI-facing calls. It advances by the wall-clock gap
        /// since lastTimeRecord and then moves the baseline, both under timeLock, so each interval
        /// is counted once.
        /// </summary>
        private TimeSpan updateRemainingTime(DateTime newTime)
        {
            lock (timeLock)
            {
                if (timerMode == TimerMode.ASCENDING)
                {
                    timeRemaining += (newTime - lastTimeRecord);
                }
                else
                {
                    timeRemaining -= (newTime - lastTimeRecord);
                }

                lastTimeRecord = newTime;
            }

            if (!IsFrozen)
            {
                // With auto-stop on, reaching zero or below clears IsRunning, which ends the loop,
                // and raises TimerStopped instead of RemainingTimeUpdated; without it a count-down
                // keeps going negative.
                if (timeRemaining <= TimeSpan.Zero && autoStopOnZero)
                {
                    IsRunning = false;
                    TimerStopped?.Invoke(this, timeRemaining);
                }
                else
                {
                    RemainingTimeUpdated?.Invoke(this, timeRemaining);
                }
            }

            return timeRemaining;
        }

        private void TimerProcessor()
        {
            while (IsRunning)
            {
                updateRemainingTime(DateTime.Now);

                // Waits 10 to 49 ms, since Random.Next excludes its upper bound; accuracy does not
                // depend on the wait because each step measures the real gap.
                Thread.Sleep(new Random().Next(10, 50));
            }
        }

        #endregion Timer Processor

        #region Publics

        //Public Variables
        internal DateTime LastUpdateTime => lastTimeRecord;

        internal bool AutoStopOnZero
        {
            get => autoStopOnZero;
            set => autoStopOnZero = value;
        }

        internal bool CarryOverNext
        {
            get => carryOverNext;
            set => carryOverNext = value;
        }

        internal bool IsFrozen => frozenTimeValue != TimeSpan.MinValue;
        internal bool IsRunning { get; set; }

        internal TimeSpan TimeRemaining => timeRemaining;
        internal TimeSpan FrozenValue => frozenTimeValue;

        /// <summary>
        /// Hours are the whole TotalHours, so lengths over a day show, for example, 26H rather than
        /// 2H, and 1h40m shows as 1H 40M.
        /// </summary>
        internal string TimerString => string.Format("{0}H {1}M {2}S",
                                                    (int)timerItem.TimeSpanValue.TotalHours,
                                                    timerItem.TimeSpanValue.Minutes,
                                                    timerItem.TimeSpanValue.Seconds);

        internal string TimerLabel => timerItem.TimerLabel;
        internal TimerItem TimerItemValue => timerItem;

        #endregion Publics

    }
}
