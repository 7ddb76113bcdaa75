/*
 * Runs the three services end to end on test drives, answering the modal dialogs and message boxes
 * they open as a user would. Each test lists the windows it expects, in order, as steps passed to
 * Answer. Answer fails the test when a step fails, when a window appears with no step left, or
 * when fewer windows appear than there are steps. Messages are compared with the plug-in's
 * resource strings, and afterwards the test checks the service's result and the drive's parameter
 * words.
 */
using System;
using System.Windows.Forms;
using DD.SysDev.Device;
using Xunit;
using static ATV31Protection.ProtectionManager;
using Resources = ATV31Protection.Properties.Resources;

namespace ATV31Protection.Tests
{
    // The three jobs through their services, with the dialogs and messages answered as a user would.
    public class JobTests
    {
        // Runs the call while a timer answers each window it opens, the newest first, with the next
        // step. A window that no step is left for, or a step that fails, closes the window and fails
        // the test.
        private static T Answer<T>(Func<T> call, params Action<Form>[] steps)
        {
            // These are shared between the tick handler and the code after the call: the index of
            // the next step, the last window answered, and the first failure.
            int next = 0;
            Form answered = null;
            Exception failure = null;
            // A WinForms timer ticks through the message loop, and a modal ShowDialog keeps
            // pumping messages, so ticks keep arriving while the call below is blocked inside a
            // window; a tick comes every 200 ms.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The last entry of OpenForms is taken as the newest window.
                    Form form = (Application.OpenForms.Count > 0) ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
                    // Each window is answered once. If it is still open on later ticks it is left
                    // alone, and a window that is not yet visible is retried on the next tick.
                    // After a message closes, the dialog under it is no longer the one last
                    // answered, so it gets the next step whether it is the same window or a new
                    // one.
                    if ((null == form) || (answered == form) || !form.Visible)
                        return;
                    answered = form;
                    try
                    {
                        // A window beyond the listed steps counts as a failure; the catch closes
                        // it so the blocked call can return.
                        if (next == steps.Length)
                            throw new InvalidOperationException("Unexpected window: " + form.Name);
                        steps[next++](form);
                    }
                    catch (Exception exception)
                    {
                        // Only the first failure is kept. Closing the window lets the modal call
                        // return, so the failure is rethrown on the test thread.
                        failure = failure ?? exception;
                        form.Close();
                    }
                };
                timer.Start();
                T result = call();
                if (null != failure)
                    throw failure;
                // This catches the opposite case, where the call returned before every expected
                // window appeared.
                Assert.Equal(steps.Length, next);
                return result;
            }
        }

        private static Action<Form> Click(string button)
        {
            // The button is looked up by name anywhere in the window; "buttonOK" is the name used
            // both by the command bar and by the message box.
            return form => ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        // Types the text into each named field, ticks each named check box, then clicks OK.
        private static Action<Form> Ok(string text, params string[] names)
        {
            return form =>
            {
                foreach (string name in names)
                {
                    Control control = form.Controls.Find(name, true)[0];
                    // A check box named in the list is ticked rather than given text.
                    if (control is CheckBox)
                        ((CheckBox)control).Checked = true;
                    else
                        control.Text = text;
                }
                Click("buttonOK")(form);
            };
        }

        private static Action<Form> Message(string expected)
        {
            return form =>
            {
                // lblMessage holds the message's lines joined by new lines, so a one-line resource
                // string must match exactly.
                Assert.Equal(expected, form.Controls.Find("lblMessage", true)[0].Text);
                Click("buttonOK")(form);
            };
        }

        [Fact]
        public void AskPasswordLetsAProtectedActionGoOnlyOnTheRightPassword()
        {
            // With password 1234 and rights 0x0001 | 0x0002, ProtectionManager asks for edit and
            // connect but not for upload or download.
            ProtectionAskPassword ask = new ProtectionAskPassword(TestDrive.Make(1234, RIGHT_CONF_PROTECTED | RIGHT_AUTHORIZED));

            // Edit: the wrong "99" should bring the incorrect-password message and then the dialog
            // again, and "1234" should let the action go on.
            Assert.Equal(true, Answer(() => ask.Execute(ProtectionAskPassword.PROTECTION_ACTION_EDIT_CONF)[0],
                Ok("99", "mtbPassword"), Message(Resources.PROTECTION_PASSWORD_INCORRECT), Ok("1234", "mtbPassword")));
            // Connect asks too; Cancel is expected to refuse the action.
            Assert.Equal(false, Answer(() => ask.Execute(ProtectionAskPassword.PROTECTION_ACTION_CONNECT_DEVICE)[0], Click("buttonCancel")));
            // No steps are given, so upload must go ahead without opening any window, because
            // RIGHT_AUTHORIZED is set.
            Assert.Equal(true, Answer(() => ask.Execute(ProtectionAskPassword.PROTECTION_ACTION_UPLOAD)[0]));
        }

        [Fact]
        public void CreatePasswordWritesThePasswordAndItsRightsUnlessTheDriveHasOne()
        {
            DeviceBrick drive = TestDrive.Make(0, 0);

            // Only the configuration-protected box is ticked, so the rights word written should be
            // 0x0001.
            Assert.True(Answer(() => new ProtectionCreatePassword(drive).Execute(),
                Ok("1234", "mtbNewPassword", "mtbConfirmNewPassword", "chbConfigurationProtected"),
                Message(Resources.PROTECTION_PASSWORD_CREATION_SUCCESSFULL)));
            Assert.Equal(1234, drive.ReadParameter(PASSWORD_PARAMETER));
            Assert.Equal(RIGHT_CONF_PROTECTED, drive.ReadParameter(RIGHTS_PARAMETER));

            // The drive now holds 1234, and CreatePassword refuses whenever a password is set, so
            // the failure message is expected and the word stays 1234.
            Assert.False(Answer(() => new ProtectionCreatePassword(drive).Execute(),
                Ok("4321", "mtbNewPassword", "mtbConfirmNewPassword"),
                Message(Resources.PROTECTION_PASSWORD_CREATION_FAILED)));
            Assert.Equal(1234, drive.ReadParameter(PASSWORD_PARAMETER));
        }

        [Fact]
        public void DeletePasswordAsksAgainAfterAWrongPasswordAndClearsTheDriveOnTheRightOne()
        {
            DeviceBrick drive = TestDrive.Make(1234, RIGHT_AUTHORIZED);

            // A wrong password should bring the deletion-failed message and the dialog again; the
            // right one should clear the protection.
            Assert.True(Answer(() => new ProtectionDeletePassword(drive).Execute(),
                Ok("99", "mtbPassword"), Message(Resources.PROTECTION_PASSWORD_DELETION_FAILED),
                Ok("1234", "mtbPassword"), Message(Resources.PROTECTION_PASSWORD_DELETION_SUCCESSFULL)));
            // WriteProtection(NO_PASSWORD, 0) writes 0 to both words.
            Assert.Equal(0, drive.ReadParameter(PASSWORD_PARAMETER));
            Assert.Equal(0, drive.ReadParameter(RIGHTS_PARAMETER));
        }
    }
}
