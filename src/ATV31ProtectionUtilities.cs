using System;
using System.Windows.Forms;

namespace ATV31Protection
{
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    //
    // Implementation of class 'ATV31ProtectionUtilities'
    //
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    // 
    public class ATV31ProtectionUtilities
    {
        /// <summary>
        /// Text box that only accepts typed digits and backspace. Pasted text is not filtered here,
        /// so callers still parse the text and handle a failed parse.
        /// </summary>
        public class NumericTextBox : TextBox
        {
            // Only digits and backspace are accepted
            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                base.OnKeyPress(e);
                // Setting Handled drops the character; backspace is kept so the user can erase.
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
                    e.Handled = true;
            }
        }
    }; // class ATV31ProtectionUtilities
}    // namespace ATV31Protection
