/*
 * Defines the dialog that collects a new password, its confirmation and three transfer-right
 * flags. A static ShowModal opens it through the function manager brick and returns its ResultDlg.
 * SetUserData resets every field and disables OK, and typing in either box re-runs
 * CheckPasswordEquality, which enables OK only when both boxes are filled and equal.
 * OnButtonClicked sends OK through ValidateDialog, which accepts only a number from 2 to 65535. On
 * rejection it clears both boxes and shows lbl_invalid_Pwd while keeping the dialog open.
 */
using System;
using System.Windows.Forms;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.EM.DataProxy.Ext;
using DD.FM.Architecture;
using DD.SysDev.Protocol;
using DD.SysDev.Protocol.Message;
using DD.SysDev.Protocol.Tools;
using GUILibraryInterfaces.DialogBox;
using ProtocolsManager;


namespace ATV31Protection
{
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    //
    // Implementation of class 'ProtectionCreatePasswordDlg'
    //
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

    public partial class ProtectionCreatePasswordDlg : PSDialogBoxStandard
    {
        public enum ModalResult
        {
            mrCancel = 0,
            mrOk = 1,
            mrNone,
            /// <summary>
            /// mrNone (2) is the default of a fresh ResultDlg, and mrError (3) is set by ShowModal
            /// when a call throws.
            /// </summary>
            mrError
        };

        public const string cProtectionCreatePasswordDlg = "ProtectionCreatePasswordDlg";

        // Structure returning the password and its transfer rights
        public class ResultDlg
        {
            public ModalResult modalResult = ModalResult.mrNone;

            public string newPassword;

            public string confirmedNewPassword;

            public bool configurationProtected;

            public bool transfertAuthorized;

            public bool configurationAuthorized;
        }

        private const string cFunctionManagerBrickPath = "ATV31#FunctionModule#FunctionModule.DD.UserFunctions";

        /// <summary>
        /// Returns mrNone when the brick is missing or returns an empty or null array, and mrError
        /// on an exception. Returns null when the first returned item is not a ResultDlg.
        /// </summary>
        public static ResultDlg ShowModal(IKernel kernel)
        {
            ResultDlg result = new ResultDlg();

            try
            {
                FunctionsManagerBrick functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(cFunctionManagerBrickPath);

                if (null != functionManager)
                {
                    object[] dialogResult = functionManager.DisplayComplexDialogBox(cProtectionCreatePasswordDlg);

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
        
        public ProtectionCreatePasswordDlg()
            : base()
        {
            InitializeComponent();
        }

        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);

            // Reset password
            mtbNewPassword.Clear();
            mtbConfirmNewPassword.Clear();

            // Transfert right
            chbConfigurationAuthorized.Checked = false;
            chbConfigurationProtected.Checked = false;
            chbTransferAuthorized.Checked = false;

            // ok is allowed when password is not empty
            CommandBar.buttonOK.Enabled = false;
            // The error label from an earlier refused attempt is hidden again each time the dialog
            // is reused.
            this.lbl_invalid_Pwd.Visible = false;
        }

        protected override bool ValidateDialog()
        {
            bool bRet = false;      

            ResultDlg resDlg = new ResultDlg();  

            resDlg.modalResult = ModalResult.mrOk;
            resDlg.newPassword = mtbNewPassword.Text;
            UInt16 pwdUIntegerValue;
            // TryParse rejects empty text, non-digits and values above 65535, and the second test
            // rejects 0 and 1. For example, "0002" parses to 2 and is accepted, while "1" is
            // refused. On refusal, Result[0] keeps the value set by OnButtonClicked, and false
            // keeps the dialog open.
            if (UInt16.TryParse(resDlg.newPassword, out pwdUIntegerValue) && (1 < pwdUIntegerValue))
            {
                // The confirmation is copied without parsing, because CheckPasswordEquality
                // already required it to equal the new password text before OK could be pressed.
                resDlg.confirmedNewPassword = mtbConfirmNewPassword.Text;

                resDlg.configurationProtected = chbConfigurationProtected.Checked; 
                resDlg.transfertAuthorized = chbTransferAuthorized.Checked;
                resDlg.configurationAuthorized = chbConfigurationAuthorized.Checked;

                this.Result[0] = resDlg;

                bRet = true;
            }

            return bRet;
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);

            // tab order config
            CommandBar.TabIndex = 7;

            // bouton new password
            this.mtbNewPassword.TabIndex = 0;

            // bouton  confirm new password
            this.mtbConfirmNewPassword.TabIndex = 1;

            // ______________________________________________
            // Transfert right
            grbTransfertRights.TabIndex = 2;
            // configuration protected
            this.chbConfigurationProtected.TabIndex = 3;
            // transfert authorized
            this.chbTransferAuthorized.TabIndex = 4;
            // configuration authorized
            this.chbConfigurationAuthorized.TabIndex = 5;
        }

        protected override void CancelOrCloseDialog()
        {
            ResultDlg resDlg = new ResultDlg();

            resDlg.modalResult = ModalResult.mrCancel;

            this.Result[0] = resDlg;
        }

        // check password and confirmation are equal before allowing a creation
        protected void CheckPasswordEquality()
        {
            // The comparison is on the raw text, so "07" and "7" count as different even though
            // both parse to 7.
            CommandBar.buttonOK.Enabled = ((0 < mtbNewPassword.Text.Length) && (0 < mtbConfirmNewPassword.Text.Length) &&
                            (mtbNewPassword.Text == mtbConfirmNewPassword.Text));
        }

        private void mtbNewPassword_TextChanged(object sender, EventArgs e)
        {
            CheckPasswordEquality();
        }

        private void mtbConfirmNewPassword_TextChanged(object sender, EventArgs e)
        {
            CheckPasswordEquality();
        }


        protected override void OnButtonClicked(object sender, int result)
        {
            bool bCloseDialog = false;

            // The raw button code goes into Result[0] first. A valid OK and Cancel then replace it
            // with a ResultDlg, while Help and a refused OK leave the code in place.
            this.Result[0] = result;

            switch (result)
            {
                case DialogBoxResult.Ok:
                    {
                        bCloseDialog = ValidateDialog();
                        if (!bCloseDialog)
                        {
                            // Clearing both boxes fires their TextChanged handlers, which disable
                            // OK again until a matching pair is typed.
                            mtbNewPassword.Clear();
                            mtbConfirmNewPassword.Clear();
                            this.lbl_invalid_Pwd.Visible = true;
                        }
                        else
                        {
                            this.lbl_invalid_Pwd.Visible = false;
                        }
                    }
                    break;
                case DialogBoxResult.Cancel:
                    {
                        bCloseDialog = true;
		                    
                        CancelOrCloseDialog();
							
                        this.lbl_invalid_Pwd.Visible = false;
                    }
                    break;
                case DialogBoxResult.Help:
                    {
                        bCloseDialog = false;
                        // Help leaves bCloseDialog false, so the dialog stays open.
                        HelpDialog();
                    }
                    break;
            }

            if (bCloseDialog)
            {
                this.CloseDialogBox();
            }
        }

        protected override void HelpDialog()
        {
            // Help is shown only when Tag is set, with its text as the help key.
            if (Tag != null)
                ShowHelp(Tag.ToString());
        }
    }
}
