/*
 * Coordinates a resource shared between Direct3D 12 command queues. A producer queue enqueues a
 * ready signal, a consumer queue enqueues a wait for it and later a release, and an event handle
 * can be signaled when the resource is ready. Queues are passed as ID3D12CommandQueue wrappers.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("09D0F835-92FF-4E53-8EFA-40FAA551F233")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFD3D12SynchronizationObjectCommands
{
    void EnqueueResourceReady(global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandQueue pProducerCommandQueue);

    void EnqueueResourceReadyWait(global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandQueue pConsumerCommandQueue);

    void SignalEventOnResourceReady(global::Windows.Win32.Foundation.HANDLE hEvent);

    void EnqueueResourceRelease(global::Windows.Win32.Graphics.Direct3D12.ID3D12CommandQueue pConsumerCommandQueue);
}
