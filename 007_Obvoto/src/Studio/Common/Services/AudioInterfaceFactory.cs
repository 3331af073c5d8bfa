/*
 * Activates Windows audio endpoint interfaces (peak metering and endpoint volume) for a device ID
 * through the asynchronous activation API, turning its completion callback into an awaitable task.
 * Each call creates a completion handler and starts activation with the interface's GUID and an
 * empty PROPVARIANT. It throws at once if activation cannot start, then awaits the handler. The
 * handler completes its task with the typed interface, or faults it with an exception built from
 * the activation HRESULT.
 */
namespace Obvoto.Studio.Common.Services;

using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Media.Audio;
using Windows.Win32.Media.Audio.Endpoints;
using Windows.Win32.System.Com.StructuredStorage;

public class AudioInterfaceFactory : IAudioInterfaceFactory
{
    public async Task<IAudioMeterInformation?> CreateAudioMeterInformationAsync(string deviceId)
    {
        var interfaceId = typeof(IAudioMeterInformation).GUID;
        var activationData = new PROPVARIANT();

        var completionHandler = new ActivateAudioInterfaceCompletionHandler<IAudioMeterInformation>();
        // ThrowOnFailure covers only the failure to start activation. A failure reported later
        // surfaces as the exception thrown by the await below.
        PInvoke.ActivateAudioInterfaceAsync(deviceId, ref interfaceId, activationData, completionHandler, out var activationOperation).ThrowOnFailure();
        return await completionHandler.WaitForCompletionAsync();
    }

    public async Task<IAudioEndpointVolume?> CreateAudioEndpointVolumeAsync(string deviceId)
    {
        var interfaceId = typeof(IAudioEndpointVolume).GUID;
        var activationData = new PROPVARIANT();

        var completionHandler = new ActivateAudioInterfaceCompletionHandler<IAudioEndpointVolume>();
        PInvoke.ActivateAudioInterfaceAsync(deviceId, ref interfaceId, activationData, completionHandler, out var activationOperation).ThrowOnFailure();
        return await completionHandler.WaitForCompletionAsync();
    }

    private class ActivateAudioInterfaceCompletionHandler<T> : IActivateAudioInterfaceCompletionHandler
    {
        private readonly TaskCompletionSource<T> _tcs = new();

        public void ActivateCompleted(IActivateAudioInterfaceAsyncOperation operation)
        {
            operation.GetActivateResult(out var activateResult, out var activatedInterface);
            // Success requires both a succeeded HRESULT and an activated object that can be cast
            // to T.
            if (activateResult.Succeeded && activatedInterface is T typedInterface)
            {
                // The Try variants avoid an exception if the task was already canceled or
                // completed.
                _tcs.TrySetResult(typedInterface);
            }
            else
            {
                _tcs.TrySetException(Marshal.GetExceptionForHR(activateResult));
            }
        }

        public async Task<T?> WaitForCompletionAsync(CancellationToken cancellationToken = default)
        {
            // The registration is disposed when the await ends. With the default token it never
            // fires, so both factory methods wait until the activation callback arrives.
            using var cancellation = cancellationToken.Register(() => _tcs.TrySetCanceled());
            return await _tcs.Task;
        }
    }
}
