/*
 * Tests ProtectionManager directly on test drives, with no dialogs or services involved. The tests
 * cover which of the four actions ask for the password for given words, what VerifyPassword
 * accepts before and after FinalizeProtection, and when CreatePassword writes the words.
 */
using DD.SysDev.Device;
using Xunit;
using static ATV31Protection.ProtectionManager;

namespace ATV31Protection.Tests
{
    public class ProtectionManagerTests
    {
        // Whether edit, upload, download and connect ask for the password
        private static bool[] Asks(ushort password, ushort rights)
        {
            ProtectionManager manager = new ProtectionManager(TestDrive.Make(password, rights));
            // The order is edit, upload, download, connect, which every expected array below
            // follows.
            return new[] { manager.AskPasswordForEditConf(), manager.AskPasswordForUpload(), manager.AskPasswordForDownload(), manager.AskPasswordForConnectDevice() };
        }

        [Fact]
        public void EachRightDecidesWhichActionsAskForThePassword()
        {
            // A password word of 0 means no password, so nothing asks whatever the rights are.
            Assert.Equal(new[] { false, false, false, false }, Asks(0, RIGHT_CONF_PROTECTED));
            // With rights 0, edit asks only when RIGHT_CONF_PROTECTED is set, while the other
            // three ask because their allowing bits are clear.
            Assert.Equal(new[] { false, true, true, true }, Asks(1234, 0));
            Assert.Equal(new[] { true, true, true, true }, Asks(1234, RIGHT_CONF_PROTECTED));
            // Bit 0x0002 frees upload and download together; connect still needs bit 0x0004.
            Assert.Equal(new[] { false, false, false, true }, Asks(1234, RIGHT_AUTHORIZED));
            Assert.Equal(new[] { false, true, true, false }, Asks(1234, RIGHT_CONF_AUTHORIZED));
        }

        [Fact]
        public void VerifyPasswordAcceptsOnlyTheDrivesPassword()
        {
            ProtectionManager manager = new ProtectionManager(TestDrive.Make(1234, 0));
            Assert.True(manager.VerifyPassword(1234));
            Assert.False(manager.VerifyPassword(4321));
            // FinalizeProtection clears only the manager's copy, so even 1234 fails afterwards
            // although the drive still holds it.
            manager.FinalizeProtection();
            Assert.False(manager.VerifyPassword(1234));
            // 0 is the no-password value, so it never verifies, even on an empty drive.
            Assert.False(new ProtectionManager(TestDrive.Make(0, 0)).VerifyPassword(0));
        }

        [Fact]
        public void CreatePasswordRefusesAMismatchAndAPasswordBelowTwoElseWritesBothWords()
        {
            DeviceBrick drive = TestDrive.Make(0, 0);
            TransfertRights rights = new TransfertRights { m_ConfProtected = true, m_ConfAuthorized = true };
            // A mismatch and the value 1, which is below MIN_PASSWORD (2), are both refused before
            // anything is written, so the drive still reads 0.
            Assert.False(new ProtectionManager(drive).CreatePassword(1234, 1235, rights));
            Assert.False(new ProtectionManager(drive).CreatePassword(1, 1, rights));
            Assert.Equal(0, drive.ReadParameter(PASSWORD_PARAMETER));

            Assert.True(new ProtectionManager(drive).CreatePassword(1234, 1234, rights));
            Assert.Equal(1234, drive.ReadParameter(PASSWORD_PARAMETER));
            // Ticking the configuration-protected and configuration-authorized boxes gives 0x0001
            // | 0x0004 = 0x0005.
            Assert.Equal(RIGHT_CONF_PROTECTED | RIGHT_CONF_AUTHORIZED, drive.ReadParameter(RIGHTS_PARAMETER));
        }
    }
}
