using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.UI.Shell
{
    /// <summary>The Shell's file open dialog coclass; cast an instance to <see cref="IFileDialog"/>.</summary>
    [ComImport]
    [Guid("DC1C5A9C-E88A-4DDE-A5A1-60F82A20AEF7")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public class FileOpenDialog
    {
    }

    [ComImport]
    [Guid("B4DB1657-70D7-485E-8E3E-6FCB5A5C1802")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public interface IModalWindow
    {
        void Show([Optional] HWND hwndOwner);
    }

    [ComImport]
    [Guid("2659B475-EEB8-48B7-8F07-B378810F48CF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public interface IShellItemFilter
    {
        [PreserveSig]
        HRESULT IncludeItem(IShellItem psi);

        [PreserveSig]
        HRESULT GetEnumFlagsForItem(IShellItem psi, out uint pgrfFlags);
    }

    [global::System.Flags]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum FILEOPENDIALOGOPTIONS : uint
    {
        FOS_PICKFOLDERS = 0x00000020,
        FOS_FORCEFILESYSTEM = 0x00000040,
        FOS_PATHMUSTEXIST = 0x00000800,
        FOS_FILEMUSTEXIST = 0x00001000,
    }
}

namespace Windows.Win32.UI.Shell.Common
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public partial struct COMDLG_FILTERSPEC
    {
        public PCWSTR pszName;
        public PCWSTR pszSpec;
    }
}

namespace Windows.Win32
{
    public static partial class PInvoke
    {
        [DllImport("SHELL32.dll", ExactSpelling = true, CharSet = CharSet.Unicode, PreserveSig = false)]
        public static extern void SHCreateItemFromParsingName(string pszPath, global::Windows.Win32.System.Com.IBindCtx? pbc, in global::System.Guid riid, [MarshalAs(UnmanagedType.Interface)] out global::Windows.Win32.UI.Shell.IShellItem ppv);
    }
}
