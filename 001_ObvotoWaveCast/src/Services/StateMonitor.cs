/*
 * Turns backend state changes into UI work and restarts the backend when permissions change.
 * HandleStateChanges records each state, initializes view models on Licensing and Connected, and
 * queues view updates on the dispatcher. RestartStateMachine sets _restartingStateMachine and asks
 * the backend to enter Exiting. When Exit arrives, OnExitStateSucceeded sees that flag and closes
 * and restarts the backend instead of completing the exit task. StartStateMachineAsync sets a
 * bypass flag around the initial permission prompts so that they do not trigger a restart.
 */
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveCast.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using static Obvoto.WaveCast.Services.WaveCastAPI;

namespace Obvoto.WaveCast.Services;

public class StateMonitor : IStateMonitor
{
    #region Fields and properties
    private readonly IDispatcherQueueWrapper _dispatcherQueue;

    private readonly AdvancedSettingsViewModel _advancedSettingsViewModel;
    private readonly StabilityViewModel _stabilityViewModel;
    private readonly ComputerViewModel _computerViewModel;
    private readonly ProcessViewModel _processViewModel;
    private readonly DeviceViewModel _deviceViewModel;
    private readonly IPermissionMonitor _permissionMonitor;

    /// <summary>
    /// Raised through the dispatcher queue, never directly from HandleStateChanges.
    /// </summary>
    public event Action<ApplicationState>? AdaptViewToState;

    public ApplicationState? CurrentState { get; private set; }
    /// <summary>
    /// Completes at most once; TrySetResult ignores any later Exit.
    /// </summary>
    private readonly TaskCompletionSource<bool> _exitSuccess = new();
    private bool _restartingStateMachine;
    private bool _restartStateMachineBypassed;

    #endregion

    #region Construction and destruction
    public StateMonitor(
        BackendConnection backendCommunication, IDispatcherQueueWrapper dispatcherQueue,
        AdvancedSettingsViewModel settingsViewModel, StabilityViewModel stabilityViewModel,
        ComputerViewModel computerViewModel, ProcessViewModel processViewModel,
        DeviceViewModel deviceViewModel, IPermissionMonitor permissionMonitor)
    {
        _dispatcherQueue = dispatcherQueue;
        _advancedSettingsViewModel = settingsViewModel;
        _stabilityViewModel = stabilityViewModel;
        _computerViewModel = computerViewModel;
        _processViewModel = processViewModel;
        _deviceViewModel = deviceViewModel;
        _permissionMonitor = permissionMonitor;
        _permissionMonitor.StatusChanged += RestartStateMachine;
        backendCommunication.StateChanged += HandleStateChanges;
    }
    #endregion

    #region Public methods and overrides
    public Task<bool> WaitForExitSuccessAsync() => _exitSuccess.Task;

    /// <summary>
    /// Determine what happens on each state change and how it effects the user interface
    /// This handling is specific to the WinUI MVVM structure of the application
    /// </summary>
    /// <param name="state">The current backend application state</param>
    public void HandleStateChanges(ApplicationState state)
    {
        // Recorded for every state, including Exiting and Sleep, which are otherwise ignored.
        CurrentState = state;
        switch (state)
        {
            case ApplicationState.Licensing:
                OnStateMachineInitialized();
                NotifyStateChanged(state);
                break;
            case ApplicationState.ReadyForConnect:
            case ApplicationState.Connecting:
            case ApplicationState.Disconnect:
            case ApplicationState.RemoteLicensing:
            case ApplicationState.ConnectionError:
                NotifyStateChanged(state);
                break;
            case ApplicationState.Connected:
                // Runs in the calling context, unlike the Licensing initialization, which is
                // queued on the dispatcher.
                _processViewModel.Init();
                _deviceViewModel.Init();
                NotifyStateChanged(state);
                break;
            case ApplicationState.Exiting:
            case ApplicationState.Sleep:
                break;
            case ApplicationState.Exit:
                OnExitStateSucceeded(true);
                break;
        }
    }

    public async Task StartStateMachineAsync()
    {
        //ignore restart checks
        _restartStateMachineBypassed = true;

        // While this awaits, any StatusChanged raised by the prompts returns early in
        // RestartStateMachine.
        await _permissionMonitor.RequestInitialPermissionsAsync();

        //restore restart checks so the state machine if something changes
        _restartStateMachineBypassed = false;

        // Snapshot is rebuilt on each access, so these two values come from separate snapshots.
        var hasWifiPermissions = _permissionMonitor.Snapshot.WifiGranted;
        var hasMicrophonePermissions = _permissionMonitor.Snapshot.MicrophoneGranted;

        // Permissions are passed to the backend before the device manager is set up and the state
        // machine starts.
        WaveCastAPI.SetPermissionsGranted(hasWifiPermissions, hasMicrophonePermissions);
        WaveCastAPI.SetupDeviceManager();
        WaveCastAPI.StartStateMachine();
    }

    private void OnExitStateSucceeded(bool success)
    {
        // This is the restart path, reached when Exit follows a permission change.
        if (_restartingStateMachine)
        {
            NotifyStateChanged(ApplicationState.Init);

            // Closing and restarting run later on the dispatcher; the flag below is cleared right
            // after queuing, before they run.
            _dispatcherQueue.TryEnqueue(() =>
            {
                App.Current.CloseBackend();
                App.Current.InitAndStartBackend();

            });

            _restartingStateMachine = false;
            return;
        }

        // This is the normal exit path; it completes the task returned by WaitForExitSuccessAsync.
        _exitSuccess.TrySetResult(success);
    }

    /// <summary>
    /// A permission change takes the backend to Exiting; when Exit arrives, OnExitStateSucceeded
    /// restarts it instead of finishing the app.
    /// </summary>
    public void RestartStateMachine(object? sender, PermissionSnapshot permissions)
    {
        if (_restartStateMachineBypassed) return;

        // A null snapshot skips the permission update but still restarts.
        if(permissions is not null)
        {
            var hasWifiPermissions = permissions.WifiGranted;
            var hasMicrophonePermissions = permissions.MicrophoneGranted;

            WaveCastAPI.SetPermissionsGranted(hasWifiPermissions, hasMicrophonePermissions);
        }

        App.Current.Services.GetService<ComputerViewModel>().ClearRemoteInstances();
        // Set before asking for Exiting, so the Exit state that follows takes the restart path.
        _restartingStateMachine = true;
        WaveCastAPI.EnterExitingState();
    }

    public void OnStateMachineInitialized()
    {
        // Installs the focus hook and initializes the settings, stability and computer view models
        // on the dispatcher.
        _dispatcherQueue.TryEnqueue(() =>
        {
            WaveCastAPI.InstallWindowFocusHook();

            _advancedSettingsViewModel.Init();
            _stabilityViewModel.Init();
            _computerViewModel.Init();
        });
    }

    private void NotifyStateChanged(ApplicationState state)
    {
        _dispatcherQueue.TryEnqueue(() => AdaptViewToState?.Invoke(state));
    }
    #endregion

}
