/*
 * Presents the licensing flow from LicensingModel to the view as a state, a title and subtitle, a
 * serial key box with an error placeholder, and visibility flags. Model events set the state and
 * error, and ComputerViewModel can force the flow back to serial key entry. Each state change goes
 * to WaveCastAPI.SetLicenseState, and then, on the dispatcher, DisplayLicensingViews asks
 * MainWindowViewModel for the serial key or remote licensing view. Each new serial key value goes
 * to the model for verification at once, and all notifications are queued on the dispatcher.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveCast.Models;
using Obvoto.WaveCast.Services;
using static Obvoto.WaveCast.Services.WaveCastAPI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveCast.ViewModels;

public class LicenseViewModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    private ILocalizationManager LocalizationManager { get; set; }
    private readonly LicensingModel Model;
    private readonly IDispatcherQueueWrapper DispatcherQueue;
    
    /// <summary>
    /// Whether the remote end accepted remote licensing; starts false and drives the
    /// enter-serial-key button's visibility.
    /// </summary>
    private bool remoteLicensingAccepted = false;
    private string enteredSerialKey;
    private LicensingStates state;
    private string errorMessage;
    private string placeHolderText;
    private bool buttonEnabled;
    private string title;
    private string subTitle;
    
    // UI
    private Visibility enterSerialKeyButtonVisibility = Visibility.Collapsed;
    /// <summary>
    /// These three panels start collapsed, and no code in this class assigns them; only the button
    /// visibility above is changed here.
    /// </summary>
    private Visibility licenseVerificationVisibility = Visibility.Collapsed;
    private Visibility serialKeyVisibility = Visibility.Collapsed;
    private Visibility remoteMessageVisibility = Visibility.Collapsed;

    /// <summary>
    /// Subscribes to the model's state and remote-answer events and to ComputerViewModel's disable
    /// event, then sets the default placeholder so the box has hint text before any error arrives.
    /// </summary>
    public LicenseViewModel(IDispatcherQueueWrapper dispatcherQueue, ILocalizationManager localization, LicensingModel licensingModel, ComputerViewModel computerViewModel)
    {
        DispatcherQueue = dispatcherQueue;
        LocalizationManager = localization;

        Model = licensingModel;
        Model.LicenseStateChanged += OnLicenseStateChanged;
        Model.RemoteLicensingRequestAnswered += OnRemoteLicensingRequestAnswered;
        computerViewModel.RemoteLicensingDisabledEvent += DisableRemoteLicensing;

        PlaceHolderText = LocalizationManager.Get("Licensing_Local_TextBoxPlaceholder");
    }

    public bool RemoteLicensingAccepted
    {
        get => remoteLicensingAccepted;
        set
        {
            if (remoteLicensingAccepted != value)
            {
                remoteLicensingAccepted = value;

                // The single & evaluates GetUnlocked even when value is false. Acceptance moves a
                // still-locked product to the remote view; withdrawing it changes no state here.
                if (!Model.GetUnlocked() & value)
                {
                    State = LicensingStates.RemoteLicensingDisplayed;
                }

                EnterSerialKeyButtonVisibility = value ? Visibility.Visible : Visibility.Collapsed;

                OnPropertyChanged();
            }
        }
    }

    public string EnteredSerialKey
    {
        get => enteredSerialKey;
        set
        {
            if (enteredSerialKey != value)
            {
                enteredSerialKey = value;
                OnPropertyChanged();
                // Each distinct value, partial or empty ones included, is sent to the model for
                // verification.
                LicenseKeyEntered(enteredSerialKey);
            }
        }
    }

    public LicensingStates State
    {
        get => state;
        set
        {
            if (state != value)
            {
                state = value;
                OnPropertyChanged();
                // The host receives the enum's integer value on each change, before the view
                // switch is queued.
                WaveCastAPI.SetLicenseState((int)state);

                // Queued, so DisplayLicensingViews reads State when the dispatcher runs it, which
                // may be a later value if State changed again meanwhile.
                DispatcherQueue.TryEnqueue(
                    () =>
                    {
                        DisplayLicensingViews();
                    });
            }
        }
    }

    public string ErrorMessage
    {
        get => errorMessage;
        set
        {
            if (errorMessage != value)
            {
                errorMessage = value;
                // The error text doubles as the box's placeholder, so the placeholder is updated
                // before the error itself is announced.
                AdjustPlaceholderText();
                OnPropertyChanged();
            }
        }
    }

    public string PlaceHolderText
    {
        get => placeHolderText;
        set
        {
            if (placeHolderText != value)
            {
                placeHolderText = value;
                OnPropertyChanged();
            }
        }
    }

    public bool ButtonEnabled
    {
        get => buttonEnabled;
        set
        {
            if (buttonEnabled != value)
            {
                buttonEnabled = value;
                OnPropertyChanged();
            }
        }
    }

    public string Title
    {
        get => title;
        set
        {
            if (value != title)
            {
                title = value;
                OnPropertyChanged();
            }
        }
    }

    public string SubTitle
    {
        get => subTitle;
        set
        {
            if (value != subTitle)
            {
                subTitle = value;
                OnPropertyChanged();
            }
        }
    }

    protected void OnPropertyChanged([CallerMemberName] string? name = null)
    {
        DispatcherQueue.TryEnqueue(() => { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); });
    }

    public Visibility EnterSerialKeyButtonVisibility
    {
        get => enterSerialKeyButtonVisibility;
        set
        {
            if (enterSerialKeyButtonVisibility != value)
            {
                enterSerialKeyButtonVisibility = value;
                OnPropertyChanged();
            }
        }
    }

    public Visibility LicenseVerificationVisibility
    {
        get => licenseVerificationVisibility;
        set
        {
            if (licenseVerificationVisibility != value)
            {
                licenseVerificationVisibility = value;
                OnPropertyChanged();
            }
        }
    }

    public Visibility SerialKeyVisibility
    {
        get => serialKeyVisibility;
        set
        {
            if (serialKeyVisibility != value)
            {
                serialKeyVisibility = value;
                OnPropertyChanged();
            }
        }
    }

    public Visibility RemoteMessageVisibility
    {
        get => remoteMessageVisibility;
        set
        {
            if (remoteMessageVisibility != value)
            {
                remoteMessageVisibility = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Does nothing once unlocked. Otherwise the state returns to serial key entry first, then
    /// acceptance is withdrawn, which hides the button but leaves the state alone.
    /// </summary>
    public void DisableRemoteLicensing()
    {
        if (Model.GetUnlocked()) return;

        State = LicensingStates.SerialKey;
        RemoteLicensingAccepted = false;
    }

    public void LicenseKeyEntered(string serialKey)
    {
        Model.VerifyLicenseKey(serialKey);
    }

    private void OnRemoteLicensingRequestAnswered(bool accepted)
    {
        RemoteLicensingAccepted = accepted;
    }

    /// <summary>
    /// Only an invalid-key state falls back to plain serial key entry; any other state is kept.
    /// </summary>
    public void ResetSerialKeyLicenseState()
    {
        if (State == LicensingStates.InvalidSerialKey)
        {
            State = LicensingStates.SerialKey;
        }
    }

    /// <summary>
    /// Only the serial key and remote states set texts and switch the main window view, which is
    /// fetched from the app's service provider; other states leave both as they are.
    /// </summary>
    public void DisplayLicensingViews()
    {
        switch (State)
        {
            case LicensingStates.SerialKey:

                Title = LocalizationManager.Get("Licensing_Local_Title");
                SubTitle = LocalizationManager.Get("Licensing_Local_SubTitle");
                App.Current.Services.GetService<MainWindowViewModel>().ShowLicenseSerialKeyView();
                break;

            case LicensingStates.RemoteLicensingDisplayed:

                Title = LocalizationManager.Get("Licensing_Remote_Title");
                SubTitle = LocalizationManager.Get("Licensing_Remote_SubTitle");
                App.Current.Services.GetService<MainWindowViewModel>().ShowRemoteLicensingView();
                break;
        }
    }

    /// <summary>
    /// The state is applied before the error, so the state's notification and view switch are
    /// queued ahead of the error's notification.
    /// </summary>
    public void OnLicenseStateChanged(LicensingModel.LicenseState state)
    {
        State = state.state;
        SetSerialKeyErrorMessage(state.error);
    }

    public void SwitchFromSerialKeyToCode()
    {
        State = LicensingStates.RemoteLicensingDisplayed;
    }

    public void SwitchFromCodeToSerialKey()
    {
        State = LicensingStates.SerialKey;
    }

    /// <summary>
    /// Any value other than the empty string, null included, becomes the placeholder; the empty
    /// string restores the localized default hint.
    /// </summary>
    private void AdjustPlaceholderText()
    {
        if (errorMessage != string.Empty)
        {
            PlaceHolderText = errorMessage;
        }
        else
        {
            PlaceHolderText = LocalizationManager.Get("Licensing_Local_TextBoxPlaceholder");
        }
    }

    /// <summary>
    /// NoErr sets the empty string, which restores the default hint; error values not listed leave
    /// the current message unchanged.
    /// </summary>
    private void SetSerialKeyErrorMessage(InvalidSerialKeyErrors error)
    {
        switch (error)
        {
            case InvalidSerialKeyErrors.NoErr:
                {
                    ErrorMessage = "";
                    break;
                }
            case InvalidSerialKeyErrors.MaximumReached:
                {
                    ErrorMessage = LocalizationManager.Get("Licensing_Error_LimitReached");
                    break;
                }
            case InvalidSerialKeyErrors.WrongSerialKey:
                {
                    ErrorMessage = LocalizationManager.Get("Licensing_Error_WrongKey");
                    break;
                }
            case InvalidSerialKeyErrors.NetworkError:
                {
                    ErrorMessage = LocalizationManager.Get("Licensing_Error_NetworkError");
                    break;
                }
        }
    }
}
