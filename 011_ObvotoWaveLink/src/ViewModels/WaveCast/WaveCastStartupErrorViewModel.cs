using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

// Surfaces the startup-failure notice. The notice is open while an error is current or a restart
// is running, and closes when the error feed reports the current error's code cleared.
// Acknowledge asks the engine to acknowledge the error; Restart asks the state monitor to restart
// the engine. Both are only available while no restart is in progress.
public sealed partial class WaveCastStartupErrorViewModel : ObservableObject, IDisposable
{
  private readonly IWaveCastEngine _engine;
  private readonly IWaveCastStateMonitor _stateMonitor;
  private readonly IDispatcherQueueWrapper _dispatcher;
  private readonly IDisposable _errorSubscription;
  private bool _disposed;

  [ObservableProperty]
  [NotifyPropertyChangedFor(nameof(IsVisible))]
  [NotifyPropertyChangedFor(nameof(ShowError))]
  [NotifyPropertyChangedFor(nameof(CanAcknowledge))]
  [NotifyPropertyChangedFor(nameof(CanRestart))]
  [NotifyCanExecuteChangedFor(nameof(AcknowledgeCommand))]
  [NotifyCanExecuteChangedFor(nameof(RestartCommand))]
  public partial WaveCastAppError? Error { get; private set; }

  [ObservableProperty]
  [NotifyPropertyChangedFor(nameof(IsVisible))]
  [NotifyPropertyChangedFor(nameof(ShowError))]
  [NotifyCanExecuteChangedFor(nameof(AcknowledgeCommand))]
  [NotifyCanExecuteChangedFor(nameof(RestartCommand))]
  public partial bool IsRestarting { get; private set; }

  // Open while there is an error, or while a restart attempt is running (progress shows even before
  // a new error has been reported).
  public bool IsVisible => (Error != null) || IsRestarting;

  // Show the error card, as opposed to the restart-in-progress card.
  public bool ShowError => (Error != null) && !IsRestarting;

  // Acknowledge only applies when the error is acknowledge-cleared.
  public bool CanAcknowledge => (Error != null) && (Error.ClearBehavior == WaveCastErrorClearBehavior.UserAcknowledgment);

  // Restart is offered for every error that is not acknowledge-cleared, and always for
  // RouteCreationRejected.
  public bool CanRestart => (Error != null) && ((Error.Code == WaveCastErrorCode.RouteCreationRejected) || !CanAcknowledge);

  public WaveCastStartupErrorViewModel(IWaveCastEngine engine, IWaveCastErrorFeed errors, IWaveCastStateMonitor stateMonitor, IDispatcherQueueWrapper dispatcher)
  {
    _engine = engine;
    _stateMonitor = stateMonitor;
    _dispatcher = dispatcher;

    _engine.StateChanged += OnStateChanged;
    _errorSubscription = errors.SubscribeStartupErrors(OnErrorReported, OnErrorCleared);
  }

  // Reported errors can arrive on any thread: marshal to the UI thread before touching view-model
  // state.
  private void OnErrorReported(WaveCastAppError error) => _dispatcher.TryEnqueue(() =>
  {
    // A callback queued before Dispose can still run afterwards, so the disposed check keeps it
    // from reviving the notice.
    if (!_disposed)
      Error = error;
  });

  // The feed reported the current error's code cleared: close the notice.
  private void OnErrorCleared(WaveCastErrorCode code) => _dispatcher.TryEnqueue(() =>
  {
    // Only clears when the code matches, so a late clear for an older error leaves a newer error
    // shown.
    if (!_disposed && (Error?.Code == code))
      Error = null;
  });

  private void OnStateChanged(object sender, Obvoto.WaveLink.AppLogic.Datatypes.Enums.WaveCastApplicationState state)
  {
    // Only Attached and Active count as running again; any other state keeps the restart indicator
    // on.
    if ((state != Obvoto.WaveLink.AppLogic.Datatypes.Enums.WaveCastApplicationState.ReadyForConnect) && (state != Obvoto.WaveLink.AppLogic.Datatypes.Enums.WaveCastApplicationState.Connected))
      return;

    // The engine is running again: clear the in-progress indicator.
    _dispatcher.TryEnqueue(() =>
    {
      if (!_disposed)
        IsRestarting = false;
    });
  }

  /// <summary>
  /// CanAcknowledge alone ignores IsRestarting, so the command adds it to disable both buttons
  /// during a restart.
  /// </summary>
  private bool CanAcknowledgeNow() => CanAcknowledge && !IsRestarting;
  [RelayCommand(CanExecute = nameof(CanAcknowledgeNow))]
  private void Acknowledge() => _engine.AcknowledgeError();

  private bool CanRestartNow() => CanRestart && !IsRestarting;
  [RelayCommand(CanExecute = nameof(CanRestartNow))]
  private void Restart() => IsRestarting = _stateMonitor.RestartEngine();

  public void Dispose()
  {
    if (_disposed)
      return;

    // Set before unsubscribing so callbacks already queued on the dispatcher see it and do
    // nothing.
    _disposed = true;
    _engine.StateChanged -= OnStateChanged;
    // Ends the feed subscription taken in the constructor; the flag above makes a second Dispose
    // do nothing.
    _errorSubscription.Dispose();
  }
}
