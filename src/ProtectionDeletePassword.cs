/*
 * Implements the function that removes the device password after the user enters the current one.
 * ExecuteFunction shows ProtectionDeletePasswordDlg in a loop, passes the parsed password to the
 * ProtectionManager's DeletePassword and reports the outcome. A failed deletion shows a warning
 * and reopens the dialog, while success or any non-OK dialog result ends the loop. The manager
 * created for the call is handed to FinalizeProtection in a finally block, and the kernel for the
 * dialog comes from the owning device brick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.EM.Manager.DataProxy.Extensions;
using DD.FM;
using DD.FM.Architecture;
using DD.FM.DataProxy.Ext;
using DD.FM.DataProxy.ICPackage;
using DD.FM.DataProxy.Messages;
using DD.SysDev.Architecture;
using DD.SysDev.Device;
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
    // Implementation of class 'ProtectionDeletePassword'
    //
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

    internal class ProtectionDeletePassword : FunctionService
    {
#region public functions
#region public Functions: IFunction implementation

        //----------------------------------------------------
        //
        // Public: IFunction implementation (beginning)
        //
        //----------------------------------------------------

        protected override bool ExecuteFunction()
        {
            // The caller receives true after a successful deletion and also after a cancel,
            // because each pass resets the value before checking the dialog result.
            bool bRet = true;

            ProtectionManager protectionManager = new ProtectionManager(m_DeviceBrick);
            try
            {
                do
                {
                    ProtectionDeletePasswordDlg.ResultDlg result = ProtectionDeletePasswordDlg.ShowModal(m_Kernel);
                    // The reset on each pass lets a cancel after a failed attempt leave the loop
                    // instead of repeating it.
                    bRet = true;

                    if ((null != result) && (ProtectionDeletePasswordDlg.ModalResult.mrOk == result.modalResult))
                    {
                        try
                        {
                            // Parse errors, such as a value above 65535 or text that is not a
                            // number, are caught and handled like a refused password. The warning
                            // shows and the dialog comes back.
                            bRet = protectionManager.DeletePassword(ushort.Parse(result.password));
                        }
                        catch (Exception)
                        {
                            bRet = false;
                        }

                        // Success uses the information icon and failure uses the warning icon,
                        // both under the same title.
                        if (bRet)
                        {
                            // show information message
                            // build and show message
                            MsgConf oMsgConf = new MsgConf((MsgIco)MsgBox.msgICO_Information,
                                                           (MsgStyle)MsgBox.msgSTYLE_Window,
                                                           (MsgBt)MsgBox.msgBUTTON_OK,
                                                           Properties.Resources.PROTECTION_TITLE_DELETE_PASSWORD);
                            
                            List<string> lMsg = new List<string>();
                            lMsg.Add(Properties.Resources.PROTECTION_PASSWORD_DELETION_SUCCESSFULL);
                            CommonMessageBox.ShowModal(oMsgConf, lMsg, kernel);
                        }
                        else
                        {
                            // show error message
                            // build and show message
                            MsgConf oMsgConf = new MsgConf((MsgIco)MsgBox.msgICO_Warning,
                                                           (MsgStyle)MsgBox.msgSTYLE_Window,
                                                           (MsgBt)MsgBox.msgBUTTON_OK,
                                                           Properties.Resources.PROTECTION_TITLE_DELETE_PASSWORD);

                            List<string> lMsg = new List<string>();
                            lMsg.Add(Properties.Resources.PROTECTION_PASSWORD_DELETION_FAILED);
                            CommonMessageBox.ShowModal(oMsgConf, lMsg, kernel);
                        }
                    }

                } while (!bRet);
            }
            finally
            {
                protectionManager.FinalizeProtection();
            }

            return bRet;
        }
#endregion
#endregion

#region private member
#region private members:  Construction/Destruction

        public ProtectionDeletePassword(IArchitectureElement serviceOwner)
            : base(_FunctionModelId, _ServiceId, serviceOwner)
        {
            // This is a direct cast, so an owner that is not an IDeviceBrick throws
            // InvalidCastException before the kernel is read.
            m_DeviceBrick = (IDeviceBrick)serviceOwner;
            m_Kernel = m_DeviceBrick.Kernel;
        }
#endregion
        //---------------------------------------------------------
        // member variables
        //---------------------------------------------------------

        // FunctionModel Model Id
        public const string _FunctionModelId = "ProtectionDeletePasswordFunction";
        // Service Id
        public const string _ServiceId = "ProtectionDeletePasswordFunction";

        // The DeviceModel
        private readonly IDeviceBrick m_DeviceBrick;

        /// <summary>
        /// The device brick's kernel is used to open the dialog. The message boxes use the
        /// inherited kernel instead.
        /// </summary>
        private IKernel m_Kernel;
#endregion
    };

}    // namespace ATV31Protection
