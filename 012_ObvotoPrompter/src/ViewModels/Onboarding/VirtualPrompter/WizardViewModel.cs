/*
 * Drives the virtual prompter onboarding wizard by choosing the page sequence from the prompter's
 * selected window mode and keeping the prompter's onboarding preview in step with the page being
 * shown. The constructor sets the first page list and subscribes to PropertyChanged, so a later
 * window-mode change swaps the list. Dispose removes that handler. NotifyPageShown maps each shown
 * page type back to a key and moves the preview forward or back. The lifecycle overrides start,
 * complete, skip or close onboarding on the prompter, each in its own order.
 */
using System;
using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.ViewModels.Onboarding;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Onboarding.Shared;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.ViewModels.Onboarding.VirtualPrompter;

/// <summary>
/// ViewModel for the virtual prompter onboarding wizard.
/// </summary>
/// <remarks>
/// Orders pages with the mode-specific intro before the chat/script demos and drives the
/// live virtual-prompter preview through the content-mode demo switcher.
/// </remarks>
internal sealed class WizardViewModel
    : ContentModeWizardViewModel<WizardPageKey>, IDisposable
{
    /// <summary>
    /// Notch mode adds the Preview page between mode selection and the chat demo. UpdatePages'
    /// reference comparison depends on both orders being shared static arrays.
    /// </summary>
    private static readonly WizardPageKey[] NotchPageOrder =
    [
        WizardPageKey.ModeSelection,
        WizardPageKey.Preview,
        WizardPageKey.ChatMode,
        WizardPageKey.ScriptMode,
        WizardPageKey.StartMode
    ];

    private static readonly WizardPageKey[] WindowPageOrder =
    [
        WizardPageKey.ModeSelection,
        WizardPageKey.ChatMode,
        WizardPageKey.ScriptMode,
        WizardPageKey.StartMode
    ];

    private readonly Func<WizardPageKey, Type> _pageTypeResolver;
    private readonly Func<Type, WizardPageKey?> _pageKeyResolver;

    /// <summary>
    /// Initializes a new instance of the <see cref="WizardViewModel"/> class.
    /// </summary>
    /// <param name="prompter">The virtual prompter device view model.</param>
    /// <param name="pageTypeResolver">Resolves logical page keys to view types.</param>
    /// <param name="pageKeyResolver">Resolves view types to logical page keys.</param>
    public WizardViewModel(
        VirtualPrompterViewModel prompter,
        Func<WizardPageKey, Type> pageTypeResolver,
        Func<Type, WizardPageKey?> pageKeyResolver)
        : base(prompter, WizardPageKey.StartMode)
    {
        Prompter = prompter;
        _pageTypeResolver = pageTypeResolver;
        _pageKeyResolver = pageKeyResolver;
        PageTypeResolver = pageTypeResolver;
        DeviceInfo = new WizardDeviceConfiguration(prompter);
        UpdatePages();
        // Subscribed after the first UpdatePages call. Dispose removes this handler.
        Prompter.PropertyChanged += OnPrompterPropertyChanged;
    }

    /// <summary>
    /// Gets the virtual prompter device view model being configured.
    /// </summary>
    public VirtualPrompterViewModel Prompter { get; }

    /// <inheritdoc />
    public override IWizardDeviceInfo DeviceInfo { get; }

    /// <inheritdoc />
    public override Type WelcomePageType
        => _pageTypeResolver(WizardPageKey.Welcome);

    /// <inheritdoc />
    public override bool IsExitButtonVisible => true;

    /// <inheritdoc />
    public override bool IsBackButtonVisible => true;

    /// <inheritdoc />
    protected override bool ReturnsToWelcomePage => true;

    /// <inheritdoc cref="IContentModeWizardViewModel.NotifyPageShown" />
    public override void NotifyPageShown(Type pageType)
    {
        // Page types the key resolver does not recognize are ignored, and the page index, preview
        // and button state stay unchanged.
        if (_pageKeyResolver(pageType) is not { } pageKey)
        {
            return;
        }

        UpdateCurrentPageIndex(pageKey);

        // Welcome leaves the preview alone. ModeSelection rewinds the prompter only while its
        // preview step is active. Every other page calls ContinueOnboarding only while that step
        // is inactive.
        if (pageKey is not WizardPageKey.Welcome)
        {
            if (pageKey is WizardPageKey.ModeSelection)
            {
                if (Prompter.IsOnboardingPreviewStepActive)
                {
                    Prompter.GoBackToModeSelection();
                }
            }
            else if (!Prompter.IsOnboardingPreviewStepActive)
            {
                Prompter.ContinueOnboarding();
            }
        }

        // Re-raised after every recognized page so bindings re-read button visibility for the new
        // page.
        OnPropertyChanged(nameof(IsBackButtonVisible));
        OnPropertyChanged(nameof(IsContinueButtonVisible));
    }

    /// <inheritdoc />
    protected override void OnBeforeStartWizard()
    {
        // The preview is reset before the getting-started script and demo messages are turned on,
        // so each start begins from a reset preview.
        Prompter.ResetOnboardingPreview();
        Prompter.PresentGettingStartedScript();
        Prompter.SetChatDemoMessagesEnabled(true);
    }

    /// <inheritdoc />
    protected override void OnWizardCompleted()
    {
        // The selected window mode is applied before onboarding is completed, and the base
        // completion runs last.
        Prompter.ApplySelectedOnboardingWindowMode();
        Prompter.CompleteOnboarding();
        base.OnWizardCompleted();
    }

    /// <inheritdoc />
    protected override void OnBeforeSkipWizard()
    {
        // Unlike closing, skipping also calls CompleteOnboarding, and it dismisses before marking
        // completion.
        Prompter.SetChatDemoMessagesEnabled(false);
        Prompter.DismissOnboarding();
        Prompter.CompleteOnboarding();
        Prompter.MarkOnboardingCompleted();
    }

    /// <inheritdoc />
    protected override void OnBeforeCloseWizard()
    {
        Prompter.SetChatDemoMessagesEnabled(false);
        Prompter.MarkOnboardingCompleted();
        Prompter.DismissOnboarding();
    }

    /// <inheritdoc />
    public void Dispose()
    {
        Prompter.PropertyChanged -= OnPrompterPropertyChanged;
        Prompter.SetChatDemoMessagesEnabled(false);

        // Disposal without a close, while onboarding is still required, resets the preview that
        // NotifyPageShown may have advanced.
        if (!IsClosed
            && Prompter.IsOnboardingRequired)
        {
            Prompter.ResetOnboardingPreview();
        }
    }

    private void OnPrompterPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only window-mode changes alter the page list, so other prompter property changes are
        // ignored.
        if (e.PropertyName == nameof(VirtualPrompterViewModel.SelectedOnboardingWindowMode))
        {
            UpdatePages();
        }
    }

    private void UpdatePages()
    {
        var pages = Prompter.SelectedOnboardingWindowMode == PrompterWindowMode.Notch
            ? NotchPageOrder
            : WindowPageOrder;

        // An unchanged window mode yields the same static array, so both the reassignment and the
        // PageCount notification are skipped. Switching from Notch to Window changes the count
        // from 5 to 4.
        if (ReferenceEquals(Pages, pages))
        {
            return;
        }

        Pages = pages;
        OnPropertyChanged(nameof(PageCount));
    }
}
