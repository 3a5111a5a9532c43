/*
 * Gets digit text from a key's enum name: "D7" and "NumPad7" both give "7" by taking the character
 * after the prefix; other names pass through unchanged.
 */
using System.Windows.Forms;

namespace CymeRix.Classes.Normalizers
{
    internal class NumberNormalizer
    {
        internal static string KeyToNumber(Keys key)
        {
            string numberValue = key.ToString();

            if (numberValue.StartsWith("D"))
            {
                return numberValue[1].ToString();
            }
            else if (numberValue.StartsWith("NumPad"))
            {
                return numberValue[6].ToString();
            }

            return numberValue;
        }
    }
}
