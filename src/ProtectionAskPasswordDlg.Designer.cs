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
    /// Summary description for ProtectionAskPasswordDlg.
    /// </summary>
    partial class ProtectionAskPasswordDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ATV31ProtectionUtilities.NumericTextBox mtbPassword;
        private System.Windows.Forms.Label lblAskPassword;
        private System.Windows.Forms.Label lblPassword;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtectionAskPasswordDlg));
            this.mtbPassword = new ATV31ProtectionUtilities.NumericTextBox();
            this.lblAskPassword = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mtbPassword
            // 
            resources.ApplyResources(this.mtbPassword, "mtbPassword");
            this.mtbPassword.Name = "mtbPassword";
            this.mtbPassword.TextChanged += new System.EventHandler(this.mtbPassword_TextChanged);
            // 
            // lblAskPassword
            // 
            resources.ApplyResources(this.lblAskPassword, "lblAskPassword");
            this.lblAskPassword.Name = "lblAskPassword";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // ProtectionAskPasswordDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAskPassword);
            this.Controls.Add(this.mtbPassword);
            this.Controls.Add(this.lblPassword);
            this.DialogBoxStyle = GUILibraryInterfaces.DialogBox.DialogBoxStyle.DialogBoxOkCancelHelp;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ProtectionAskPasswordDlg";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.Title = "Protection: Ask password";
            this.Controls.SetChildIndex(this.lblPassword, 1);
            this.Controls.SetChildIndex(this.mtbPassword, 0);
            this.Controls.SetChildIndex(this.lblAskPassword, 2);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
