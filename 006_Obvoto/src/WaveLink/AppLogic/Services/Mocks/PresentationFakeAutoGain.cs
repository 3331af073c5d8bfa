using System.Collections.Concurrent;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// Simulates the Auto Gain wizard for Presentation Mode fake inputs by publishing device-settings states in the documented sequence.
/// </summary>
internal sealed class PresentationFakeAutoGain
{
	/// <summary>
	/// A lower, fixed input gain guaranteed not to clip.
	/// </summary>
	internal const float ResultGain = 0.65f;

	/// <summary>
	/// With 101 progress steps of 100 ms each, a full simulated run takes about ten seconds before
	/// the result gain is applied.
	/// </summary>
	private static readonly TimeSpan StepInterval = TimeSpan.FromMilliseconds(100);

	private const int FullProgress = 100;

	/// <summary>
	/// Holds at most one running simulation per input ID, and each entry owns its token source
	/// until RunAsync removes and disposes it.
	/// </summary>
	private readonly ConcurrentDictionary<string, CancellationTokenSource> _runs = new(StringComparer.Ordinal);

	private readonly ILogger _logger;

	private readonly TimeProvider _timeProvider;

	public PresentationFakeAutoGain(ILogger logger, TimeProvider timeProvider)
	{
		_logger = logger;
		_timeProvider = timeProvider;
	}

	/// <summary>
	/// Starts a simulation for the given input when none runs yet.
	/// </summary>
	/// <returns>True when a new simulation started.</returns>
	public bool TryStart(string inputId, Action<DeviceSettingParameter, object> set)
	{
		// The source is created before TryAdd so the add is atomic, and a second caller for the
		// same input disposes its unused source and gets false.
		var cancellation = new CancellationTokenSource();
		if (!_runs.TryAdd(inputId, cancellation))
		{
			cancellation.Dispose();
			return false;
		}
		// Fire-and-forget is deliberate: RunAsync catches every exception itself, so the discarded
		// task never faults unobserved.
		_ = RunAsync(inputId, set, cancellation);
		return true;
	}

	public void Cancel(string inputId)
	{
		if (!_runs.TryGetValue(inputId, out var cancellation)) return;
		try
		{
			cancellation.Cancel();
		}
		catch (ObjectDisposedException)
		{
			// The simulation finished between the TryGetValue and the Cancel call.
		}
	}

	private async Task RunAsync(string inputId, Action<DeviceSettingParameter, object> set, CancellationTokenSource cancellation)
	{
		try
		{
			set(DeviceSettingParameters.Device.AutoGainWizardResult, (int)WaveDeviceDefinitions.AutoGainWizardResult.InProgress);
			// Progress runs from 0 to 100 inclusive, so the wizard sees both the empty and the
			// full bar before success is reported.
			for (var progress = 0; progress <= FullProgress; progress++)
			{
				set(DeviceSettingParameters.Device.AutoGainWizardProgress, progress);
				// The delay goes through the injected TimeProvider, so tests can advance time
				// without waiting ten real seconds.
				await Task.Delay(StepInterval, _timeProvider, cancellation.Token).ConfigureAwait(false);
			}
			set(DeviceSettingParameters.Input.Gain, ResultGain);
			set(DeviceSettingParameters.Device.AutoGainWizardResult, (int)WaveDeviceDefinitions.AutoGainWizardResult.Ok);
		}
		catch (OperationCanceledException)
		{
			set(DeviceSettingParameters.Device.AutoGainWizardResult, (int)WaveDeviceDefinitions.AutoGainWizardResult.Cancelled);
		}
		catch (Exception exception)
		{
			_logger.LogWarning(exception, "Simulated Auto Gain for presentation fake input {InputId} failed", inputId);
		}
		finally
		{
			// Removal comes before disposal, so a later TryStart for the same input can begin a
			// fresh run as soon as this one ends.
			_runs.TryRemove(inputId, out _);
			cancellation.Dispose();
		}
	}
}
