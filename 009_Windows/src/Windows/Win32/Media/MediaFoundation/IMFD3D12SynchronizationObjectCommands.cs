using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("09D0F835-92FF-4E53-8EFA-40FAA551F233")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFD3D12SynchronizationObjectCommands
{
    void EnqueueResourceReady(Windows.Win32.Graphics.Direct3D12.ID3D12CommandQueue pProducerCommandQueue);

    void EnqueueResourceReadyWait(Windows.Win32.Graphics.Direct3D12.ID3D12CommandQueue pConsumerCommandQueue);

    void SignalEventOnResourceReady(Windows.Win32.Foundation.HANDLE hEvent);

    void EnqueueResourceRelease(Windows.Win32.Graphics.Direct3D12.ID3D12CommandQueue pConsumerCommandQueue);
}
