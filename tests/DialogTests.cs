/*
 * Tests the protection dialogs without the function manager. Each dialog gets the same calls that
 * DisplayComplexDialogBox makes, but it is shown modelessly, so the test keeps control and can set
 * text, tick boxes and click buttons by hand. Controls are found by name anywhere in the dialog's
 * tree. The tests check when OK is enabled on the ask, delete and create dialogs, and how the
 * create dialog handles a password below 2. They also check what the create dialog hands back and
 * which keys the numeric text box drops.
 */
using System.Windows.Forms;
using GUILibraryInterfaces.DialogBox;
using Xunit;

namespace ATV31Protection.Tests
{
    public class DialogTests
    {
        // The dialog as the function manager prepares it, shown so that its buttons click.
        private static T Open<T>() where T : PSDialogBoxStandard, new()
        {
            // Same order as DisplayComplexDialogBox: user data, then layout, then showing; Show
            // returns at once where ShowDialog would block the test.
            T dialog = new T();
            dialog.SetUserData();
            dialog.BuildLayout("");
            dialog.Show();
            return dialog;
        }

        private static Control Find(Form dialog, string name)
        {
            // The true argument searches nested controls too; a missing name makes the [0] index
            // throw, which fails the test.
            return dialog.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A subclass is needed to reach the protected OnKeyPress; Handled set to true means the
        /// box swallowed the key.
        /// </summary>
        private class KeyProbe : ATV31ProtectionUtilities.NumericTextBox
        {
            public bool Drops(char key)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void AskAndDeleteDialogsEnableOkOnlyWhileThePasswordHoldsText()
        {
            // Both dialogs are expected to name their field mtbPassword and to follow the same
            // rule for enabling OK.
            foreach (PSDialogBoxStandard dialog in new PSDialogBoxStandard[] { Open<ProtectionAskPasswordDlg>(), Open<ProtectionDeletePasswordDlg>() })
            {
                using (dialog)
                {
                    Assert.False(dialog.CommandBar.buttonOK.Enabled);
                    Find(dialog, "mtbPassword").Text = "12";
                    Assert.True(dialog.CommandBar.buttonOK.Enabled);
                    Find(dialog, "mtbPassword").Text = "";
                    Assert.False(dialog.CommandBar.buttonOK.Enabled);
                }
            }
        }

        [Fact]
        public void CreateDialogEnablesOkOnMatchingFieldsAndKeepsAPasswordBelowTwoOut()
        {
            using (ProtectionCreatePasswordDlg dialog = Open<ProtectionCreatePasswordDlg>())
            {
                Control password = Find(dialog, "mtbNewPassword");
                Control confirmation = Find(dialog, "mtbConfirmNewPassword");
                Control invalid = Find(dialog, "lbl_invalid_Pwd");
                Button ok = dialog.CommandBar.buttonOK;

                // Example trace: "1" alone keeps OK off; the mismatch "1"/"2" keeps it off;
                // matching "1"/"1" turns it on even though 1 is below the minimum, and the invalid
                // label stays hidden until OK is clicked.
                password.Text = "1";
                Assert.False(ok.Enabled);
                confirmation.Text = "2";
                Assert.False(ok.Enabled);
                confirmation.Text = "1";
                Assert.True(ok.Enabled);
                Assert.False(invalid.Visible);

                // In OnButtonClicked, OK closes the dialog only when ValidateDialog returns true,
                // so a dialog that is still visible means validation refused "1". The dialog is
                // then expected to clear both fields, show the label and disable OK again.
                ok.PerformClick();
                Assert.True(dialog.Visible);
                Assert.Equal("", password.Text);
                Assert.Equal("", confirmation.Text);
                Assert.True(invalid.Visible);
                Assert.False(ok.Enabled);

                password.Text = "1234";
                confirmation.Text = "1234";
                ((CheckBox)Find(dialog, "chbConfigurationProtected")).Checked = true;
                ((CheckBox)Find(dialog, "chbConfigurationAuthorized")).Checked = true;
                ok.PerformClick();
                // Becoming hidden means ValidateDialog accepted "1234" and the dialog closed
                // itself.
                Assert.False(dialog.Visible);
                // Result is read after closing: the dialog is expected to have stored a ResultDlg
                // holding both texts as strings and one flag per check box; the transfer box was
                // not ticked, so its flag stays false.
                ProtectionCreatePasswordDlg.ResultDlg result = Assert.IsType<ProtectionCreatePasswordDlg.ResultDlg>(dialog.Result[0]);
                Assert.Equal(ProtectionCreatePasswordDlg.ModalResult.mrOk, result.modalResult);
                Assert.Equal("1234", result.newPassword);
                Assert.Equal("1234", result.confirmedNewPassword);
                Assert.True(result.configurationProtected);
                Assert.False(result.transfertAuthorized);
                Assert.True(result.configurationAuthorized);
            }
        }

        [Fact]
        public void NumericTextBoxDropsALetterAndKeepsDigitsAndBackspace()
        {
            using (KeyProbe box = new KeyProbe())
            {
                // A letter is handled (dropped), while a digit and backspace pass through.
                Assert.True(box.Drops('a'));
                Assert.False(box.Drops('7'));
                Assert.False(box.Drops('\b'));
            }
        }
    }
}
