// The CsWin32 output this part was built from declared types in these namespaces; the files here
// name them in using directives only, so they are declared (empty) to keep those directives valid.
namespace Windows.Win32.Graphics.Direct3D11 { }
namespace Windows.Win32.Security.Credentials { }
namespace Windows.Win32.Storage.Packaging.Appx { }
namespace Windows.Win32.System.ComponentServices { }
namespace Windows.Win32.System.DeviceQuery { }
namespace Windows.Win32.System.Hpc { }
namespace Windows.Win32.System.ParallelPrograms { }
namespace Windows.Win32.System.Pipes { }
namespace Windows.Win32.System.SystemServices { }
namespace Windows.Win32.UI.Shell.Common { }
namespace Windows.Win32.Media.DxMediaObjects { }
namespace Windows.Win32.Media.KernelStreaming { }
namespace Windows.Win32.Media.Audio { }
namespace Windows.Win32.Graphics.Dxgi.Common { }
namespace Windows.Win32.UI.Shell.PropertiesSystem { }
