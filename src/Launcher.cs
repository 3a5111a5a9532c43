/*
 * Main window: it sizes itself to 80% of the current screen's working area, docks a C_TimerTest
 * control over its whole client area and shows a separate FloatingTimer form. Three events of the
 * control are relayed to the floating form's update methods. Ctrl+Shift key presses that reach the
 * window are forwarded to the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CymeRix.Classes.Database;
using CymeRix.UserInterface.Components;
using CymeRix.UserInterface.Forms;

namespace CymeRix
{
    internal partial class Launcher : Form
    {
        private C_TimerTest test;
        private FloatingTimer fTimer;

        internal Launcher()
        {
            InitializeComponent();

            this.Text = "Main - "+LocalDB.ApplicationName+" v"+LocalDB.ApplicationVersion;

            // Lets Launcher_KeyDown see keys before the focused child control does.
            this.KeyPreview = true;

            Screen scrn = Screen.FromControl(this);

            this.Size = new Size(Convert.ToInt32(scrn.WorkingArea.Width * 0.8), Convert.ToInt32(scrn.WorkingArea.Height * 0.8));
            this.CenterToScreen();

            test = new C_TimerTest();
            fTimer = new FloatingTimer();

            this.Controls.Add(test);
            test.Dock = DockStyle.Fill;
            fTimer.Show();
            // These handlers are attached before the Request calls below, so anything those calls
            // raise already reaches fTimer.
            test.UpdateTimerString += (val) => { fTimer.updateTime(val); };
            test.UpdateFontSize += (val) => { fTimer.updateFontSize(val); };
            test.UpdateTimerTextColor += (val) => { fTimer.updateColor(val); };

            test.RequestTime();
            test.RequestUpdatedFont();
            test.RequestProfileUpdates();
        }

        private void Launcher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.Control)
            {
                test.ForwardKeyDown(e);
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void Launcher_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without this flag, FloatingTimer_FormClosing cancels every attempt to close the
            // floating form.
            fTimer.AllowShutdown = true;
        }
    }
}
