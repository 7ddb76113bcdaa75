/*
 * Shows a password-removal dialog through a functions manager brick and returns the outcome as a
 * ResultDlg. ShowModal asks the kernel for the brick, which displays the dialog by name.
 * ValidateDialog or CancelOrCloseDialog stores a ResultDlg in Result[0], and ShowModal reads the
 * first returned object. OK stays disabled until the password box holds text.
 */
using System;
using System.Windows.Forms;

using GUILibraryInterfaces;
using GUILibraryInterfaces.DialogBox;
using GUILibraryInterfaces.Common.PropertyModel;
using ArchitectureLayer.Architecture;
using DD.FM.Architecture;

namespace ATV31Protection
{
    using static ATV31ProtectionUtilities;

    public partial class ProtectionDeletePasswordDlg : PSDialogBoxStandard
    {
        public class ResultDlg
        {
            public string password;
            /// <summary>
            /// Stays mrNone when the brick is missing or returns no objects.
            /// </summary>
            public ModalResult modalResult = ModalResult.mrNone;
        }

        public enum ModalResult
        {
            mrCancel,
            mrOk,
            mrNone,
            mrError
        };

        public const string cProtectionDeletePasswordDlg = "ProtectionDeletePasswordDlg";
        private const string cFunctionManagerBrickPath = "ATV31#FunctionModule#FunctionModule.DD.UserFunctions";

        public static ProtectionDeletePasswordDlg.ResultDlg ShowModal(IKernel kernel)
        {
            ProtectionDeletePasswordDlg.ResultDlg result = new ProtectionDeletePasswordDlg.ResultDlg();

            try
            {
                FunctionsManagerBrick functionManagerBrick = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(cFunctionManagerBrickPath);

                if (functionManagerBrick != null)
                {
                    object[] dialogResult = functionManagerBrick.DisplayComplexDialogBox(cProtectionDeletePasswordDlg);

                    // The first returned object is read as the ResultDlg stored in Result[0] by
                    // ValidateDialog or CancelOrCloseDialog.
                    if ((dialogResult != null) && (dialogResult.Length > 0))
                        result = dialogResult[0] as ResultDlg;
                }
            }
            catch (Exception)
            {
                // Any exception while finding the brick or showing the dialog becomes mrError and
                // is not rethrown.
                result.modalResult = ModalResult.mrError;
            }

            return result;
        }

		public ProtectionDeletePasswordDlg()
        {
            InitializeComponent();
        }

        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);

			// Clearing the box and disabling OK resets the dialog each time it is shown, until
			// TextChanged runs CheckPassword.
			mtbPassword.Clear();
           	CommandBar.buttonOK.Enabled = false;
        }

        protected override bool ValidateDialog()
        {
            ResultDlg result = new ResultDlg();
            
            result.modalResult = ModalResult.mrOk;
            // The password is returned as the raw text; the only check is the non-empty rule on
            // OK.
            result.password = mtbPassword.Text;
            this.Result[0] = result;

            return true;
        }

        protected override void CancelOrCloseDialog()
        {
            ResultDlg result = new ResultDlg();

            // The password field stays null for a cancel.
            result.modalResult = ModalResult.mrCancel;
            this.Result[0] = result;
        }

        protected void CheckPassword()
        {
            // Typing one digit gives length 1 and enables OK; deleting it disables OK again.
            CommandBar.buttonOK.Enabled = (mtbPassword.Text.Length > 0);
        }

        private void mtbPassword_TextChanged(object sender, EventArgs e)
        {
            CheckPassword();
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);

            CommandBar.TabIndex = 1;
            // Tab index 0 puts the password box before the command bar.
            this.mtbPassword.TabIndex = 0;
        }

        protected override void HelpDialog()
        {
            if (this.Tag != null)
                ShowHelp(this.Tag.ToString());
        }
    }
}
