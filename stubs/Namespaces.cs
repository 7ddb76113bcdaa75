// Stand-in for the host: the host's namespaces that the plug-in names in its usings and takes
// nothing from. They are declared empty so that those usings compile.
namespace DD.EM.DataProxy.Ext { }
namespace DD.EM.Manager.DataProxy.Extensions { }
namespace DD.FM { }
namespace DD.FM.DataProxy.Ext { }
namespace DD.FM.DataProxy.ICPackage { }
namespace DD.FM.DataProxy.Messages { }
namespace DD.SysDev.Device.Descriptors { }
namespace DD.SysDev.Device.Helpers { }
namespace DD.SysDev.Device.Protocols { }
namespace DD.SysDev.Device.Signals { }
namespace DD.SysDev.Device.Signals.TagsManager { }
namespace DD.SysDev.Device.Signals.Utilities { }
namespace DD.SysDev.PF.Message { }
namespace DD.SysDev.PF.Status { }
namespace DD.SysDev.PF.StatusInterface { }
namespace DD.SysDev.Protocol { }
namespace DD.SysDev.Protocol.Message { }
namespace DD.SysDev.Protocol.Status { }
namespace DD.SysDev.Protocol.Tools { }
namespace ProtocolsManager { }
