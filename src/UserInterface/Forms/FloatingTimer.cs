/*
 * Borderless form that shows only the timer text. updateTime sizes the window from the font, turns
 * the string into a glyph outline and clips the window to that outline, so only the letter shapes
 * appear, filled with BackColor. updateColor changes that fill at once, while a new font size only
 * changes the shape at the next updateTime. Close requests are cancelled until AllowShutdown is
 * set.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CymeRix.Classes.Database;

namespace CymeRix.UserInterface.Forms
{
    internal partial class FloatingTimer : Form
    {
        internal FloatingTimer()
        {
            InitializeComponent();
            this.Text = "Floating Timer - " + LocalDB.ApplicationName + " v" + LocalDB.ApplicationVersion;

            this.Opacity = 0;

            // Replaces the designer's 72-point font with a 200-point font of the same family and
            // style.
            this.Font = new Font(this.Font.FontFamily, 200, this.Font.Style, GraphicsUnit.Point);
        }

        internal void updateFontSize(int val)
        {
            Font oldFont = this.Font;
            Font newFont = new Font(this.Font.FontFamily, val, this.Font.Style, GraphicsUnit.Point);
            this.Font = newFont;
            // The setter keeps the old font when the new one equals it, so the font that the form
            // did not take is disposed.
            (this.Font == newFont ? oldFont : newFont).Dispose();
        }

        internal void updateColor(Color val)
        {
            this.BackColor = val;
        }

        internal void updateTime(String timeString)
        {
            // The width is one font height per character, which leaves room for the glyphs. An
            // 8-character "00:00:00" with font height H gives an 8H by H window.
            this.Size = new Size(this.Font.Height * timeString.Length, this.Font.Height);

            GraphicsPath path = new GraphicsPath();
            path.AddString(timeString, this.Font.FontFamily,
                (int)this.Font.Style, this.Font.Size,
                new Point(0, 0), StringFormat.GenericDefault);

            this.Location = new Point(0, 0);

            this.Region = new Region(path);
            path.Dispose();
        }

        private void FloatingTimer_SizeChanged(object sender, EventArgs e)
        {
            // After any size change, including a maximize, the window is returned to the normal
            // state and pinned to the top-left again.
            this.WindowState = FormWindowState.Normal;
            this.Location = new Point(0, 0);
        }

        internal bool AllowShutdown { get; set; }

        private void FloatingTimer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AllowShutdown)
            {
                e.Cancel = true;
            }
        }
    }
}
