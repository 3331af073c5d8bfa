/*
 * Simulates a firmware update without touching hardware: each phase only waits on timers, so a
 * full run takes about fifteen seconds and always ends by asking for a host restart. Every delay
 * observes the cancellation token, so cancelling ends the phase with an exception.
 */
using Obvoto.BaseClasses.Core.FirmwareUpdate;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

internal class VideoDeviceFirmwareUpdateDefinitionFake : IFirmwareUpdateDefinition
{
    #region Public Members

    #region Overrides

    public FirmwareUpdateInfo Info { get; }

    #endregion Overrides

    #region Implementations

    public bool CanCancelExecute => false;
    public TimeSpan PrepareTimeout => TimeSpan.FromMinutes(5);
    public TimeSpan ExecuteTimeout => TimeSpan.FromMinutes(5);
    public TimeSpan FinishTimeout => TimeSpan.FromMinutes(5);

    public bool WasInstalled { get; private set; }

    #endregion Implementations

    #endregion Public Members

    #region Constructor/Desctructors

    public VideoDeviceFirmwareUpdateDefinitionFake(FirmwareUpdateInfo updateInfo)
    {
        this.Info = updateInfo;
    }

    #endregion Constructor/Desctructors

    #region Public Methods

    public async Task PrepareAsync(string firmwareFilePath, CancellationToken cancellationToken)
    {
        await Task.Delay(TimeSpan.FromSeconds(2), cancellationToken);
    }

    public async Task ExecuteAsync(IProgress<FirmwareUpdateProgress> progressHandler, CancellationToken cancellationToken)
    {
        // Reports 0, 10, up to 90 percent, one step per second; 100 is never reported, and
        // cancellation is offered only on the even steps 0, 20, 40, 60 and 80.
        for (uint i = 0; i < 10; i++)
        {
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
        // Set only after the delay completes, so a cancelled finish leaves it false; the operation
        // fake reads it on refresh.
        WasInstalled = true;
        return UpdateFinishResult.RestartHost;
    }

    public Task CleanupAsync()
    {
        return Task.CompletedTask;
    }

    #endregion Public Methods
}
