using System;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.Firmware
{
    /// <summary>
    /// A concrete implementation of <see cref="IFirmwareUpdateDefinition"/> that represents a firmware update definition specific to an Obvoto device.
    /// </summary>
    public class ObvotoDeviceFirmwareUpdateDefinition : IFirmwareUpdateDefinition, IDisposable
    {
        /// <summary>
        /// ExecuteAsync checks the progress at this interval; a progress of 100 can therefore take
        /// up to about half a second to end the wait.
        /// </summary>
        private static readonly TimeSpan _pollingInterval = TimeSpan.FromMilliseconds(500);

        /// <summary>
        /// The Obvoto device ID for which the firmware update is to be performed.
        /// </summary>
        private readonly string _obvotoDeviceID;

        /// <summary>
        /// The device support service used to interact with the Obvoto device for firmware updates.
        /// </summary>
        private readonly IDeviceSupportService _deviceSupport;

        /// <summary>
        /// A wrapper for task-based operations, providing testable abstractions over async methods.
        /// </summary>
        private readonly ITaskWrapper _taskWrapper;

        /// <summary>
        /// Logger instance for this class.
        /// </summary>
        private readonly ILogger<ObvotoDeviceFirmwareUpdateDefinition> _logger;

        /// <summary>
        /// The progress of the firmware update, represented as a value between 0 and 100.
        /// </summary>
        private uint _firmwareUpdateProgress;

        /// <summary>
        /// A handler for reporting firmware update progress, allowing subscribers to be notified of progress updates.
        /// </summary>
        private IProgress<FirmwareUpdateProgress>? _firmwareUpdateProgressHandler;

        /// <summary>
        /// Gets firmware update information.
        /// </summary>
        public FirmwareUpdateInfo Info { get; }

        /// <summary>
        /// Gets a value indicating whether <see cref="ExecuteAsync"/> can be cancelled.
        /// </summary>
        public bool CanCancelExecute { get; }

        /// <summary>
        /// Gets the timeout for <see cref="PrepareAsync"/>.
        /// </summary>
        public TimeSpan PrepareTimeout { get; }

        /// <summary>
        /// Gets the timeout for <see cref="ExecuteAsync"/>.
        /// </summary>
        public TimeSpan ExecuteTimeout { get; }

        /// <summary>
        /// Gets the timeout for <see cref="FinishAsync"/>.
        /// </summary>
        public TimeSpan FinishTimeout { get; }

        /// <summary>
        /// Subscribes to the device support progress event at once, so every instance must be
        /// disposed or the service keeps it alive and keeps calling it.
        /// </summary>
        public ObvotoDeviceFirmwareUpdateDefinition(
            string obvotoDeviceID,
            FirmwareUpdateInfo firmwareUpdateInfo,
            IDeviceSupportService deviceSupport,
            ITaskWrapper taskWrapper,
            ILogger<ObvotoDeviceFirmwareUpdateDefinition> logger,
            string? manualFilePath = null)
        {
            _obvotoDeviceID = obvotoDeviceID;
            _deviceSupport = deviceSupport;
            _taskWrapper = taskWrapper;
            _logger = logger;

            Info = firmwareUpdateInfo;
            CanCancelExecute = false;
            // A zero timeout is taken here to mean "no timeout", so preparing is never cut short
            // while another call holds the connection to the device.
            PrepareTimeout = TimeSpan.Zero; // Auf 0 setzen, damit kein Timeout schießt, falls FTD WebSocket andere Methode blockiert
            ExecuteTimeout = TimeSpan.FromMinutes(2);
            FinishTimeout = TimeSpan.Zero; // Auf 0 setzen, damit kein Timeout schießt, falls FTD WebSocket andere Methode blockiert

            _deviceSupport.FirmwareUpdateProgressUpdated += OnFirmwareUpdateProgressUpdated;
        }

        public void Dispose()
        {
            _deviceSupport.FirmwareUpdateProgressUpdated -= OnFirmwareUpdateProgressUpdated;
        }

        /// <inheritdoc/>
        async Task IFirmwareUpdateDefinition.CleanupAsync()
        {
            await Task.CompletedTask;
        }

        /// <inheritdoc/>
        async Task IFirmwareUpdateDefinition.ExecuteAsync(IProgress<FirmwareUpdateProgress>? progressHandler, CancellationToken cancellationToken)
        {
            // Reset before starting, because a progress of 100 left over from an earlier run would
            // end the wait loop at once.
            _firmwareUpdateProgress = 0;
            _firmwareUpdateProgressHandler = progressHandler;

            // Only starts the update; completion is known only when the progress event reaches 100
            // or more.
            _deviceSupport.StartFirmwareUpdate();

            // There is no other exit: if the device never reports 100, only cancellation or the
            // execute timeout ends this loop.
            while (_firmwareUpdateProgress < 100)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await _taskWrapper.Delay(_pollingInterval, cancellationToken);
            }
        }

        /// <inheritdoc/>
        async Task<UpdateFinishResult> IFirmwareUpdateDefinition.FinishAsync(CancellationToken cancellationToken)
        {
            await Task.CompletedTask;
            return UpdateFinishResult.Success;
        }

        /// <inheritdoc/>
        async Task IFirmwareUpdateDefinition.PrepareAsync(string firmwareFilePath, CancellationToken cancellationToken)
        {
            _deviceSupport.PrepareFirmwareUpdate(_obvotoDeviceID, firmwareFilePath);
            await Task.CompletedTask;
        }

        /// <summary>
        /// Negative progress values are clamped to 0 before the cast, because casting a negative
        /// int to uint would wrap to a huge value and end the wait loop.
        /// </summary>
        private void OnFirmwareUpdateProgressUpdated(object? sender, int args)
        {
            _firmwareUpdateProgress = (uint)Math.Max(0, args);
            _firmwareUpdateProgressHandler?.Report(new FirmwareUpdateProgress(_firmwareUpdateProgress));
        }
    }
}
