using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

namespace Obvoto.BaseClasses.WinUI.ViewModels.Onboarding;

/// <summary>
///     Generic ViewModel for managing wizard page navigation and state with type-safe page keys.
///     Handles navigation between pages and wizard completion logic.
/// </summary>
/// <typeparam name="TPageKey">The enum type representing different pages in the wizard.</typeparam>
/// <remarks>
///     This class uses CommunityToolkit.Mvvm for property change notifications and command handling,
///     while providing wizard navigation logic. It adds page-based flow with CurrentPageIndex,
///     CurrentPageKey, and CurrentPageType.
/// </remarks>
public abstract partial class WizardPageFlowViewModel<TPageKey> : ObservableObject, IWizardEngine
    where TPageKey : struct, Enum
{
    /// <summary>
    /// The generated CurrentPageIndex only raises change notification for itself. CurrentPageKey,
    /// CurrentPageType and IsBackButtonVisible are computed from it but are not announced by this
    /// field.
    /// </summary>
    [ObservableProperty]
    private int _currentPageIndex;

    /// <summary>
    /// Nothing in this class resets this flag. Once a close completes, later CloseWizard calls on
    /// the same instance return early.
    /// </summary>
    private bool _isClosed;
    /// <summary>
    /// Nothing in this class resets this flag. Once a skip completes, later SkipWizard calls on the
    /// same instance return early.
    /// </summary>
    private bool _isSkipped;

    /// <summary>
    ///     Gets or sets the resolver function for converting page keys to their corresponding ViewModel types.
    /// </summary>
    protected Func<TPageKey, Type>? PageTypeResolver { get; set; }

    /// <inheritdoc />
    public Type? CurrentPageType => CurrentPageKey == null || PageTypeResolver == null
        ? null
        : PageTypeResolver(CurrentPageKey.Value);

    /// <summary>
    ///     Gets the total number of pages in the wizard.
    /// </summary>
    /// <value>Returns the count of Pages, or 0 if no pages are defined.</value>
    public int PageCount => Pages.Count;

    /// <summary>
    ///     Gets the current page type based on the current page index.
    /// </summary>
    /// <value>
    ///     Returns the enum value representing the current page, or null if no pages are available.
    /// </value>
    public virtual TPageKey? CurrentPageKey => Pages.Count <= 0
        ? null
        : Pages[Math.Clamp(CurrentPageIndex, 0, Pages.Count - 1)];

    /// <summary>
    ///     Gets a value indicating whether the back button should be visible.
    /// </summary>
    /// <value>Returns true if current page index is not zero.</value>
    public virtual bool IsBackButtonVisible => CurrentPageIndex != 0;

    /// <summary>
    ///     Gets a value indicating whether the back button should be enabled.
    /// </summary>
    /// <value>Always returns true by default; can be overridden for conditional logic.</value>
    public virtual bool IsBackButtonEnabled => true;

    /// <summary>
    ///     Gets a value indicating whether the continue button should be visible.
    /// </summary>
    /// <value>Always returns true by default; can be overridden for conditional logic.</value>
    public virtual bool IsContinueButtonVisible => true;

    /// <summary>
    ///     Gets a value indicating whether the close button should be visible.
    /// </summary>
    /// <value>Returns false by default, but can be overridden to show close button in specific contexts.</value>
    public virtual bool IsCloseButtonVisible => false;

    /// <summary>
    ///     Gets the skip firmware update command.
    /// </summary>
    public ICommand? SkipFirmwareUpdateCommand { get; protected set; }

    /// <summary>
    ///     Gets the update firmware command.
    /// </summary>
    public ICommand? UpdateFirmwareCommand { get; protected set; }

    /// <summary>
    ///     Gets the device information for the onboarding process.
    /// </summary>
    /// <remarks>
    ///     Returns null by default. Derived classes can override this property.
    /// </remarks>
    public virtual IWizardDeviceInfo? DeviceInfo => null;

    /// <summary>
    ///     Gets a value indicating whether the wizard is using a reduced onboarding flow.
    /// </summary>
    /// <value><c>true</c> if the wizard is in reduced flow mode; otherwise, <c>false</c>.</value>
    public virtual bool IsReducedFlow => false;

    /// <summary>
    ///     Gets a value indicating whether the welcome page should be skipped.
    /// </summary>
    /// <value><c>true</c> if the welcome page should be skipped; otherwise, <c>false</c>.</value>
    public virtual bool SkipWelcomePage => false;

    /// <summary>
    ///     Gets a value indicating whether the skip wizard button should be visible.
    /// </summary>
    /// <value>Returns true if SkipWelcomePage is true and back button is not visible.</value>
    public virtual bool IsSkipWizardButtonVisible => SkipWelcomePage && !IsBackButtonVisible;

    /// <summary>
    ///     Navigates to the next page in the wizard or completes the wizard if on the last page.
    /// </summary>
    [RelayCommand]
    protected void NextPage()
    {
        // When Pages is empty, Count - 1 is -1 and the index of 0 never matches, so an empty
        // wizard neither completes nor advances.
        if (CurrentPageIndex == Pages.Count - 1)
        {
            // Completion is raised while the index stays on the last page. There is no once-only
            // guard here, so every Next on the last page raises WizardCompleted again.
            OnWizardCompleted();
            return;
        }

        // This bound keeps the index from passing the last page. If the index was set beyond the
        // range from outside, Next does nothing.
        if (CurrentPageIndex < Pages.Count - 1)
        {
            CurrentPageIndex++;
        }
    }

    /// <summary>
    ///     Navigates to the previous page in the wizard.
    /// </summary>
    [RelayCommand]
    protected void PreviousPage()
    {
        // At index 0 this does nothing, so Back never wraps around to the last page.
        if (CurrentPageIndex > 0)
        {
            CurrentPageIndex--;
        }
    }

    /// <summary>
    ///     Gets a value indicating whether the wizard has been closed.
    /// </summary>
    protected bool IsClosed => _isClosed;

    /// <summary>
    ///     Starts the wizard from the welcome screen.
    /// </summary>
    /// <remarks>
    ///     The base implementation calls OnBeforeStartWizard and then raises the WizardStarted event.
    ///     Derived classes can override this method to add additional behavior.
    /// </remarks>
    [RelayCommand]
    protected virtual void StartWizard()
    {
        // Derived ViewModels can override this method to perform additional actions
        OnBeforeStartWizard();
        // OnBeforeStartWizard runs before OnWizardStarted resets the index to 0. Any page index it
        // sets is therefore overwritten.
        OnWizardStarted();
    }

    /// <summary>
    ///     Called when the start wizard process is about to begin.
    /// </summary>
    /// <remarks>
    ///     This method can be overridden by derived classes to perform additional initialization.
    /// </remarks>
    protected virtual void OnBeforeStartWizard()
    {
        // Base implementation - can be overridden by derived classes
    }

    /// <summary>
    ///     Skips the wizard navigation.
    /// </summary>
    /// <remarks>
    ///     The base implementation triggers the WizardSkipped event once, which derived classes can
    ///     handle for their specific skip behavior (navigation, closing, etc.).
    /// </remarks>
    [RelayCommand]
    protected virtual void SkipWizard()
    {
        // Overrides that do not call the base method bypass this once-only guard.
        if (_isSkipped)
        {
            return; // Command has already been executed
        }

        // Derived ViewModels can override this method to perform additional actions
        OnBeforeSkipWizard();
        OnWizardSkipped();
        // The flag is set only after the hook and the event handlers return. If either throws, the
        // flag stays false and the command can run again.
        _isSkipped = true;
    }

    /// <summary>
    ///     Called when the skip wizard process is about to begin.
    /// </summary>
    /// <remarks>
    ///     This method can be overridden by derived classes to perform additional cleanup or preparation.
    /// </remarks>
    protected virtual void OnBeforeSkipWizard()
    {
        // Base implementation - can be overridden by derived classes
    }

    /// <summary>
    ///     Closes the wizard.
    /// </summary>
    /// <remarks>
    ///     The base implementation triggers the WizardClosed event once.
    /// </remarks>
    [RelayCommand]
    protected virtual void CloseWizard()
    {
        // Overrides that do not call the base method bypass this once-only guard.
        if (_isClosed)
        {
            return; // Command has already been executed
        }

        // Derived ViewModels can override this method to perform additional actions
        OnBeforeCloseWizard();
        OnWizardClosed();
        // The flag is set only after the hook and the event handlers return. If either throws, the
        // flag stays false and a later Close raises the event again.
        _isClosed = true;
    }

    /// <summary>
    ///     Called when the close wizard process is about to begin.
    /// </summary>
    /// <remarks>
    ///     This method can be overridden by derived classes to perform additional cleanup or preparation.
    /// </remarks>
    protected virtual void OnBeforeCloseWizard()
    {
        // Base implementation - can be overridden by derived classes
    }

    /// <summary>
    ///     Explicit implementation of IWizardEngine.NextPageCommand to expose the generated command.
    /// </summary>
    ICommand IWizardEngine.NextPageCommand => NextPageCommand;

    /// <summary>
    ///     Explicit implementation of IWizardEngine.PreviousPageCommand to expose the generated command.
    /// </summary>
    ICommand IWizardEngine.PreviousPageCommand => PreviousPageCommand;

    /// <summary>
    ///     Explicit implementation of IWizardEngine.StartWizardCommand to expose the generated command.
    /// </summary>
    ICommand IWizardEngine.StartWizardCommand => StartWizardCommand;

    /// <summary>
    ///     Explicit implementation of IWizardEngine.SkipWizardCommand to expose the generated command.
    /// </summary>
    ICommand IWizardEngine.SkipWizardCommand => SkipWizardCommand;

    /// <summary>
    ///     Explicit implementation of IWizardEngine.CloseWizardCommand to expose the generated command.
    /// </summary>
    ICommand IWizardEngine.CloseWizardCommand => CloseWizardCommand;

    /// <summary>
    ///     Gets or sets the collection of page enum values representing all available pages in their navigation order.
    /// </summary>
    protected IReadOnlyList<TPageKey> Pages { get; set; } = [];

    /// <summary>
    ///     Gets the collection of custom action buttons that can be displayed in the wizard's secondary action bar or left side.
    /// </summary>
    /// <value>An observable collection of custom action buttons, or empty collection if none are available.</value>
    public ObservableCollection<WizardCustomActionButton> CustomActionButtons { get; } = [];

    /// <summary>
    ///     Implementation of IWizardEngine.WizardSkipped.
    /// </summary>
    public event EventHandler? WizardSkipped;

    /// <summary>
    ///     Implementation of IWizardEngine.WizardStarted.
    /// </summary>
    public event EventHandler? WizardStarted;

    /// <summary>
    ///     Implementation of IWizardEngine.WizardCompleted.
    /// </summary>
    public event EventHandler? WizardCompleted;

    /// <summary>
    ///     Implementation of IWizardEngine.WizardClosed.
    /// </summary>
    public event EventHandler? WizardClosed;

    /// <summary>
    ///     Implementation of IWizardEngine.WizardAborted.
    ///     Raised when the wizard terminates abnormally (e.g., connection lost).
    /// </summary>
    public event EventHandler? WizardAborted;

    /// <summary>
    ///     Raises the WizardSkipped event.
    /// </summary>
    protected virtual void OnWizardSkipped()
    {
        // The null-conditional invoke raises nothing when there are no subscribers.
        WizardSkipped?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    ///     Raises the WizardStarted event.
    /// </summary>
    protected virtual void OnWizardStarted()
    {
        // Navigate to the first page when starting the wizard.
        CurrentPageIndex = 0;
        // The index is reset before the event is raised, so WizardStarted handlers see page 0 as
        // the current page.
        WizardStarted?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    ///     Raises the WizardCompleted event.
    /// </summary>
    protected virtual void OnWizardCompleted()
    {
        // The null-conditional invoke raises nothing when there are no subscribers.
        WizardCompleted?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    ///     Raises the WizardClosed event.
    /// </summary>
    protected virtual void OnWizardClosed()
    {
        // The null-conditional invoke raises nothing when there are no subscribers.
        WizardClosed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    ///     Raises the WizardAborted event.
    /// </summary>
    protected virtual void OnWizardAborted()
    {
        WizardAborted?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    ///     Updates the wizard's current page index based on the specified page key.
    /// </summary>
    /// <param name="currentPageKey">The page key to navigate to. Must exist in the Pages collection.</param>
    /// <remarks>
    ///     This method searches through the Pages collection to find the matching page key
    ///     and updates CurrentPageIndex accordingly. If the page key is not found in the collection,
    ///     the method defaults to page index 0 (first page) to ensure a valid navigation state.
    /// </remarks>
    public void UpdateCurrentPageIndex(TPageKey currentPageKey)
    {
        // -1 marks "not found", since no valid index can be negative.
        var pageIndex = -1;

        for (var i = 0; i < Pages.Count; i++)
        {
            // The default comparer compares the generic enum values without boxing them, which the
            // == operator cannot do on an unconstrained TPageKey.
            if (EqualityComparer<TPageKey>.Default.Equals(Pages[i], currentPageKey))
            {
                pageIndex = i;
                // Stopping at the first match means a key listed twice always resolves to its
                // earliest position.
                break;
            }
        }

        // An unknown key, or an empty Pages list, falls back to index 0. For example, with Pages
        // [A, B, C], key C gives 2 and key D gives 0.
        CurrentPageIndex = pageIndex == -1 ? 0 : pageIndex;
    }

    /// <summary>
    ///     Notifies the wizard which page type was displayed.
    /// </summary>
    /// <param name="pageType">The runtime Type of the page that was shown.</param>
    public virtual void NotifyPageShown(Type pageType)
    {
    }
}
