/*
 * Defines the modal password-entry dialog and a static ShowModal that other services call to open
 * it through the function manager brick. Each SetUserData clears the box and disables OK. Typing
 * enables OK only while the box holds text. On OK or cancel the dialog stores a ResultDlg in
 * Result[0], which ShowModal reads back.
 */
using System;
using System.Windows.Forms;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.FM.Architecture;
using DD.SysDev.Device.Protocols;
using DD.SysDev.PF.Message;
using DD.SysDev.PF.Status;
using GUILibraryInterfaces.DialogBox;


namespace ATV31Protection
{
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    //
    // Implementation of class 'ProtectionAskPasswordDlg'
    //
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

    public partial class ProtectionAskPasswordDlg : PSDialogBoxStandard
    {
        public enum ModalResult
        {
            mrCancel = 0,
            mrOk = 1,
            /// <summary>
            /// mrNone (2) is the default of a fresh ResultDlg, and mrError (3) is set when a call
            /// inside ShowModal throws.
            /// </summary>
            mrNone,
            mrError
        };

        public const string cProtectionAskPasswordDlg = "ProtectionAskPasswordDlg";

        // UI structure to display 
        public class ResultDlg
        {
            public ModalResult modalResult = ModalResult.mrNone;

            public string password;
        }

        private const string cFunctionManagerBrickPath = "ATV31#FunctionModule#FunctionModule.DD.UserFunctions";

        /// <summary>
        /// Returns a ResultDlg with mrNone when the brick is not found or the dialog returns an
        /// empty or null array. Returns mrError when any call throws, and null when the first
        /// returned item is not a ResultDlg.
        /// </summary>
        public static ResultDlg ShowModal(IKernel kernel)
        {
            ResultDlg result = new ResultDlg();

            try
            {
                FunctionsManagerBrick functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(cFunctionManagerBrickPath);

                if (null != functionManager)
                {
                    object[] dialogResult = functionManager.DisplayComplexDialogBox(cProtectionAskPasswordDlg);

                    if ((null != dialogResult) && (0 < dialogResult.Length))
                    {
                        result = dialogResult[0] as ResultDlg;
                    }
                }
            }
            catch (Exception)
            {
                result.modalResult = ModalResult.mrError;
            }

            return result;
        }

        public ProtectionAskPasswordDlg()
            : base()
        {
            InitializeComponent();
        }

        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);

            // Reset password
            mtbPassword.Clear();

            // ok is allowed when password is not empty
            CommandBar.buttonOK.Enabled = false;
        }

        /// <summary>
        /// The text is stored without further checks. The NumericTextBox lets only digits and
        /// backspace through the keyboard, and ProtectionAskPassword.DoExecute parses the text.
        /// </summary>
        protected override bool ValidateDialog()
        {
            ResultDlg resDlg = new ResultDlg();  

            resDlg.modalResult = ModalResult.mrOk;
            resDlg.password = mtbPassword.Text;

            this.Result[0] = resDlg;

            return true;
        }

        protected override void CancelOrCloseDialog()
        {
            ResultDlg resDlg = new ResultDlg();

            resDlg.modalResult = ModalResult.mrCancel;

            this.Result[0] = resDlg;
        }

        /// <summary>
        /// Runs on every text change, so OK turns on with the first digit and off again once the
        /// box is emptied.
        /// </summary>
        protected void CheckPassword()
        {
            CommandBar.buttonOK.Enabled = mtbPassword.Text.Length > 0;
        }

        private void mtbPassword_TextChanged(object sender, EventArgs e)
        {
            CheckPassword();
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);

            // The tab order puts the password box first and the command bar second.
            CommandBar.TabIndex = 1;
            
            mtbPassword.TabIndex = 0;
        }
    }
}
