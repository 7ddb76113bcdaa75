// Stand-in for the host's device bricks and for the drive itself: the drive's parameter words
// are kept in memory by name, for as long as the program runs.
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace DD.SysDev.Architecture
{
    public interface IDeviceBrick : IServiceOwner
    {
        IDeviceBrick ParentDevice { get; }

        // The sub-devices, by name
        Dictionary<string, IDeviceBrick> SubDevices { get; }

        // A parameter word of the device; 0 when it was never written
        ushort ReadParameter(string name);

        void WriteParameter(string name, ushort value);
    }
}

namespace DD.SysDev.Device
{
    public class DeviceBrick : IDeviceBrick
    {
        private readonly Dictionary<string, ushort> m_Parameters = new Dictionary<string, ushort>();

        public DeviceBrick(IKernel kernel)
        {
            Kernel = kernel;
        }

        // A sub-device, held by its parent under the given name
        public DeviceBrick(DeviceBrick parentDevice, string name)
            : this(parentDevice.Kernel)
        {
            ParentDevice = parentDevice;
            parentDevice.SubDevices.Add(name, this);
        }

        public IKernel Kernel { get; }

        public IDeviceBrick ParentDevice { get; }

        public Dictionary<string, IDeviceBrick> SubDevices { get; } = new Dictionary<string, IDeviceBrick>();

        public ushort ReadParameter(string name)
        {
            ushort value;
            m_Parameters.TryGetValue(name, out value);
            return value;
        }

        public void WriteParameter(string name, ushort value)
        {
            m_Parameters[name] = value;
        }
    }
}
