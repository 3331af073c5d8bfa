using System.Runtime.InteropServices;
using Windows.ApplicationModel.Background;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>
/// Runs the application as the COM server of its background task: Windows starts the packaged
/// executable with <see cref="RegisterForBackgroundTaskServerArgument"/> when the task is due, and
/// asks the registered class factory for the task object.
/// </summary>
public static class BackgroundTaskComServer
{
    /// <summary>The argument the package manifest gives the executable for its background task COM server.</summary>
    public const string RegisterForBackgroundTaskServerArgument = "-RegisterForBGTaskServer";

    /// <summary>Set by the task once its Run finished.</summary>
    public static TaskCompletionSource TaskCompletionSource { get; } = new();

    /// <summary>Set when the task object is finalized, after COM released it.</summary>
    public static TaskCompletionSource FinalizeCompletionSource { get; } = new();

    /// <summary>
    /// When the process was started to run the background task, serves <typeparamref name="T"/> to COM
    /// until the task finished and then ends the process; otherwise returns at once.
    /// </summary>
    public static void EnsureBackgroundTaskIsExecutedIfRequested<T>(string[] args)
        where T : IBackgroundTask, new()
    {
        if (!args.Contains(RegisterForBackgroundTaskServerArgument, StringComparer.OrdinalIgnoreCase))
        {
            return;
        }

        PInvoke.CoRegisterClassObject(
            typeof(T).GUID,
            new BackgroundTaskClassFactory(() => new T()),
            CLSCTX.CLSCTX_LOCAL_SERVER,
            REGCLS.REGCLS_MULTIPLEUSE,
            out uint cookie).ThrowOnFailure();
        try
        {
            TaskCompletionSource.Task.Wait();

            // The task object is released by COM after Run returned; its finalizer signals that.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            FinalizeCompletionSource.Task.Wait(TimeSpan.FromSeconds(10));
        }
        finally
        {
            PInvoke.CoRevokeClassObject(cookie);
        }

        System.Environment.Exit(0);
    }

    /// <summary>Hands COM a new task object, as the WinRT interface it asks for.</summary>
    [ComVisible(true)]
    private sealed class BackgroundTaskClassFactory(Func<IBackgroundTask> createTask) : IClassFactory
    {
        private static readonly HRESULT CLASS_E_NOAGGREGATION = (HRESULT)unchecked((int)0x80040110);

        public unsafe void CreateInstance(object pUnkOuter, Guid* riid, out void* ppvObject)
        {
            ppvObject = null;
            if (pUnkOuter is not null)
            {
                Marshal.ThrowExceptionForHR(CLASS_E_NOAGGREGATION);
            }

            nint task = WinRT.MarshalInspectable<IBackgroundTask>.FromManaged(createTask());
            try
            {
                Marshal.ThrowExceptionForHR(Marshal.QueryInterface(task, in *riid, out nint requested));
                ppvObject = (void*)requested;
            }
            finally
            {
                Marshal.Release(task);
            }
        }

        public void LockServer(BOOL fLock)
        {
        }
    }
}
