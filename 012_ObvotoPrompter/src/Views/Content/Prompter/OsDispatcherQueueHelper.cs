using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.System.WinRT;

namespace Obvoto.Prompter.Views.Content.Prompter;

/// <summary>
/// Makes sure the current thread has a system (Windows.System) dispatcher queue, which the
/// Windows.UI.Composition compositor of the WebView2 host needs; one is created on first use and
/// kept for the thread's lifetime.
/// </summary>
internal static class OsDispatcherQueueHelper
{
    [ThreadStatic]
    private static Windows.System.DispatcherQueueController? _controller;

    internal static void EnsureForCurrentThread()
    {
        if (Windows.System.DispatcherQueue.GetForCurrentThread() is not null)
        {
            return;
        }

        var options = new DispatcherQueueOptions
        {
            dwSize = (uint)Marshal.SizeOf<DispatcherQueueOptions>(),
            threadType = DISPATCHERQUEUE_THREAD_TYPE.DQTYPE_THREAD_CURRENT,
            apartmentType = DISPATCHERQUEUE_THREAD_APARTMENTTYPE.DQTAT_COM_STA,
        };
        Native.CreateDispatcherQueueController(options, out _controller).ThrowOnFailure();
    }
}
