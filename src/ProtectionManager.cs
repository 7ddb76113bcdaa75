using DD.SysDev.Architecture;

namespace ATV31Protection
{
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    //
    // Implementation of class 'ProtectionManager'
    //
    //////////////////////////////////////////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Keeps the drive's password and its transfer rights. Both are parameter words of the drive,
    /// read when the manager is created and written through the device brick.
    /// </summary>
    internal class ProtectionManager
    {
        // What the user may do without the password
        public class TransfertRights
        {
            // The configuration may not be edited without the password
            public bool m_ConfProtected;

            // Upload and download are allowed without the password
            public bool m_Authorized;

            // Connecting to the drive is allowed without the password
            public bool m_ConfAuthorized;
        }

        // The drive's parameter words that hold the protection
        public const string PASSWORD_PARAMETER = "ProtectionPassword";
        public const string RIGHTS_PARAMETER = "ProtectionRights";

        // Bits of the rights word
        public const ushort RIGHT_CONF_PROTECTED = 0x0001;
        public const ushort RIGHT_AUTHORIZED = 0x0002;
        public const ushort RIGHT_CONF_AUTHORIZED = 0x0004;

        public ProtectionManager(IDeviceBrick deviceBrick)
        {
            m_DeviceBrick = deviceBrick;
            m_Password = m_DeviceBrick.ReadParameter(PASSWORD_PARAMETER);
            m_Rights = m_DeviceBrick.ReadParameter(RIGHTS_PARAMETER);
        }

#region public functions
        public bool AskPasswordForEditConf()
        {
            return IsPasswordSet() && IsRightSet(RIGHT_CONF_PROTECTED);
        }

        public bool AskPasswordForUpload()
        {
            return IsPasswordSet() && !IsRightSet(RIGHT_AUTHORIZED);
        }

        public bool AskPasswordForDownload()
        {
            return IsPasswordSet() && !IsRightSet(RIGHT_AUTHORIZED);
        }

        public bool AskPasswordForConnectDevice()
        {
            return IsPasswordSet() && !IsRightSet(RIGHT_CONF_AUTHORIZED);
        }

        public bool VerifyPassword(ushort password)
        {
            return IsPasswordSet() && (m_Password == password);
        }

        /// <summary>
        /// Writes a new password and its rights to the drive. A password already on the drive must
        /// be deleted first, which asks for it.
        /// </summary>
        public bool CreatePassword(ushort password, ushort confirmation, TransfertRights transfertRights)
        {
            if ((password != confirmation) || (password < MIN_PASSWORD) || IsPasswordSet())
                return false;

            ushort rights = 0;
            if (transfertRights.m_ConfProtected)
                rights |= RIGHT_CONF_PROTECTED;
            if (transfertRights.m_Authorized)
                rights |= RIGHT_AUTHORIZED;
            if (transfertRights.m_ConfAuthorized)
                rights |= RIGHT_CONF_AUTHORIZED;

            WriteProtection(password, rights);
            return true;
        }

        public bool DeletePassword(ushort password)
        {
            if (!VerifyPassword(password))
                return false;

            WriteProtection(NO_PASSWORD, 0);
            return true;
        }

        // Drops what was read, so a finished manager holds no password.
        public void FinalizeProtection()
        {
            m_Password = NO_PASSWORD;
            m_Rights = 0;
        }
#endregion

#region private functions
        private bool IsPasswordSet()
        {
            return NO_PASSWORD != m_Password;
        }

        private bool IsRightSet(ushort right)
        {
            return 0 != (m_Rights & right);
        }

        private void WriteProtection(ushort password, ushort rights)
        {
            m_DeviceBrick.WriteParameter(PASSWORD_PARAMETER, password);
            m_DeviceBrick.WriteParameter(RIGHTS_PARAMETER, rights);
            m_Password = password;
            m_Rights = rights;
        }
#endregion

#region private Members
        // The password word holds 0 when there is no password; 1 is not accepted either.
        private const ushort NO_PASSWORD = 0;
        private const ushort MIN_PASSWORD = 2;

        private readonly IDeviceBrick m_DeviceBrick;

        private ushort m_Password;

        private ushort m_Rights;
#endregion
    }; // class ProtectionManager

}    // namespace ATV31Protection
