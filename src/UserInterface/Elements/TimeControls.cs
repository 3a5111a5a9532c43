/*
 * Grid of seven action buttons that reports each click as an event and keeps no timer state of its
 * own. The owner sets IsRunning, IsFrozen and IsEnabled, then calls UpdateInteractables to refresh
 * which buttons are enabled and whether the first one reads Start or Pause. Ctrl+Shift shortcuts
 * come in either through the reset button's KeyDown or through ForwardKeyDown. They become
 * PerformClick calls, so they take the same path as mouse clicks. SizeChanged lays the buttons out
 * again at any control size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CymeRix.UserInterface.Elements
{
    public partial class TimeControls : UserControl
    {
        public event Action Start;
        public event Action Pause;
        public event Action Record;
        public event Action Stop;
        public event Action Freeze;
        public event Action UpdateFrozen;
        public event Action Unfreeze;
        public event Action ResetTimer;

        public TimeControls()
        {
            InitializeComponent();
            // All three flags are still false here, so every button starts disabled until the
            // owner sets IsEnabled and calls this method again.
            UpdateInteractables();
        }

        public void UpdateInteractables()
        {
            if(!IsEnabled)
            {
                // The cast holds because InitializeComponent adds only Buttons as children.
                foreach(Button b in this.Controls)
                {
                    b.Enabled = false;
                }
                return;
            }

            btn_Start.Enabled = true;
            // Record is off while frozen, Stop needs a running timer, and Freeze needs a timer
            // that is running and not yet frozen. The two frozen-only buttons are on exactly when
            // IsFrozen is set.
            btn_Record.Enabled = !IsFrozen;
            btn_Stop.Enabled = IsRunning;
            btn_Freeze.Enabled = IsRunning && !IsFrozen;
            btn_RecordFrozen.Enabled = IsFrozen;
            btn_Unfreeze.Enabled = IsFrozen;
            btn_ResetTimer.Enabled = true;

            btn_Start.Text = "[Q] " + (IsRunning ? "Pause" : "Start");
        }

        /// <summary>
        /// These are plain properties with no side effect: changing them alters no button until
        /// UpdateInteractables runs.
        /// </summary>
        public bool IsRunning { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsEnabled { get; set; }

        private void TimeControls_SizeChanged(object sender, EventArgs e)
        {
            int padding = 3;
            // The buttons form three columns and three rows with padding around each. At the
            // designed 244x88, each button is (244-12)/3 = 77 wide and (88-12)/3 = 25 high.
            Size sz = new Size((this.Width - padding * 4) / 3, (this.Height - padding * 4) / 3);

            foreach(Button b in new List<Button>(){btn_Start, btn_Record, btn_Stop, btn_Freeze, btn_RecordFrozen, btn_Unfreeze})
            {
                b.Size = sz;
            }

            // The reset button fills the third row across all columns, 244-6 = 238 wide at the
            // designed size.
            btn_ResetTimer.Size = new Size(this.Width - padding * 2, (this.Height - padding * 4) / 3);

            // Each position is computed from the previous button's position and size, so the gaps
            // stay exactly padding whatever the integer division rounded away.
            btn_Start.Location = new Point(padding, padding);
            btn_Record.Location = new Point(btn_Start.Location.X + btn_Start.Size.Width + padding, padding);
            btn_Stop.Location = new Point(btn_Record.Location.X + btn_Record.Size.Width + padding, padding);
            btn_Freeze.Location = new Point(btn_Start.Location.X, btn_Start.Location.Y + btn_Start.Size.Height + padding);
            btn_RecordFrozen.Location = new Point(btn_Record.Location.X, btn_Record.Location.Y + btn_Record.Size.Height + padding);
            btn_Unfreeze.Location = new Point(btn_Stop.Location.X, btn_Stop.Location.Y + btn_Stop.Size.Height + padding);
            btn_ResetTimer.Location = new Point(padding, btn_Freeze.Location.Y + btn_Freeze.Size.Height + padding);
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            // The choice follows IsRunning as set by the owner, not the button's label.
            if (!IsRunning)
            {
                Start?.Invoke();
            }
            else
            {
                Pause?.Invoke();
            }
        }

        private void btn_Record_Click(object sender, EventArgs e)
        {
            Record?.Invoke();
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            Stop?.Invoke();
        }

        private void btn_Freeze_Click(object sender, EventArgs e)
        {
            Freeze?.Invoke();
        }

        private void btn_RecordFrozen_Click(object sender, EventArgs e)
        {
            UpdateFrozen?.Invoke();
        }

        private void btn_Unfreeze_Click(object sender, EventArgs e)
        {
            Unfreeze?.Invoke();
        }

        private void btn_ResetTimer_Click(object sender, EventArgs e)
        {
            ResetTimer?.Invoke();
        }

        private void btn_ResetTimer_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownEvent(e);
        }

        internal void ForwardKeyDown(KeyEventArgs e)
        {
            KeyDownEvent(e);
        }

        private void KeyDownEvent(KeyEventArgs e)
        {
            // Only Ctrl+Shift combinations act. The letters match the bracketed labels, and any
            // other key is ignored.
            if (e.Control && e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.Q:
                        btn_Start.PerformClick();
                        break;
                    case Keys.R:
                        btn_Record.PerformClick();
                        break;
                    case Keys.P:
                        btn_Stop.PerformClick();
                        break;
                    case Keys.F:
                        btn_Freeze.PerformClick();
                        break;
                    case Keys.X:
                        btn_RecordFrozen.PerformClick();
                        break;
                    case Keys.U:
                        btn_Unfreeze.PerformClick();
                        break;
                    case Keys.Space:
                        btn_ResetTimer.PerformClick();
                        break;
                    default: break;
                }
            }
        }
    }
}
