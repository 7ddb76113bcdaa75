using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ArchitectureLayer.Architecture;
using DD.FM.Architecture;
using DD.SysDev.PF.Status;
using GUILibraryInterfaces.DialogBox;

namespace ATV31Protection
{
    /// <summary>
    /// Summary description for ProtectionCreatePasswordDlg.
    /// </summary>
    partial class ProtectionCreatePasswordDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblCreatePassword;
        private System.Windows.Forms.Label lblNewPassword;
        private System.Windows.Forms.Label lblConfirmNewPassword;
        private ATV31ProtectionUtilities.NumericTextBox mtbNewPassword;
        private ATV31ProtectionUtilities.NumericTextBox mtbConfirmNewPassword;
        private System.Windows.Forms.GroupBox grbTransfertRights;
        private System.Windows.Forms.CheckBox chbConfigurationAuthorized;
        private System.Windows.Forms.CheckBox chbTransferAuthorized;
        private System.Windows.Forms.CheckBox chbConfigurationProtected;
        private System.Windows.Forms.Label lbl_invalid_Pwd;

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtectionCreatePasswordDlg));
            this.lblCreatePassword = new System.Windows.Forms.Label();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.lblConfirmNewPassword = new System.Windows.Forms.Label();
            this.mtbNewPassword = new ATV31ProtectionUtilities.NumericTextBox();
            this.mtbConfirmNewPassword = new ATV31ProtectionUtilities.NumericTextBox();
            this.grbTransfertRights = new System.Windows.Forms.GroupBox();
            this.chbConfigurationAuthorized = new System.Windows.Forms.CheckBox();
            this.chbTransferAuthorized = new System.Windows.Forms.CheckBox();
            this.chbConfigurationProtected = new System.Windows.Forms.CheckBox();
            this.lbl_invalid_Pwd = new System.Windows.Forms.Label();
            this.grbTransfertRights.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCreatePassword
            // 
            resources.ApplyResources(this.lblCreatePassword, "lblCreatePassword");
            this.lblCreatePassword.Name = "lblCreatePassword";
            // 
            // lblNewPassword
            // 
            resources.ApplyResources(this.lblNewPassword, "lblNewPassword");
            this.lblNewPassword.Name = "lblNewPassword";
            // 
            // lblConfirmNewPassword
            // 
            resources.ApplyResources(this.lblConfirmNewPassword, "lblConfirmNewPassword");
            this.lblConfirmNewPassword.Name = "lblConfirmNewPassword";
            // 
            // mtbNewPassword
            // 
            this.mtbNewPassword.BackColor = System.Drawing.Color.White;
            this.mtbNewPassword.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.mtbNewPassword, "mtbNewPassword");
            this.mtbNewPassword.Name = "mtbNewPassword";
            this.mtbNewPassword.TextChanged += new System.EventHandler(this.mtbNewPassword_TextChanged);
            // 
            // mtbConfirmNewPassword
            // 
            this.mtbConfirmNewPassword.BackColor = System.Drawing.Color.White;
            this.mtbConfirmNewPassword.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.mtbConfirmNewPassword, "mtbConfirmNewPassword");
            this.mtbConfirmNewPassword.Name = "mtbConfirmNewPassword";
            this.mtbConfirmNewPassword.TextChanged += new System.EventHandler(this.mtbConfirmNewPassword_TextChanged);
            // 
            // grbTransfertRights
            // 
            this.grbTransfertRights.Controls.Add(this.chbConfigurationAuthorized);
            this.grbTransfertRights.Controls.Add(this.chbTransferAuthorized);
            this.grbTransfertRights.Controls.Add(this.chbConfigurationProtected);
            this.grbTransfertRights.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.grbTransfertRights, "grbTransfertRights");
            this.grbTransfertRights.Name = "grbTransfertRights";
            this.grbTransfertRights.TabStop = false;
            // 
            // chbConfigurationAuthorized
            // 
            resources.ApplyResources(this.chbConfigurationAuthorized, "chbConfigurationAuthorized");
            this.chbConfigurationAuthorized.Name = "chbConfigurationAuthorized";
            this.chbConfigurationAuthorized.UseVisualStyleBackColor = true;
            // 
            // chbTransferAuthorized
            // 
            resources.ApplyResources(this.chbTransferAuthorized, "chbTransferAuthorized");
            this.chbTransferAuthorized.Name = "chbTransferAuthorized";
            this.chbTransferAuthorized.UseVisualStyleBackColor = true;
            // 
            // chbConfigurationProtected
            // 
            resources.ApplyResources(this.chbConfigurationProtected, "chbConfigurationProtected");
            this.chbConfigurationProtected.Name = "chbConfigurationProtected";
            this.chbConfigurationProtected.UseVisualStyleBackColor = true;
            // 
            // lbl_invalid_Pwd
            // 
            resources.ApplyResources(this.lbl_invalid_Pwd, "lbl_invalid_Pwd");
            this.lbl_invalid_Pwd.ForeColor = System.Drawing.Color.Firebrick;
            this.lbl_invalid_Pwd.Name = "lbl_invalid_Pwd";
            // 
            // ProtectionCreatePasswordDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mtbNewPassword);
            this.Controls.Add(this.lbl_invalid_Pwd);
            this.Controls.Add(this.lblCreatePassword);
            this.Controls.Add(this.lblNewPassword);
            this.Controls.Add(this.lblConfirmNewPassword);
            this.Controls.Add(this.grbTransfertRights);
            this.Controls.Add(this.mtbConfirmNewPassword);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ProtectionCreatePasswordDlg";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.Title = "Protection: Create password";
            this.Controls.SetChildIndex(this.mtbConfirmNewPassword, 0);
            this.Controls.SetChildIndex(this.grbTransfertRights, 0);
            this.Controls.SetChildIndex(this.lblConfirmNewPassword, 0);
            this.Controls.SetChildIndex(this.lblNewPassword, 0);
            this.Controls.SetChildIndex(this.lblCreatePassword, 0);
            this.Controls.SetChildIndex(this.lbl_invalid_Pwd, 0);
            this.Controls.SetChildIndex(this.mtbNewPassword, 0);
            this.grbTransfertRights.ResumeLayout(false);
            this.grbTransfertRights.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
