/*
 * Simulates one firmware update for the fake video device with fixed delays instead of device
 * calls. PrepareAsync waits 2 seconds, ExecuteAsync reports ten progress steps one second apart,
 * and FinishAsync waits 3 seconds, sets WasInstalled and returns AbortedSafe. The operation fake
 * reads WasInstalled on refresh to decide whether to show the newer version.
 */
using Obvoto.BaseClasses.Core.FirmwareUpdate;

namespace Obvoto.Studio.FakeDevice.Models.VideoDevice.FirmwareUpdate;

internal class VideoDeviceFirmwareUpdateDefinitionFake : IFirmwareUpdateDefinition
{
    public FirmwareUpdateInfo Info { get; }
    public bool CanCancelExecute => false;
    public TimeSpan PrepareTimeout => TimeSpan.FromMinutes(5);
    public TimeSpan ExecuteTimeout => TimeSpan.FromMinutes(5);
    public TimeSpan FinishTimeout => TimeSpan.FromMinutes(5);

    public bool WasInstalled { get; private set; }

    public VideoDeviceFirmwareUpdateDefinitionFake(FirmwareUpdateInfo updateInfo)
    {
        Info = updateInfo;
    }

    public async Task PrepareAsync(string firmwareFilePath, CancellationToken cancellationToken)
    {
        await Task.Delay(TimeSpan.FromSeconds(2), cancellationToken);
    }
    public async Task ExecuteAsync(IProgress<FirmwareUpdateProgress> progressHandler, CancellationToken cancellationToken)
    {
        for (uint i = 0; i < 10; i++)
        {
            // Progress runs 0, 10, ..., 90 and never reports 100. Cancellation is flagged as
            // enabled on even steps (0, 20, 40 and so on).
            progressHandler.Report(new FirmwareUpdateProgress(i * 10)
            {
                IsCancellationEnabled = i % 2 == 0
            });
            await Task.Delay(TimeSpan.FromSeconds(1), cancellationToken);
        }
    }
    public async Task<UpdateFinishResult> FinishAsync(CancellationToken cancellationToken)
    {
        await Task.Delay(TimeSpan.FromSeconds(3), cancellationToken);
        WasInstalled = true;

        return UpdateFinishResult.AbortedSafe;
    }
    public Task CleanupAsync()
    {
        return Task.CompletedTask;
    }
}
