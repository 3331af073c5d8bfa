/*
 * Declares the contract that an onboarding wizard view binds to. It covers the current page
 * position and type, the visibility and enabled flags for the buttons, and commands for paging,
 * starting, skipping, closing and the firmware update. It also raises events for each lifecycle
 * outcome. Because it extends INotifyPropertyChanged, implementers raise change notifications so
 * bound views refresh when these values change.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

public interface IWizardEngine : INotifyPropertyChanged
{
    Type CurrentPageType { get; }

    /// <summary>
    /// Settable, unlike PageCount, so a caller can move the wizard to a page directly.
    /// </summary>
    int CurrentPageIndex { get; set; }

    int PageCount { get; }

    bool IsBackButtonVisible { get; }

    bool IsBackButtonEnabled { get; }

    bool IsContinueButtonVisible { get; }

    bool IsCloseButtonVisible { get; }

    ICommand NextPageCommand { get; }

    ICommand PreviousPageCommand { get; }

    ICommand StartWizardCommand { get; }

    ICommand SkipWizardCommand { get; }

    ICommand CloseWizardCommand { get; }

    ICommand SkipFirmwareUpdateCommand { get; }

    ICommand UpdateFirmwareCommand { get; }

    ObservableCollection<WizardCustomActionButton> CustomActionButtons { get; }
    IWizardDeviceInfo DeviceInfo { get; }

    bool IsReducedFlow { get; }
    bool SkipWelcomePage { get; }
    bool IsSkipWizardButtonVisible { get; }
    Type WelcomePageType { get; }
    bool IsExitButtonVisible { get; }

    event EventHandler? WizardStarted;
    event EventHandler? WizardCompleted;
    event EventHandler? WizardClosed;
    event EventHandler? WizardSkipped;
    event EventHandler? WizardAborted;
    event EventHandler? WizardReturnedToWelcome;

    void NotifyPageShown(Type pageType);
}
