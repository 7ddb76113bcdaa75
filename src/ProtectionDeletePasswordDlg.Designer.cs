using GUILibraryInterfaces.Common.PropertyModel;

namespace ATV31Protection
{
    partial class ProtectionDeletePasswordDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtectionDeletePasswordDlg));
            this.lblDeletePassword = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.mtbPassword = new ATV31ProtectionUtilities.NumericTextBox();
            this.SuspendLayout();
            // 
            // lblDeletePassword
            // 
            resources.ApplyResources(this.lblDeletePassword, "lblDeletePassword");
            this.lblDeletePassword.Name = "lblDeletePassword";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // mtbPassword
            // 
            this.mtbPassword.BackColor = System.Drawing.Color.White;
            this.mtbPassword.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.mtbPassword, "mtbPassword");
            this.mtbPassword.Name = "mtbPassword";
            this.mtbPassword.TextChanged += new System.EventHandler(this.mtbPassword_TextChanged);
            // 
            // ProtectionDeletePasswordDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDeletePassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.mtbPassword);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ProtectionDeletePasswordDlg";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = OperationValue.None;
            this.Title = "Protection: Remove password";
            this.Controls.SetChildIndex(this.mtbPassword, 0);
            this.Controls.SetChildIndex(this.lblPassword, 0);
            this.Controls.SetChildIndex(this.lblDeletePassword, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDeletePassword;
        private System.Windows.Forms.Label lblPassword;
        private ATV31ProtectionUtilities.NumericTextBox mtbPassword;
    }
}
