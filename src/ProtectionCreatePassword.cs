/*
 * Implements the function that lets the user set a new device password together with its transfer
 * rights. ExecuteFunction opens ProtectionCreatePasswordDlg once and copies its three checkbox
 * values into a ProtectionManager.TransfertRights. It passes both parsed passwords and those
 * rights to CreatePassword, then reports success or failure in an information message box. The
 * ProtectionManager built for the call is handed to FinalizeProtection in a finally block. The
 * kernel used to find the dialog comes from the owning device brick in the constructor.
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
    // Implementation of class 'ProtectionCreatePassword'
    //
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

    internal class ProtectionCreatePassword : FunctionService
    {
#region public functions
#region public Functions: IFunction implementation

        //----------------------------------------------------
        //
        // Public: IFunction implementation (beginning)
        //
        //----------------------------------------------------

        /// <summary>
        /// Asks for a new password and creates it on the device
        /// </summary>
        protected override bool ExecuteFunction()
        {
            // bRet starts true, so a cancelled or failed dialog returns true without calling
            // CreatePassword or showing any message.
            bool bRet = true;
            ProtectionManager protectionManager = new ProtectionManager(m_DeviceBrick);
            try
            {
                ProtectionCreatePasswordDlg.ResultDlg result = ProtectionCreatePasswordDlg.ShowModal(m_Kernel);
                // Creation is skipped for a null result, which occurs when the dialog returned
                // something other than a ResultDlg, and for any modalResult other than mrOk.
                if ((null != result) && (ProtectionCreatePasswordDlg.ModalResult.mrOk == result.modalResult))
                {
                    ProtectionManager.TransfertRights transfertRights = new ProtectionManager.TransfertRights();

                    transfertRights.m_Authorized = result.transfertAuthorized;
                    transfertRights.m_ConfProtected = result.configurationProtected;
                    transfertRights.m_ConfAuthorized = result.configurationAuthorized;


                    try
                    {
                        // The dialog accepts only a new password from 2 to 65535 and enables OK
                        // only when both boxes match, so both parses normally succeed with equal
                        // values. Any parse exception is still caught and reported as a failed
                        // creation.
                        bRet = protectionManager.CreatePassword(ushort.Parse(result.newPassword), ushort.Parse(result.confirmedNewPassword), transfertRights);
                    }
                    catch (Exception)
                    {
                        bRet = false;
                    }

                    // Both outcomes use the information icon and the same title; only the message
                    // text differs.
                    if (bRet)
                    {
                        // build and show message
                        MsgConf oMsgConf = new MsgConf((MsgIco)MsgBox.msgICO_Information,
                                                       (MsgStyle)MsgBox.msgSTYLE_Window,
                                                       (MsgBt)MsgBox.msgBUTTON_OK,
                                                       Properties.Resources.PROTECTION_TITLE_CREATE_PASSWORD);

                        List<string> lMsg = new List<string>();
                        lMsg.Add(Properties.Resources.PROTECTION_PASSWORD_CREATION_SUCCESSFULL);
                        CommonMessageBox.ShowModal(oMsgConf, lMsg, kernel);
                    }
                    else
                    {
                        // show message
                        // build and show message
                        MsgConf oMsgConf = new MsgConf((MsgIco)MsgBox.msgICO_Information,
                                                       (MsgStyle)MsgBox.msgSTYLE_Window,
                                                       (MsgBt)MsgBox.msgBUTTON_OK,
                                                       Properties.Resources.PROTECTION_TITLE_CREATE_PASSWORD);

                        List<string> lMsg = new List<string>();
                        lMsg.Add(Properties.Resources.PROTECTION_PASSWORD_CREATION_FAILED);
                        CommonMessageBox.ShowModal(oMsgConf, lMsg, kernel);
                    }
                }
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

        public ProtectionCreatePassword(IArchitectureElement serviceOwner)
            : base(_FunctionModelId, _ServiceId, serviceOwner)
        {
            // This is a direct cast, so an owner that is not an IDeviceBrick throws
            // InvalidCastException here, before m_Kernel is read.
            m_DeviceBrick = (IDeviceBrick)serviceOwner;
            m_Kernel = m_DeviceBrick.Kernel;
        }
#endregion
        //---------------------------------------------------------
        // member variables
        //---------------------------------------------------------

        // FunctionModel Model Id
        public const string _FunctionModelId = "ProtectionCreatePasswordFunction";
        // Service Id
        public const string _ServiceId = "ProtectionCreatePasswordFunction";

        // The DeviceModel
        private readonly IDeviceBrick m_DeviceBrick;
        
        /// <summary>
        /// The device brick's kernel is passed to ShowModal to locate the function manager. The
        /// message boxes use the inherited kernel instead.
        /// </summary>
        private IKernel m_Kernel;
#endregion
    }; // class ProtectionCreatePassword

}    // namespace ATV31Protection
