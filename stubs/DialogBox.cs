// Stand-in for the host's dialog-box library: a standard dialog with a command bar of OK, Cancel
// and Help buttons, and the function manager that shows such dialogs by name.
using System;
using System.Windows.Forms;
using GUILibraryInterfaces.Common.PropertyModel;

namespace GUILibraryInterfaces.Common.PropertyModel
{
    public enum OperationValue
    {
        None
    }

    // A property of a widget that the host can bind to an attribute of the device model.
    public class PSProperty
    {
        public string AttributeName { get; set; }

        public string AttributeType { get; set; }

        public OperationValue Operation { get; set; }
    }
}

namespace GUILibraryInterfaces.DialogBox
{
    public enum DialogBoxStyle
    {
        DialogBoxOkCancelHelp
    }

    // The codes the command bar's buttons give to OnButtonClicked
    public static class DialogBoxResult
    {
        public const int Ok = 1;
        public const int Cancel = 2;
        public const int Help = 3;
    }

    public class PSCommandBar : FlowLayoutPanel
    {
        public readonly Button buttonOK = new Button { Name = "buttonOK", Text = "OK" };
        public readonly Button buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel" };
        public readonly Button buttonHelp = new Button { Name = "buttonHelp", Text = "Help" };

        public PSCommandBar()
        {
            Dock = DockStyle.Bottom;
            Height = 36;
            FlowDirection = FlowDirection.RightToLeft;
            Controls.AddRange(new Control[] { buttonHelp, buttonCancel, buttonOK });
        }
    }

    public class PSDialogBoxStandard : Form
    {
        public PSDialogBoxStandard()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.Add(CommandBar);
            CommandBar.buttonOK.Click += (sender, e) => OnButtonClicked(sender, DialogBoxResult.Ok);
            CommandBar.buttonCancel.Click += (sender, e) => OnButtonClicked(sender, DialogBoxResult.Cancel);
            CommandBar.buttonHelp.Click += (sender, e) => OnButtonClicked(sender, DialogBoxResult.Help);
        }

        public PSCommandBar CommandBar { get; } = new PSCommandBar();

        public DialogBoxStyle DialogBoxStyle { get; set; }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public PSProperty PSBackColor { get; } = new PSProperty();

        public PSProperty PSVisible { get; } = new PSProperty();

        public PSProperty PSWidgetIdentifer { get; } = new PSProperty();

        // What the dialog gives back to the one who showed it
        public object[] Result { get; } = new object[1];

        public virtual void SetUserData(params object[] userData)
        {
        }

        public virtual void BuildLayout(string context)
        {
        }

        protected virtual bool ValidateDialog()
        {
            return true;
        }

        protected virtual void CancelOrCloseDialog()
        {
        }

        protected virtual void HelpDialog()
        {
        }

        protected virtual void OnButtonClicked(object sender, int result)
        {
            switch (result)
            {
                case DialogBoxResult.Ok:
                    if (ValidateDialog())
                        CloseDialogBox();
                    break;
                case DialogBoxResult.Cancel:
                    CancelOrCloseDialog();
                    CloseDialogBox();
                    break;
                case DialogBoxResult.Help:
                    HelpDialog();
                    break;
            }
        }

        protected void CloseDialogBox()
        {
            Close();
        }

        // No help file exists here: the topic's name is shown instead.
        protected void ShowHelp(string topic)
        {
            MessageBox.Show(this, topic, "Help");
        }
    }
}

namespace DD.FM.Architecture
{
    using GUILibraryInterfaces.DialogBox;

    public class FunctionsManagerBrick
    {
        // Shows the dialog class of that name modally and returns its result.
        public object[] DisplayComplexDialogBox(string name, params object[] userData)
        {
            Type type = Array.Find(GetType().Assembly.GetTypes(), t => t.Name == name);
            using (PSDialogBoxStandard dialog = (PSDialogBoxStandard)Activator.CreateInstance(type))
            {
                dialog.Tag = name;
                dialog.SetUserData(userData);
                dialog.BuildLayout(name);
                dialog.ShowDialog();
                return dialog.Result;
            }
        }
    }
}
