using ArchitectureLayer.Architecture;
using DD.FM.Architecture;
using DD.SysDev.Device;
using Xunit;

// WinForms under Mono wants one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ATV31Protection.Tests
{
    internal static class TestDrive
    {
        // A drive joined as the host joins it, holding the given protection words.
        public static DeviceBrick Make(ushort password, ushort rights)
        {
            Kernel kernel = new Kernel();
            kernel.ElementsProvider.AddElement("ATV31#FunctionModule#FunctionModule.DD.UserFunctions", new FunctionsManagerBrick());
            DeviceBrick drive = new DeviceBrick(new DeviceBrick(kernel), "ATV31");
            drive.WriteParameter(ProtectionManager.PASSWORD_PARAMETER, password);
            drive.WriteParameter(ProtectionManager.RIGHTS_PARAMETER, rights);
            return drive;
        }
    }
}
