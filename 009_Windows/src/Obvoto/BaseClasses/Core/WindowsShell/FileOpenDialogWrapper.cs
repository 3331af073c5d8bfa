using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.Shell.Common;

namespace Obvoto.BaseClasses.Core.WindowsShell;

/// <summary>
/// The Shell's file open dialog, owned by <see cref="WindowHandle"/>: picks one file of <see cref="FileTypes"/>,
/// or a folder when <see cref="IsFolderPicker"/> is set, starting in <see cref="DefaultFolder"/>.
/// </summary>
public sealed class FileOpenDialogWrapper
{
    private const int ErrorCancelled = unchecked((int)0x800704C7);

    public HWND WindowHandle { get; init; }

    public string? DefaultFolder { get; init; }

    public bool IsFolderPicker { get; init; }

    /// <summary>Description and pattern (e.g. "*.json", several separated by ';') of each file type offered.</summary>
    public List<(string Description, string Pattern)> FileTypes { get; init; } = [];

    /// <summary>The picked path, or null when the dialog was cancelled.</summary>
    public Task<string?> ShowAsync() => Task.FromResult(Show());

    private unsafe string? Show()
    {
        var dialog = (IFileDialog)new FileOpenDialog();
        try
        {
            FILEOPENDIALOGOPTIONS options;
            dialog.GetOptions(&options);
            options |= FILEOPENDIALOGOPTIONS.FOS_FORCEFILESYSTEM | FILEOPENDIALOGOPTIONS.FOS_PATHMUSTEXIST;
            options |= IsFolderPicker ? FILEOPENDIALOGOPTIONS.FOS_PICKFOLDERS : FILEOPENDIALOGOPTIONS.FOS_FILEMUSTEXIST;
            dialog.SetOptions(options);

            if (!IsFolderPicker && FileTypes.Count > 0)
            {
                var strings = new List<GCHandle>();
                var specs = new COMDLG_FILTERSPEC[FileTypes.Count];
                try
                {
                    for (int i = 0; i < FileTypes.Count; i++)
                    {
                        specs[i].pszName = Pin(FileTypes[i].Description, strings);
                        specs[i].pszSpec = Pin(FileTypes[i].Pattern, strings);
                    }

                    fixed (COMDLG_FILTERSPEC* first = specs)
                    {
                        dialog.SetFileTypes((uint)specs.Length, first);
                    }
                }
                finally
                {
                    strings.ForEach(s => s.Free());
                }
            }

            if (!string.IsNullOrEmpty(DefaultFolder))
            {
                try
                {
                    PInvoke.SHCreateItemFromParsingName(DefaultFolder, null, typeof(IShellItem).GUID, out var folder);
                    dialog.SetFolder(folder);
                }
                catch (COMException)
                {
                    // A folder that no longer exists leaves the dialog where the Shell would open it.
                }
            }

            try
            {
                dialog.Show(WindowHandle);
            }
            catch (COMException e) when (e.HResult == ErrorCancelled)
            {
                return null;
            }

            dialog.GetResult(out var item);
            PWSTR path = item.GetDisplayName(SIGDN.SIGDN_FILESYSPATH);
            try
            {
                return new string(path.Value);
            }
            finally
            {
                Marshal.FreeCoTaskMem((nint)path.Value);
            }
        }
        finally
        {
            Marshal.ReleaseComObject(dialog);
        }
    }

    private static unsafe PCWSTR Pin(string value, List<GCHandle> handles)
    {
        var handle = GCHandle.Alloc(value + '\0', GCHandleType.Pinned);
        handles.Add(handle);
        return (char*)handle.AddrOfPinnedObject();
    }
}
