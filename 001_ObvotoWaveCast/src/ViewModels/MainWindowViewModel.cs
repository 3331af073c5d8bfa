/*
 * Drives the main window's screen switching. It listens to the state monitor's AdaptViewToState
 * event and maps each ApplicationState to a Show method, which makes one of five panels visible,
 * collapses the rest and sets three license-panel flags on LicenseViewModel. It also refreshes the
 * device, process and computer lists when the mode changes, toggles the info box when a remote
 * instance is selected or deselected, and toggles the microphone info bar when permissions change.
 * Both the visibility updates and the PropertyChanged notifications go through the dispatcher
 * queue, so bindings are updated asynchronously on the UI thread. ConnectCommand asks MainModel to
 * connect or disconnect, depending on whether it reports being connected.
 */
namespace Obvoto.WaveCast.ViewModels;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveCast.Models;
using Obvoto.WaveCast.Services;
using static Obvoto.WaveCast.Services.WaveCastAPI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;

public class MainWindowViewModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    private ILocalizationManager LocalizationManager { get; set; }
    /// <summary>
    /// This field is left at the default Visibility value, which is Visible, so the init panel
    /// shows until a state is applied. The other four panels start collapsed.
    /// </summary>
    private Visibility initVisibility;
    private Visibility connectingVisibility = Visibility.Collapsed;
    private Visibility readyForConnectVisibility = Visibility.Collapsed;
    private Visibility failedConnectionVisibility = Visibility.Collapsed;
    private Visibility connectedViewVisibility = Visibility.Collapsed;
    /// <summary>
    /// This starts true while the placeholder flag starts false. From then on, the InfoboxActive
    /// setter keeps the two opposite.
    /// </summary>
    private bool infoboxActive = true;
    private bool infoBoxPlaceHolderActive;
    private bool _microphoneInfobarDisplayed;
    /// <summary>
    /// This is queried for IsConnected and asked to connect, disconnect or leave the error screen.
    /// This view model only reflects connection state and never sets it directly.
    /// </summary>
    private MainModel mMainModel;
    private string? connectionErrorMessage;

    private ProcessViewModel ProcessViewModel { get; }
    private DeviceViewModel DeviceViewModel { get; }
    private LicenseViewModel LicenseViewModel { get; }
    private ApplicationModeViewModel ModeViewModel { get; }
    private ComputerViewModel ComputerViewModel { get; }
    private readonly IDispatcherQueueWrapper dispatcherQueue;

    private readonly IPermissionMonitor permissionMonitor;


    public MainWindowViewModel(IDispatcherQueueWrapper dispatcherQueue, ILocalizationManager localization,
        ProcessViewModel processViewModel, DeviceViewModel deviceViewModel, LicenseViewModel licenseViewModel,
        ComputerViewModel computerViewModel,
        ApplicationModeViewModel applicationModeViewModel, IStateMonitor stateMonitor, MainModel mainModel, IPermissionMonitor permissionMonitor)
    {
        mMainModel = mainModel;
        LocalizationManager = localization;
        this.dispatcherQueue = dispatcherQueue;
        ProcessViewModel = processViewModel;
        DeviceViewModel = deviceViewModel;
        LicenseViewModel = licenseViewModel;
        ComputerViewModel = computerViewModel;
        ModeViewModel = applicationModeViewModel;
        this.permissionMonitor = permissionMonitor;
        
        // All handlers are attached before SetInitialView runs, so any event raised while it
        // applies the initial state and mode is already handled here.
        permissionMonitor.StatusChanged += OnMicPermissionsChanged;

        ModeViewModel.ModeChanged += ReactToModeChanged;
        ComputerViewModel.RemoteInstanceSelectedEvent += OnRemoteInstanceSelected;

        stateMonitor.AdaptViewToState += OnStateChanged;
        // This seeds the info bar from the current permission snapshot, so the bar is correct
        // before any StatusChanged event arrives.
        MicrophoneInfobarDisplayed = !permissionMonitor.Snapshot.MicrophoneGranted;
        SetInitialView();
    }

    public Visibility InitVisibility
    {
        get => initVisibility;
        set
        {
            if (initVisibility != value)
            {
                initVisibility = value;
                OnPropertyChanged();
            }
        }
    }

    public Visibility ConnectingVisibility
    {
        get => connectingVisibility;
        set
        {
            if (connectingVisibility != value)
            {
                connectingVisibility = value;
                OnPropertyChanged();
            }
        }
    }

    public Visibility ReadyForConnectVisibility
    {
        get => readyForConnectVisibility;
        set
        {
            if (readyForConnectVisibility != value)
            {
                readyForConnectVisibility = value;
                OnPropertyChanged();
            }
        }
    }

    public Visibility FailedConnectionVisibility
    {
        get => failedConnectionVisibility;
        set
        {
            if (failedConnectionVisibility != value)
            {
                failedConnectionVisibility = value;
                OnPropertyChanged();
            }
        }
    }

    public Visibility ConnectedViewVisibility
    {
        get => connectedViewVisibility;
        set
        {
            if (connectedViewVisibility != value)
            {
                connectedViewVisibility = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Setting this also sets InfoBoxPlaceHolderActive to the opposite value, so the view swaps the
    /// info box for its placeholder. The placeholder's notification is queued before this
    /// property's own.
    /// </summary>
    public bool InfoboxActive
    {
        get => infoboxActive;
        set
        {
            if (infoboxActive != value)
            {
                infoboxActive = value;
                InfoBoxPlaceHolderActive = !value;
                OnPropertyChanged();
            }
        }
    }

    public bool InfoBoxPlaceHolderActive
    {
        get => infoBoxPlaceHolderActive;
        set
        {
            if (infoBoxPlaceHolderActive != value)
            {
                infoBoxPlaceHolderActive = value;
                OnPropertyChanged();
            }
        }
    }

    public bool MicrophoneInfobarDisplayed
    {
        get => _microphoneInfobarDisplayed;
        set
        {
            if (_microphoneInfobarDisplayed != value)
            {
                _microphoneInfobarDisplayed = value;
                OnPropertyChanged();
            }
        }
    }

    public string? ConnectionErrorMessage
    {
        get => connectionErrorMessage;
        set
        {
            if (connectionErrorMessage != value)
            {
                connectionErrorMessage = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// PropertyChanged is raised through the dispatcher queue instead of inline, so handlers run
    /// later on the UI thread even when a setter ran on another thread. CallerMemberName supplies
    /// the property name when none is passed.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string? name = null)
    {
        dispatcherQueue.TryEnqueue(() =>
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        });
    }

    /// <summary>
    /// A selected remote instance hides the info box, which shows its placeholder. Deselecting
    /// brings the info box back.
    /// </summary>
    private void OnRemoteInstanceSelected(bool selected)
    {
        InfoboxActive = !selected;
    }
    /// <summary>
    /// This toggles the connection. When MainModel reports connected, the call starts a disconnect;
    /// otherwise it starts a connect.
    /// </summary>
    public void ConnectCommand()
    {
        Logger.LogDebug("Connect command called..");
        if (mMainModel.IsConnected)
        {
            mMainModel.DisconnectInitiated();
        }
        else
        {
            mMainModel.ConnectInitiated();
        }
    }
    /// <summary>
    /// A mode switch changes which devices, processes and computers apply, so all combo boxes and
    /// the computer list are read again.
    /// </summary>
    private void ReactToModeChanged()
    {
        UpdateComboBoxes();
        ComputerViewModel.UpdateComputers();
    }

    private void UpdateComboBoxes()
    {
        DeviceViewModel.UpdateOutputBox();
        DeviceViewModel.UpdateInputBox();
        ProcessViewModel.UpdateProcessBox();
    }

    /// <summary>
    /// Only the output device and process selections are cleared. The input device selection and
    /// the item lists are left as they are.
    /// </summary>
    private void ResetComboBoxes()
    {
        DeviceViewModel.SelectedOutput = null;
        ProcessViewModel.SelectedProcess = null;
    }

    public void ReturnFromConnectionError()
    {
        mMainModel.ReturnFromConnectionError();
    }

    private void OnMicPermissionsChanged(object? sender, PermissionSnapshot permissions)
    {
        MicrophoneInfobarDisplayed = !permissions.MicrophoneGranted;
    }

    /// <summary>
    /// Connected also refreshes the combo boxes for the new session. Disconnect only clears
    /// selections and leaves the current panel showing. Licensing, exit and sleep states change
    /// nothing here, so the licensing views appear only through the public ShowLicenseSerialKeyView
    /// and ShowRemoteLicensingView methods.
    /// </summary>
    private void OnStateChanged(ApplicationState state)
    {
        switch (state)
        {
            case ApplicationState.Init:
                ShowInitView();
                break;
            case ApplicationState.ReadyForConnect:
                ShowReadyForConnectView();
                break;
            case ApplicationState.Connecting:
                ShowConnectingView();
                break;
            case ApplicationState.Connected:
                ShowConnectedView();
                UpdateComboBoxes();
                break;
            case ApplicationState.Disconnect:
                ResetComboBoxes();
                break;
            case ApplicationState.ConnectionError:
                ShowConnectionErrorView();
                break;
            case ApplicationState.Licensing:
            case ApplicationState.RemoteLicensing:
            case ApplicationState.Exiting:
            case ApplicationState.Exit:
            case ApplicationState.Sleep:
                break;
                
        }
    }

    /// <summary>
    /// This applies the view for whatever state exists when the window is created. Without a
    /// registered state monitor it shows the init view. With a known current state, it tells the
    /// state machine it is initialized, applies the current application mode again so
    /// mode-dependent lists are filled, and then shows that state's view. With no current state it
    /// falls back to Init.
    /// </summary>
    public void SetInitialView()
    {
        IStateMonitor? stateMonitor = App.Current.Services.GetService<IStateMonitor>();
        // This is null both when the monitor is missing and when it has no current state. The
        // branches below tell the two cases apart by testing stateMonitor first.
        ApplicationState? initialState = stateMonitor?.CurrentState;
        if (stateMonitor is null)
        {
            ShowInitView();
        }
        else if (initialState is not null)
        {
            // call initialized stateMachine and apply specific application state.
            stateMonitor.OnStateMachineInitialized();
            var modeModel = App.Current.Services.GetService<ApplicationModeModel>();
            var modeItem = modeModel.GetCurrentMode();
            if (modeItem is not null)
            {
                modeModel.HandleModeChanged(modeItem.ID);
            }
            // This uses the state read before OnStateMachineInitialized was called, not any state
            // that call may have moved to.
            OnStateChanged(initialState.Value);
        }
        else
        {
            OnStateChanged(ApplicationState.Init);
        }
        
    }
    /// <summary>
    /// The eight visibility changes run together inside one dispatcher callback on the UI thread.
    /// Each setter then queues its own PropertyChanged, so bindings update on a later dispatcher
    /// pass.
    /// </summary>
    private void ShowReadyForConnectView()
    {
        Logger.LogInfo("Ready For Connect View displayed");
        dispatcherQueue.TryEnqueue(() =>
        {
            InitVisibility = Visibility.Collapsed;
            ConnectingVisibility = Visibility.Collapsed;
            ReadyForConnectVisibility = Visibility.Visible;
            FailedConnectionVisibility = Visibility.Collapsed;
            ConnectedViewVisibility = Visibility.Collapsed;
            LicenseViewModel.LicenseVerificationVisibility = Visibility.Collapsed;
            LicenseViewModel.SerialKeyVisibility = Visibility.Collapsed;
            LicenseViewModel.RemoteMessageVisibility = Visibility.Collapsed;
        });
    }

    /// <summary>
    /// This follows the same pattern with only the connected panel visible. The license panels are
    /// collapsed in case a licensing view was showing before.
    /// </summary>
    private void ShowConnectedView()
    {
        Logger.LogInfo("Connected View displayed");
        dispatcherQueue.TryEnqueue(() =>
        {
            InitVisibility = Visibility.Collapsed;
            ConnectingVisibility = Visibility.Collapsed;
            ReadyForConnectVisibility = Visibility.Collapsed;
            FailedConnectionVisibility = Visibility.Collapsed;
            ConnectedViewVisibility = Visibility.Visible;
            LicenseViewModel.LicenseVerificationVisibility = Visibility.Collapsed;
            LicenseViewModel.SerialKeyVisibility = Visibility.Collapsed;
            LicenseViewModel.RemoteMessageVisibility = Visibility.Collapsed;
        });
    }

    /// <summary>
    /// The error text is formatted with ComputerViewModel.RemotePC.Name before the panels switch
    /// and outside the dispatcher call, so its notification is queued ahead of the visibility
    /// changes.
    /// </summary>
    private void ShowConnectionErrorView()
    {
        Logger.LogInfo("Connection Error view displayed");
        ConnectionErrorMessage = LocalizationManager.GetFormatted("ConnectionError_Information", ComputerViewModel.RemotePC.Name);
        
        dispatcherQueue.TryEnqueue(() =>
        {
            InitVisibility = Visibility.Collapsed;
            ConnectingVisibility = Visibility.Collapsed;
            ReadyForConnectVisibility = Visibility.Collapsed;
            ConnectedViewVisibility = Visibility.Collapsed;
            FailedConnectionVisibility = Visibility.Visible;
            LicenseViewModel.LicenseVerificationVisibility = Visibility.Collapsed;
            LicenseViewModel.SerialKeyVisibility = Visibility.Collapsed;
            LicenseViewModel.RemoteMessageVisibility = Visibility.Collapsed;
        });
    }

    /// <summary>
    /// This is the only view that sets InitVisibility to Visible; every other Show method collapses
    /// it.
    /// </summary>
    public void ShowInitView()
    {
        Logger.LogInfo("Init View displayed");
        dispatcherQueue.TryEnqueue(() =>
        {
            InitVisibility = Visibility.Visible;
            ConnectingVisibility = Visibility.Collapsed;
            ReadyForConnectVisibility = Visibility.Collapsed;
            ConnectedViewVisibility = Visibility.Collapsed;
            FailedConnectionVisibility = Visibility.Collapsed;
            LicenseViewModel.LicenseVerificationVisibility = Visibility.Collapsed;
            LicenseViewModel.SerialKeyVisibility = Visibility.Collapsed;
            LicenseViewModel.RemoteMessageVisibility = Visibility.Collapsed;
        });
    }

    /// <summary>
    /// This shows the connecting panel alone and hides all three license sections.
    /// </summary>
    public void ShowConnectingView()
    {
        Logger.LogInfo("Connecting View displayed");
        dispatcherQueue.TryEnqueue(() =>
        {
            InitVisibility = Visibility.Collapsed;
            ConnectingVisibility = Visibility.Visible;
            ReadyForConnectVisibility = Visibility.Collapsed;
            FailedConnectionVisibility = Visibility.Collapsed;
            ConnectedViewVisibility = Visibility.Collapsed;
            LicenseViewModel.LicenseVerificationVisibility = Visibility.Collapsed;
            LicenseViewModel.SerialKeyVisibility = Visibility.Collapsed;
            LicenseViewModel.RemoteMessageVisibility = Visibility.Collapsed;
        });
    }

    /// <summary>
    /// All five main panels collapse, and the license verification container shows with its serial
    /// key section while the remote message stays hidden.
    /// </summary>
    public void ShowLicenseSerialKeyView()
    {
        Logger.LogInfo("License Verification View displayed");
        dispatcherQueue.TryEnqueue(() =>
        {
            InitVisibility = Visibility.Collapsed;
            ConnectingVisibility = Visibility.Collapsed;
            ReadyForConnectVisibility = Visibility.Collapsed;
            FailedConnectionVisibility = Visibility.Collapsed;
            ConnectedViewVisibility = Visibility.Collapsed;
            LicenseViewModel.LicenseVerificationVisibility = Visibility.Visible;
            LicenseViewModel.SerialKeyVisibility = Visibility.Visible;
            LicenseViewModel.RemoteMessageVisibility = Visibility.Collapsed;
        });
    }

    /// <summary>
    /// This uses the same container as the serial key view, but shows the remote message section
    /// instead of the serial key section.
    /// </summary>
    public void ShowRemoteLicensingView()
    {
        Logger.LogInfo("License Code Enter view displayed");
        dispatcherQueue.TryEnqueue(() =>
        {
            InitVisibility = Visibility.Collapsed;
            ConnectingVisibility = Visibility.Collapsed;
            ReadyForConnectVisibility = Visibility.Collapsed;
            FailedConnectionVisibility = Visibility.Collapsed;
            ConnectedViewVisibility = Visibility.Collapsed;
            LicenseViewModel.LicenseVerificationVisibility = Visibility.Visible;
            LicenseViewModel.SerialKeyVisibility = Visibility.Collapsed;
            LicenseViewModel.RemoteMessageVisibility = Visibility.Visible;
        });
    }
}
