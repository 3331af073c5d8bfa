using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.Pages;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

/// <summary>
/// Interface for wizard navigation engines that manage page progression.
/// </summary>
public interface IWizardEngine : INotifyPropertyChanged
{
    #region Navigation State

    /// <summary>
    /// Gets the current wizard page type.
    /// </summary>
    Type CurrentPageType { get; }

    /// <summary>
    /// Gets or sets the current wizard page index.
    /// Setting this property triggers navigation to the corresponding page.
    /// </summary>
    int CurrentPageIndex { get; set; }

    /// <summary>
    /// Gets the total number of pages in the wizard.
    /// </summary>
    int PageCount { get; }

    /// <summary>
    /// Gets a value indicating whether the back button should be visible.
    /// </summary>
    bool IsBackButtonVisible { get; }

    /// <summary>
    /// Gets a value indicating whether the back button should be enabled.
    /// </summary>
    bool IsBackButtonEnabled { get; }

    /// <summary>
    /// Gets a value indicating whether the continue button should be visible.
    /// </summary>
    bool IsContinueButtonVisible { get; }

    /// <summary>
    /// Gets a value indicating whether the close button should be visible.
    /// </summary>
    bool IsCloseButtonVisible { get; }

    #endregion

    #region Commands

    /// <summary>
    /// Gets the command to navigate to the next page.
    /// </summary>
    ICommand NextPageCommand { get; }

    /// <summary>
    /// Gets the command to navigate to the previous page.
    /// </summary>
    ICommand PreviousPageCommand { get; }

    /// <summary>
    /// Gets the command to start the wizard.
    /// </summary>
    ICommand StartWizardCommand { get; }

    /// <summary>
    /// Gets the command to skip the wizard.
    /// </summary>
    ICommand SkipWizardCommand { get; }

    /// <summary>
    /// Gets the command to close the wizard.
    /// </summary>
    ICommand CloseWizardCommand { get; }

    /// <summary>
    /// Gets the command to skip a firmware update.
    /// </summary>
    ICommand SkipFirmwareUpdateCommand { get; }

    /// <summary>
    /// Gets the command to perform a firmware update.
    /// </summary>
    ICommand UpdateFirmwareCommand { get; }

    #endregion

    #region Custom Action Buttons

    /// <summary>
    /// Gets the collection of custom action buttons.
    /// </summary>
    ObservableCollection<WizardCustomActionButton> CustomActionButtons { get; }

    #endregion

    #region Device Information

    /// <summary>
    /// Gets device information.
    /// </summary>
    IWizardDeviceInfo DeviceInfo { get; }

    /// <summary>
    /// Gets a value indicating whether this setup is a reduced flow.
    /// </summary>
    bool IsReducedFlow { get; }

    /// <summary>
    /// Gets a value indicating whether the wizard starts with the welcome page already
    /// dismissed, i.e. the user has already committed to going through with the wizard.
    /// </summary>
    bool SkipWelcomePage { get; }

    /// <summary>
    /// Gets a value indicating whether the in-wizard skip button (the X at the top-right)
    /// is visible. Not settable: the engine only makes this available while it considers
    /// the wizard skippable, i.e. the flow is not <see cref="IsReducedFlow"/>, not
    /// <see cref="SkipWelcomePage"/>, the user hasn't already skipped via
    /// <see cref="IWizardDeviceInfo.SkipOnboarding"/>, and the current page opts into
    /// skip via <see cref="WizardPage.IsSkippable"/>.
    /// </summary>
    bool IsSkipWizardButtonVisible { get; }

    #endregion

    #region Events

    /// <summary>
    /// Occurs when the wizard has been started.
    /// </summary>
    event EventHandler? WizardStarted;

    /// <summary>
    /// Occurs when the wizard has been completed.
    /// </summary>
    event EventHandler? WizardCompleted;

    /// <summary>
    /// Occurs when the wizard has been closed.
    /// </summary>
    event EventHandler? WizardClosed;

    /// <summary>
    /// Occurs when the wizard has been skipped.
    /// </summary>
    event EventHandler? WizardSkipped;

    /// <summary>
    /// Occurs when the wizard has been aborted.
    /// </summary>
    event EventHandler? WizardAborted;

    #endregion

    #region Methods

    /// <summary>
    /// Notifies the engine that the page identified by <paramref name="pageType"/> is now
    /// being displayed. Called by the consumer's frame host after each navigation; the
    /// engine uses it to track which <see cref="WizardPage"/> is active for per-page flags
    /// such as <see cref="WizardPage.IsSkippable"/>. Indices are not used because the
    /// welcome/finish pages and a reduced flow's renumbered list shift index positions.
    /// No-op if no <see cref="WizardPage"/> with that type is in the wizard.
    /// </summary>
    void NotifyPageShown(Type pageType);

    #endregion
}

/// <summary>
/// Provides predefined finish page visuals for the wizard.
/// </summary>
public enum WizardFinishPageVisual
{
    /// <summary>
    /// The finish page shows an image.
    /// </summary>
    Image,

    /// <summary>
    /// The finish page shows an icon glyph.
    /// </summary>
    IconGlyph
}
