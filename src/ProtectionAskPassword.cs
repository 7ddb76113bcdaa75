/*
 * Runs a synchronous service that, given an action code, asks a ProtectionManager whether that
 * action needs a password. If it does, the service keeps showing the password dialog until the
 * device accepts a password or the user backs out. DoExecute creates a new ProtectionManager for
 * each call and routes the action code through AskPasswordForAction. It collects the typed text
 * through AskForPassword and ProtectionAskPasswordDlg.ShowModal, then hands the manager to
 * FinalizeProtection in a finally block. The constructor scans the parent device's sub-device keys
 * once and stores a drive name in _DriveName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ArchitectureLayer.Services;
using DD.EM.Manager.DataProxy.Extensions;
using DD.FM;
using DD.FM.Architecture;
using DD.FM.DataProxy.Ext;
using DD.FM.DataProxy.ICPackage;
using DD.FM.DataProxy.Messages;
using DD.SysDev.Architecture;
using DD.SysDev.Device.Descriptors;
using DD.SysDev.Device.Helpers;
using DD.SysDev.Device.Protocols;
using DD.SysDev.Device.Signals;
using DD.SysDev.Device.Signals.TagsManager;
using DD.SysDev.Device.Signals.Utilities;
using DD.SysDev.PF.Message;
using DD.SysDev.PF.Status;
using DD.SysDev.PF.StatusInterface;
using DD.SysDev.Protocol;
using DD.SysDev.Protocol.Message;
using DD.SysDev.Protocol.Status;
using Panels.Common;

namespace ATV31Protection
{
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    //
    // Implementation of class 'ProtectionAskPassword'
    //
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

    internal class ProtectionAskPassword : SynchronousService
    {
        /// <summary>
        /// DoExecute reads one of these action codes from arguments[0]. A code outside 0 to 3
        /// matches no case in AskPasswordForAction, so no password is asked and the service returns
        /// true.
        /// </summary>
        public const ushort PROTECTION_ACTION_EDIT_CONF = 0;
        public const ushort PROTECTION_ACTION_UPLOAD = 1;
        public const ushort PROTECTION_ACTION_DOWNLOAD = 2;
        public const ushort PROTECTION_ACTION_CONNECT_DEVICE = 3;

        public ProtectionAskPassword(IDeviceBrick serviceOwner)
            : base(DEVICE_SERVICE_ID, serviceOwner)
        {
            // This is stored before SetCurrentDriveInformation runs, because that method reads
            // m_DeviceBrick.
            m_DeviceBrick = serviceOwner;
            SetCurrentDriveInformation();
        }

#region private functions
        //-------------------------------------------------------------------------
        /// <summary>
        /// Asks for the password when the action is protected
        /// parameter : action
        ///             0 edit conf
        ///             1 upload
        ///             2 download
        ///             3 connect device
        /// output : true if no password is needed or the password is correct
        ///          false if the user cancelled
        /// </summary>
        //------------------------------------------------------------------------- 
        protected override object[] DoExecute(params object[] arguments)
        {
            // The result holds a single bool. It starts true, so an action without protection
            // succeeds without showing any dialog.
            object[] aRet = new object[1];
            aRet[0] = true;

            // The finally block below hands this manager to FinalizeProtection, even when a dialog
            // or message box throws.
            ProtectionManager protectionManager = new ProtectionManager(m_DeviceBrick);

            try
            {
                // Is there password protection ?
                if (AskPasswordForAction(ref protectionManager, (ushort)arguments[0]))
                {
                    // Each pass shows the dialog once. The loop ends only when the password is
                    // verified or the dialog does not return OK, so a wrong password brings the
                    // dialog back after the warning.
                    do
                    {
                        aRet[0] = true;
                        string password;
                        if (true == AskForPassword(out password))
                        {
                            try
                            {
                                // ushort.Parse throws on text that is not a number from 0 to
                                // 65535. For example, "70000" raises OverflowException, and the
                                // catch turns it into a failed attempt with the same warning as a
                                // wrong password.
                                aRet[0] = protectionManager.VerifyPassword(ushort.Parse(password));
                            }
                            catch (Exception)
                            {
                                aRet[0] = false;
                            }

                            // Display a popup stating that the password is not correct
                            if (false == (bool)aRet[0])
                            {
                                // build and show message
                                MsgConf oMsgConf = new MsgConf((MsgIco)MsgBox.msgICO_Warning,
                                                               (MsgStyle)MsgBox.msgSTYLE_Window,
                                                               (MsgBt)MsgBox.msgBUTTON_OK,
                                                               Properties.Resources.PROTECTION_TITLE_ASK_PASSWORD);

                                List<string> lMsg = new List<string>();
                                lMsg.Add(Properties.Resources.PROTECTION_PASSWORD_INCORRECT);
                                CommonMessageBox.ShowModal(oMsgConf, lMsg, kernel);
                            }
                        }
                        else
                        {
                            // A cancel, a dialog error or a null result all end here with false,
                            // and break leaves the loop without another prompt.
                            aRet[0] = false;
                            break;
                        }

                    } while (!(bool)aRet[0]);
                }
            }
            finally
            {
                protectionManager.FinalizeProtection();
            }

            return aRet;
        }

        /// <summary>
        /// Returns true only when the dialog result exists and carries mrOk. With mrCancel, mrNone
        /// or mrError it returns false and leaves password empty.
        /// </summary>
        private bool AskForPassword(out string password)
        {
            bool bRet = false;
            password = string.Empty;

            ProtectionAskPasswordDlg.ResultDlg res = ProtectionAskPasswordDlg.ShowModal(this.kernel);
            if ((null != res) && (ProtectionAskPasswordDlg.ModalResult.mrOk == res.modalResult))
            {
                password = res.password;
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Maps the action code to the manager's matching query, and returns true when that action
        /// is protected. Unknown codes leave the result false.
        /// </summary>
        private bool AskPasswordForAction(ref ProtectionManager protectionManager, ushort action)
        {
            bool bProtectionExist = false;

            switch (action)
            {
                case PROTECTION_ACTION_EDIT_CONF:
                    bProtectionExist = protectionManager.AskPasswordForEditConf();
                    break;

                case PROTECTION_ACTION_UPLOAD:
                    bProtectionExist = protectionManager.AskPasswordForUpload();
                    break;

                case PROTECTION_ACTION_DOWNLOAD:
                    bProtectionExist = protectionManager.AskPasswordForDownload();
                    break;

                case PROTECTION_ACTION_CONNECT_DEVICE:
                    bProtectionExist = protectionManager.AskPasswordForConnectDevice();
                    break;
            }

            return bProtectionExist;
        }

        private void SetCurrentDriveInformation()
        {
            // The scan is skipped when there is no brick, no parent device or no sub-devices, so
            // _DriveName keeps its default.
            if ((null != m_DeviceBrick) && (null != m_DeviceBrick.ParentDevice) && (0 < m_DeviceBrick.ParentDevice.SubDevices.Count))
            {
                // Determine if it's ATV31 or ATV312
                foreach (string s in m_DeviceBrick.ParentDevice.SubDevices.Keys)
                {
                    // Only a key ending in "31" changes the name, and the first match stops the
                    // loop. For example, "Drive31" gives DriveAtv31, while "Drive312" ends in "12"
                    // and keeps the default.
                    if (s.EndsWith("31"))
                    {
                        _DriveName = "DriveAtv31";
                        break;
                    }
                }
            }
        }
#endregion

#region private Members
        //---------------------------------------------------------
        // member variables
        //---------------------------------------------------------

        // FunctionModel Model Id
        private const string DEVICE_SERVICE_ID = "ProtectionAskPassword";

        // The DeviceModel
        protected readonly IDeviceBrick m_DeviceBrick;

        /// <summary>
        /// This default is kept when no sub-device key ends in "31".
        /// </summary>
        string _DriveName = "DriveAtv312";

#endregion
    };

}    // namespace ATV31Protection
