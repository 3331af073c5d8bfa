using System;
using System.Threading;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.Studio.Common.Services.Statistics;

namespace Obvoto.Studio.Services.Statistics;

/// <summary>
/// Observes a firmware update model and reports a completed firmware update to the yearly
/// statistics. A run starts when the model enters an update state and ends when the model
/// leaves the update states.
/// </summary>
internal sealed class FirmwareUpdateStatistics : IDisposable
{
    private readonly IFirmwareUpdateModel _model;
    private readonly StatisticsDevice _device;
    private readonly IYearlyStatisticsRecorder _yearlyStatistics;
    private readonly Lock _lock = new();
    private bool _isUpdating;
    private bool _isDisposed;

    /// <summary>
    /// Initializes a new instance of the <see cref="FirmwareUpdateStatistics"/> class.
    /// </summary>
    /// <param name="model">The firmware update model to observe.</param>
    /// <param name="device">The model of the updated device.</param>
    /// <param name="yearlyStatistics">The recorder the completed updates are reported to.</param>
    public FirmwareUpdateStatistics(
        IFirmwareUpdateModel model,
        StatisticsDevice device,
        IYearlyStatisticsRecorder yearlyStatistics)
    {
        _model = model;
        _device = device;
        _yearlyStatistics = yearlyStatistics;
        // A model already updating at construction counts as a run, so its end is still reported.
        _isUpdating = IsUpdateState(model.State);

        _model.StateChanged += OnStateChanged;
    }

    public void Dispose()
    {
        using (_lock.EnterScope())
        {
            _isDisposed = true;

            // An active update still needs the closing state change. Dispose the
            // subscription then once that state change arrives.
            if (_isUpdating)
            {
                // Unsubscribing is left to OnStateChanged once the run ends, so the closing state
                // change is still seen.
                return;
            }
        }

        _model.StateChanged -= OnStateChanged;
    }

    private void OnStateChanged(object? sender, FirmwareUpdateState state)
    {
        bool isCompleted;
        bool disposeSubscription;
        using (_lock.EnterScope())
        {
            if (IsUpdateState(state))
            {
                // After disposal no new run starts, but update states within a running run are
                // ignored harmlessly.
                if (!_isDisposed)
                {
                    _isUpdating = true;
                }

                return;
            }

            // A non-update state with no run in progress is ignored, so repeated idle states
            // report nothing.
            if (!_isUpdating)
            {
                return;
            }

            _isUpdating = false;

            // Every result ordered at or above Success counts as completed.
            isCompleted = _model.LastUpdateResult >= FirmwareUpdateResult.Succeeded;
            disposeSubscription = _isDisposed;
        }

        // The recorder is called and the handler removed outside the lock.
        if (isCompleted)
        {
            _yearlyStatistics.FirmwareUpdated(_device);
        }

        if (disposeSubscription)
        {
            _model.StateChanged -= OnStateChanged;
        }
    }

    /// <summary>
    /// The range includes Finishing, so a run ends only at the next state after it.
    /// </summary>
    private static bool IsUpdateState(FirmwareUpdateState state)
        => state is >= FirmwareUpdateState.Downloading and <= FirmwareUpdateState.Finishing;
}
