/*
 * Drives a paged wizard over an ordered list of enum page keys. CurrentPageIndex picks a key from
 * Pages, and PageTypeResolver, when a subclass sets it, maps that key to the page type to show.
 * The next and previous commands move the index, and stepping past the last page or back from the
 * first raises the completion or return-to-welcome event instead. The start, skip and close
 * commands each run an overridable before-hook and then raise their event; skip and close act at
 * most once per instance because their private flags are never cleared. Subclasses fill Pages and
 * override the virtual properties to shape which buttons appear.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

namespace Obvoto.BaseClasses.WinUI.ViewModels.Onboarding;

public abstract partial class WizardPageFlowViewModel<TPageKey> : ObservableObject, IWizardEngine
    where TPageKey : struct, Enum
{
    /// <summary>
    /// Each change to the index re-evaluates whether NextPageCommand can execute.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(NextPageCommand))]
    private int _currentPageIndex;

    private bool _isClosed;
    private bool _isSkipped;

    protected IReadOnlyList<TPageKey> Pages { get; set; } = Array.Empty<TPageKey>();
    protected Func<TPageKey, Type?>? PageTypeResolver { get; set; }

    public Type? CurrentPageType
    {
        get
        {
            if (!CurrentPageKey.HasValue || this.PageTypeResolver == null)
            {
                return null;
            }

            return this.PageTypeResolver(CurrentPageKey.Value);
        }
    }

    public int PageCount => this.Pages.Count;
    /// <summary>
    /// The index is clamped, so an out-of-range value still yields a page: with three pages, index
    /// 5 gives Pages[2] and -1 gives Pages[0]. An empty list gives null, which makes
    /// CurrentPageType null as well.
    /// </summary>
    public virtual TPageKey? CurrentPageKey => this.Pages.Count == 0 ? null : this.Pages[Math.Clamp(this.CurrentPageIndex, 0, this.Pages.Count - 1)];
    /// <summary>
    /// Back shows on every page after the first, and on the first page only when a return to the
    /// welcome page is allowed.
    /// </summary>
    public virtual bool IsBackButtonVisible => this.CurrentPageIndex != 0 || this.CanReturnToWelcomePage;
    public virtual bool IsBackButtonEnabled => true;
    public virtual bool IsContinueButtonVisible => true;
    public virtual bool IsCloseButtonVisible => false;
    public ICommand? SkipFirmwareUpdateCommand { get; protected set; }
    public ICommand? UpdateFirmwareCommand { get; protected set; }
    public virtual IWizardDeviceInfo? DeviceInfo => null;
    public virtual bool IsReducedFlow => false;
    public virtual bool SkipWelcomePage => false;
    /// <summary>
    /// CanReturnToWelcomePage is false whenever SkipWelcomePage is true, so with the defaults this
    /// button shows only while the index is 0.
    /// </summary>
    public virtual bool IsSkipWizardButtonVisible => this.SkipWelcomePage && !this.IsBackButtonVisible;
    public virtual Type WelcomePageType => typeof(WizardWelcomePage);
    public virtual bool IsExitButtonVisible => false;
    public ObservableCollection<WizardCustomActionButton> CustomActionButtons { get; } = new();

    protected virtual bool ReturnsToWelcomePage => false;
    /// <summary>
    /// Returning to the welcome page needs an opt-in from a subclass, a welcome page that is not
    /// skipped, and a flow that is not reduced.
    /// </summary>
    private bool CanReturnToWelcomePage => this.ReturnsToWelcomePage && !this.SkipWelcomePage && !this.IsReducedFlow;

    [RelayCommand(CanExecute = nameof(CanGoToNextPage))]
    protected void NextPage()
    {
        // On the last page, Next completes the wizard and leaves the index where it is. With no
        // pages, Count - 1 is -1, so index 0 matches neither branch and nothing happens.
        if (this.CurrentPageIndex == this.Pages.Count - 1)
        {
            OnWizardCompleted();
        }
        else
        {
            if (this.CurrentPageIndex < this.Pages.Count - 1)
            {
                this.CurrentPageIndex += 1;
            }
        }
    }
    protected virtual bool CanGoToNextPage()
    {
        return true;
    }

    [RelayCommand]
    protected void PreviousPage()
    {
        // On the first page, Back never wraps around; it raises WizardReturnedToWelcome if that is
        // allowed and otherwise does nothing.
        if (this.CurrentPageIndex > 0)
        {
            this.CurrentPageIndex -= 1;
        }
        else if (this.CanReturnToWelcomePage)
        {
            OnWizardReturnedToWelcome();
        }
    }

    protected bool IsClosed => this._isClosed;

    [RelayCommand]
    protected virtual void StartWizard()
    {
        OnBeforeStartWizard();
        OnWizardStarted();
    }

    protected virtual void OnBeforeStartWizard()
    {
    }

    [RelayCommand]
    protected virtual void SkipWizard()
    {
        if (this._isSkipped)
        {
            return;
        }
        OnBeforeSkipWizard();
        OnWizardSkipped();
        this._isSkipped = true;
    }

    protected virtual void OnBeforeSkipWizard()
    {
    }

    [RelayCommand]
    protected virtual void CloseWizard()
    {
        if (this._isClosed)
        {
            return;
        }
        OnBeforeCloseWizard();
        OnWizardClosed();
        this._isClosed = true;
    }

    protected virtual void OnBeforeCloseWizard()
    {
    }
    /// <summary>
    /// These explicit implementations hand the commands generated from the RelayCommand methods to
    /// IWizardEngine.
    /// </summary>
    ICommand IWizardEngine.NextPageCommand => this.NextPageCommand;
    ICommand IWizardEngine.PreviousPageCommand => this.PreviousPageCommand;
    ICommand IWizardEngine.StartWizardCommand => this.StartWizardCommand;
    ICommand IWizardEngine.SkipWizardCommand => this.SkipWizardCommand;
    ICommand IWizardEngine.CloseWizardCommand => this.CloseWizardCommand;
    public event EventHandler? WizardSkipped;
    public event EventHandler? WizardStarted;
    public event EventHandler? WizardCompleted;
    public event EventHandler? WizardClosed;
    public event EventHandler? WizardAborted;
    public event EventHandler? WizardReturnedToWelcome;

    protected virtual void OnWizardSkipped() => WizardSkipped?.Invoke(this, EventArgs.Empty);
    
    protected virtual void OnWizardStarted()
    {
        // Starting always resets to the first page before any listener is notified.
        this.CurrentPageIndex = 0;
        WizardStarted?.Invoke(this, EventArgs.Empty);
    }
    protected virtual void OnWizardCompleted() => WizardCompleted?.Invoke(this, EventArgs.Empty);
    protected virtual void OnWizardClosed() => WizardClosed?.Invoke(this, EventArgs.Empty);
    protected virtual void OnWizardAborted() => WizardAborted?.Invoke(this, EventArgs.Empty);
    protected virtual void OnWizardReturnedToWelcome() => WizardReturnedToWelcome?.Invoke(this, EventArgs.Empty);

    public void UpdateCurrentPageIndex(TPageKey currentPageKey)
    {
        // A key missing from Pages resets the index to 0. If a key appears more than once, the
        // first match wins.
        var index = -1;
        for (var i = 0; i < Pages.Count; i++)
        {
            if (EqualityComparer<TPageKey>.Default.Equals(Pages[i], currentPageKey))
            {
                index = i;
                break;
            }
        }
        CurrentPageIndex = index == -1 ? 0 : index;
    }
    public virtual void NotifyPageShown(Type pageType)
    {
    }
}
