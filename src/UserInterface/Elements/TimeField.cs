/*
 * TextBox that holds a fixed HH:MM:SS string and edits it in overwrite mode. Digit keys replace
 * the character at the caret and move the caret on. Backspace and Delete reset one digit to '0',
 * arrow keys move the caret, and every other key is suppressed. The handled keys therefore keep
 * the text's length and its colons. After each typed digit, minutes and seconds are capped at 59,
 * but hours are not. TimerValue parses the text back into a TimeSpan.
 */
using CymeRix.Classes.Normalizers;
using System;
using System.Linq;
using System.Windows.Forms;

namespace CymeRix.UserInterface.Elements
{
    public class TimeField : TextBox
    {
        public TimeField()
        {
            updateTimeFields();
            this.KeyDown += TimeField_KeyDown;
        }

        public TimeSpan TimerValue
        {
            get
            {
                // Splitting on ':' gives hours, minutes and seconds: "01:30:05" yields 1, 30 and
                // 5, a TimeSpan of 1h 30m 5s.
                int[] vals = this.Text.Split(':').Select(val => Convert.ToInt32(val)).ToArray();
                return new TimeSpan(vals[0], vals[1], vals[2]);
            }
        }

        public void Reset()
        {
            this.Text = "00:00:00";
            this.SelectionStart = 0;
        }

        private void updateTimeFields()
        {
            this.Text = "00:00:00";
            this.SelectionStart = 0;
        }

        private char[] timeValueCheck(char[] valueArray)
        {
            // Indexes 0-1 hold hours, 3-4 minutes and 6-7 seconds, with colons at 2 and 5. Typing
            // 7 at index 3 of "00:00:00" yields minutes of 70, written back as "00:59:00".
            int minVal = Convert.ToInt32($"{valueArray[3]}{valueArray[4]}");
            int secVal = Convert.ToInt32($"{valueArray[6]}{valueArray[7]}");

            if(minVal > 59)
            {
                minVal = 59;
            }
            if(secVal > 59)
            {
                secVal = 59;
            }

            valueArray[3] = minVal.ToString("00")[0];
            valueArray[4] = minVal.ToString("00")[1];
            valueArray[6] = secVal.ToString("00")[0];
            valueArray[7] = secVal.ToString("00")[1];
            
            return valueArray;
        }

        private void updateTimeFields(TextBox textbox, String value)
        {
            try
            {
                // A caret resting on a colon is moved past it, so the digit lands in the next
                // field. With the caret at the end, the lookup at index 8 throws and the catch
                // leaves the text unchanged.
                if (textbox.Text[textbox.SelectionStart] == ':')
                {
                    textbox.SelectionStart++;
                }

                int startPos = textbox.SelectionStart;

                char[] charArray = textbox.Text.ToCharArray();
                charArray[startPos] = value[0];

                charArray = timeValueCheck(charArray);

                textbox.Text = String.Join("", charArray);
                // After a write at the last index, 7, the lookup below throws. Text and caret are
                // already set by then, so the edit stands.
                textbox.SelectionStart = startPos + 1;

                if (textbox.Text[textbox.SelectionStart] == ':')
                {
                    textbox.SelectionStart++;
                }
            }
            catch
            { }
        }

        private void updateTimeFields(TextBox textbox, Keys key)
        {
            try
            {
                int startPos = textbox.SelectionStart;

                char[] charArray = textbox.Text.ToCharArray();
                int caretShift = 0;
                
                // Backspace zeroes the digit left of the caret, skipping a colon, and leaves the
                // caret on that digit. For example, caret 3 in "12:34:56" gives "10:34:56" with
                // the caret at 1. At caret 0 the index -1 throws and nothing changes.
                if (key == Keys.Back)
                {
                    if(charArray[startPos - 1] == ':')
                    {
                        startPos--;
                    }
                    charArray[startPos - 1] = '0';
                    caretShift = 1;
                }
                else if (key == Keys.Delete)
                {
                    // Delete zeroes the digit at the caret, skipping a colon, and the caret stays
                    // on that digit.
                    if (charArray[startPos] == ':')
                    {
                        startPos++;
                    }
                    charArray[startPos] = '0';
                    caretShift = 0;
                }

                textbox.Text = String.Join("", charArray);
                textbox.SelectionStart = startPos - caretShift;
            }
            catch
            { }
        }

        private void TimeField_KeyDown(object sender, KeyEventArgs e)
        {
            // Top-row and keypad digits both go through KeyToNumber, and only the first character
            // of its result is written.
            if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
            {
                updateTimeFields((TextBox)sender, NumberNormalizer.KeyToNumber(e.KeyCode));
                e.SuppressKeyPress = true;
                return;
            }
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
            {
                updateTimeFields((TextBox)sender, NumberNormalizer.KeyToNumber(e.KeyCode));
                e.SuppressKeyPress = true;
                return;
            }
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                updateTimeFields((TextBox)sender, e.KeyCode);
                e.SuppressKeyPress = true;
                return;
            }
            if(e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Up and Down move the caret to index 0 or to 7, just before the last digit, and
                // the key is not suppressed.
                if(e.KeyCode == Keys.Up)
                {
                    ((TextBox)sender).SelectionStart = 0;
                }
                else if(e.KeyCode == Keys.Down)
                {
                    ((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length-1;
                }
                return;
            }
            e.SuppressKeyPress = true;
            e.Handled = true;
        }
    }
}
