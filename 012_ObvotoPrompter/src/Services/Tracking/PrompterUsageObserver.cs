using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Obvoto.Prompter.ViewModels.Devices;
using System.ComponentModel;

namespace Obvoto.Prompter.Services.Tracking;

/// <summary>
/// Watches the state fields a prompter run's totals sample, so the caller's
/// session-start/end sites stay single statements.
/// <para>
/// Every property of the sampled state funnels into
/// <see cref="PrompterSessionAccumulator"/> as a span boundary; handlers are
/// thin pass-throughs and must not compare values themselves.
/// </para>
/// </summary>
internal sealed class PrompterUsageObserver : IDisposable
{
	private readonly BasePrompterViewModel _prompter;
	private readonly ScriptModeViewModel _scriptMode;
	private readonly VoiceSyncViewModel _voiceSync;
	private readonly DisplaySettingsViewModel _displaySettings;
	private readonly PrompterContentController _contentController;
	private readonly PrompterSessionAccumulator _accumulator;

	/// <summary>
	/// Starts observing <paramref name="prompter"/>.
	/// </summary>
	/// <param name="prompter">The prompter whose run is being tracked; the
	/// observer registers on its scroll behaviour, script-mode, voice-sync,
	/// display and renderer state.</param>
	/// <param name="timeProvider">Wall clock for the session durations; a
	/// fake clock gives deterministic totals in tests.</param>
	/// <param name="isSystemSuspended">Whether the system is already
	/// suspended when the session starts.</param>
	/// <param name="sessionEnded">Invoked with the run's totals when the
	/// session ends (the on/off switch went off, or the observer was
	/// disposed).</param>
	public PrompterUsageObserver(BasePrompterViewModel prompter, TimeProvider timeProvider, bool isSystemSuspended, Action<PrompterSessionTotals> sessionEnded)
	{
		_prompter = prompter;
		_scriptMode = prompter.ScriptMode;
		_voiceSync = prompter.ScriptMode.VoiceSyncViewModel;
		_displaySettings = prompter.DisplayMode.DisplaySettingsViewModel;
		_contentController = prompter.ContentController;
		// All fields are assigned first because ReadState reads them, and the accumulator exists
		// before any handler is attached, so no event can arrive before there is a state to
		// update.
		_accumulator = new(ReadState(), prompter is VirtualPrompterViewModel, isSystemSuspended, timeProvider, sessionEnded);

		_prompter.PropertyChanged += OnPrompterPropertyChanged;
		_scriptMode.PropertyChanged += OnScriptModePropertyChanged;
		_scriptMode.ScrollingStopped += OnScrollingStopped;
		_voiceSync.PropertyChanged += OnVoiceSyncPropertyChanged;
		_displaySettings.PropertyChanged += OnDisplaySettingsPropertyChanged;
		_contentController.StateChanged += OnRendererStateChanged;
	}

	/// <summary>
	/// Stops observing.
	/// </summary>
	public void Dispose()
	{
		_prompter.PropertyChanged -= OnPrompterPropertyChanged;
		_scriptMode.PropertyChanged -= OnScriptModePropertyChanged;
		_scriptMode.ScrollingStopped -= OnScrollingStopped;
		_voiceSync.PropertyChanged -= OnVoiceSyncPropertyChanged;
		_displaySettings.PropertyChanged -= OnDisplaySettingsPropertyChanged;
		_contentController.StateChanged -= OnRendererStateChanged;
		// End runs after every handler is detached, so no late notification can change the state
		// once the totals have been reported.
		_accumulator.End();
	}

	/// <summary>
	/// Copies the live totals — still running if a session was open.
	/// </summary>
	/// <param name="read">Receives the live totals.</param>
	public void ReadOpenRun(Action<PrompterSessionTotals> read)
	{
		_accumulator.ReadOpenSession(read);
	}

	/// <summary>
	/// System suspend/resume — pauses or resumes the online-time clock
	/// without splitting the session.
	/// </summary>
	public void SystemSuspendChanged(bool isSuspended)
	{
		_accumulator.SystemSuspendChanged(isSuspended);
	}

	private PrompterUsageState ReadState()
	{
		// The scroll phase always starts as Idle; it only changes when the content controller
		// raises StateChanged.
		return new(
			IsOn(),
			_prompter.ContentMode,
			_scriptMode.IsScrolling,
			PrompterScrollPhase.Idle,
			_scriptMode.SelectedScrollingMode.Value,
			_voiceSync.IsRunning,
			_voiceSync.RunningLanguage,
			_displaySettings.PresentationMode);
	}

	private bool IsOn() => IsOn(_prompter);

	/// <summary>
	/// Whether the physical prompter is powered on: the software flag for a
	/// virtual one, power plus live status for a hardware one — so a device
	/// that is off, or still initialising, counts as off.
	/// </summary>
	internal static bool IsOn(BasePrompterViewModel prompter)
	{
		// Any prompter type not listed here counts as always on.
		return prompter switch
		{
			VirtualPrompterViewModel virtualPrompter => virtualPrompter.IsPoweredOn,
			ObvotoPrompterViewModel obvotoPrompter => obvotoPrompter.IsPoweredOn
				&& obvotoPrompter.Status is PrompterDeviceStatus.Initialized,
			_ => true
		};
	}

	private void OnPrompterPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case nameof(BasePrompterViewModel.ContentMode):
				_accumulator.Update(state => state with { ContentMode = _prompter.ContentMode });
				break;
			// nameof gives only the bare member name, so a virtual prompter raising "IsPoweredOn"
			// also lands here. Both flags are recomputed together because on a hardware prompter
			// power and status combine into one value.
			case nameof(ObvotoPrompterViewModel.IsPoweredOn) or nameof(ObvotoPrompterViewModel.Status):
				_accumulator.Update(state => state with { IsOn = IsOn() });
				break;
		}
	}

	private void OnScriptModePropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case nameof(ScriptModeViewModel.IsScrolling):
				_accumulator.Update(state => state with { IsScrolling = _scriptMode.IsScrolling });
				break;
			case nameof(ScriptModeViewModel.SelectedScrollingMode):
				_accumulator.Update(state => state with { ScrollingMode = _scriptMode.SelectedScrollingMode.Value });
				break;
		}
	}

	private void OnScrollingStopped(object? sender, EventArgs e)
	{
		// Stopping is reported as its own event, separate from the IsScrolling property change.
		_accumulator.ScrollingStopped();
	}

	private void OnVoiceSyncPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		// The language is sampled only when IsRunning changes, together with the running flag.
		if (e.PropertyName == nameof(VoiceSyncViewModel.IsRunning))
			_accumulator.Update(state => state with { IsVoiceSyncRunning = _voiceSync.IsRunning, VoiceSyncLanguage = _voiceSync.RunningLanguage });
	}

	private void OnDisplaySettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(DisplaySettingsViewModel.PresentationMode))
			_accumulator.Update(state => state with { WindowMode = _displaySettings.PresentationMode });
	}

	private void OnRendererStateChanged(object? sender, StateChangedNotification e)
	{
		// Every notification is passed on, even when the phase is unchanged; the accumulator
		// decides whether a span boundary occurred.
		_accumulator.Update(
			state => state with { ScrollPhase = e.ScrollPhase });
	}
}
