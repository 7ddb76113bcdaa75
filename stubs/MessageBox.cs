// Stand-in for the host's message boxes: a plain modal window with a title, the message's lines
// and an OK button.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ArchitectureLayer.Architecture;

namespace Panels.Common
{
    public enum MsgIco
    {
        Information,
        Warning
    }

    public enum MsgStyle
    {
        Window
    }

    public enum MsgBt
    {
        OK
    }

    public static class MsgBox
    {
        public const int msgICO_Information = (int)MsgIco.Information;
        public const int msgICO_Warning = (int)MsgIco.Warning;
        public const int msgSTYLE_Window = (int)MsgStyle.Window;
        public const int msgBUTTON_OK = (int)MsgBt.OK;
    }

    public class MsgConf
    {
        public MsgConf(MsgIco icon, MsgStyle style, MsgBt buttons, string title)
        {
            Title = title;
        }

        public string Title { get; }
    }

    public static class CommonMessageBox
    {
        public static void ShowModal(MsgConf conf, List<string> lines, IKernel kernel)
        {
            using (Form form = new Form())
            {
                Button buttonOK = new Button { Name = "buttonOK", Text = "OK", Location = new Point(238, 84), DialogResult = DialogResult.OK };
                form.Text = conf.Title;
                form.ClientSize = new Size(325, 120);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.AcceptButton = buttonOK;
                form.Controls.Add(new Label { Name = "lblMessage", Text = string.Join(Environment.NewLine, lines), Location = new Point(12, 12), Size = new Size(301, 60) });
                form.Controls.Add(buttonOK);
                form.ShowDialog();
            }
        }
    }
}
