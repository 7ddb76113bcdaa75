// Stand-in for the host's architecture layer: the kernel that finds elements by path and the
// services that the host calls. Only what the plug-in calls is here.
using System.Collections.Generic;
using ArchitectureLayer.Architecture;

namespace ArchitectureLayer.Architecture
{
    public interface IArchitectureElement
    {
        IKernel Kernel { get; }
    }

    public interface IKernel
    {
        ElementsProvider ElementsProvider { get; }
    }

    public class Kernel : IKernel
    {
        public ElementsProvider ElementsProvider { get; } = new ElementsProvider();
    }

    // The elements of the architecture, each at its path.
    public class ElementsProvider
    {
        private readonly Dictionary<string, object> m_Elements = new Dictionary<string, object>();

        public void AddElement(string path, object element)
        {
            m_Elements[path] = element;
        }

        // null when nothing of that type stands at the path
        public T GetElement<T>(string path) where T : class
        {
            object element;
            m_Elements.TryGetValue(path, out element);
            return element as T;
        }
    }
}

namespace ArchitectureLayer.Services
{
    public interface IServiceOwner : IArchitectureElement
    {
    }

    // A service the host calls with arguments and that answers at once.
    public abstract class SynchronousService
    {
        protected readonly IKernel kernel;

        protected SynchronousService(string serviceId, IServiceOwner owner)
        {
            kernel = owner.Kernel;
        }

        public object[] Execute(params object[] arguments)
        {
            return DoExecute(arguments);
        }

        protected abstract object[] DoExecute(params object[] arguments);
    }

    // A function of a device that the host runs from its menus.
    public abstract class FunctionService
    {
        protected readonly IKernel kernel;

        protected FunctionService(string functionModelId, string serviceId, IArchitectureElement owner)
        {
            kernel = owner.Kernel;
        }

        public bool Execute()
        {
            return ExecuteFunction();
        }

        protected abstract bool ExecuteFunction();
    }
}
