/*
 * Runs the first-launch wizard for a virtual prompter, choosing its pages from the prompter's
 * selected onboarding window mode and rebuilding them whenever that property changes. Page types
 * and keys are translated by resolvers the caller passes in. As pages are shown, the prompter's
 * onboarding preview state is moved forward or back to match, and completing, skipping or closing
 * the wizard is forwarded to the prompter. Dispose detaches from the prompter's PropertyChanged
 * event.
 */
using System.ComponentModel;
using Obvoto.Prompter.Datatypes.Devices;

namespace Obvoto.Prompter.ViewModels.Devices.Onboarding;

/// <summary>
/// Wizard ViewModel for the first-launch Virtual Prompter onboarding flow.
/// </summary>
internal sealed class VirtualPrompterOnboardingViewModel : BaseClasses.WinUI.ViewModels.Onboarding.WizardPageFlowViewModel<VirtualPrompterOnboardingPageKey>, System.IDisposable
{
    private static readonly VirtualPrompterOnboardingPageKey[] NotchPageOrder =
    [
        VirtualPrompterOnboardingPageKey.ModeSelection,
        VirtualPrompterOnboardingPageKey.Preview
    ];

    private static readonly VirtualPrompterOnboardingPageKey[] ModeSelectionOnlyPageOrder =
    [
        VirtualPrompterOnboardingPageKey.ModeSelection
    ];

    /// <summary>
    /// Returns null for page types outside this wizard, and NotifyPageShown ignores those.
    /// </summary>
    private readonly System.Func<System.Type, System.Nullable<VirtualPrompterOnboardingPageKey>> _pageKeyResolver;

    public VirtualPrompterOnboardingViewModel(
        VirtualPrompterViewModel prompter,
        System.Func<VirtualPrompterOnboardingPageKey, System.Type> pageTypeResolver,
        System.Func<System.Type, System.Nullable<VirtualPrompterOnboardingPageKey>> pageKeyResolver)
    {
        Prompter = prompter;
        _pageKeyResolver = pageKeyResolver;
        PageTypeResolver = pageTypeResolver;
        DeviceInfo = new PrompterWizardDeviceInfo(prompter);
        // Sets the initial page order from the current mode before change notifications start
        // arriving.
        UpdatePages();
        Prompter.PropertyChanged += OnPrompterPropertyChanged;
        prompter.EnsureFullscreenWarningWatcher();
    }

    public VirtualPrompterViewModel Prompter { get; }
    public override BaseClasses.WinUI.Ui.DeviceOnboarding.IWizardDeviceInfo DeviceInfo { get; }
    public override void NotifyPageShown(System.Type pageType)
    {
        if (_pageKeyResolver(pageType) is not { } pageKey)
        {
            return;
        }

        UpdateCurrentPageIndex(pageKey);

        switch (pageKey)
        {
            // Returning to the first page undoes the preview step only if it is active; otherwise
            // nothing changes.
            case VirtualPrompterOnboardingPageKey.ModeSelection when Prompter.IsOnboardingPreviewStepActive:
                Prompter.GoBackToModeSelection();
                break;

            case VirtualPrompterOnboardingPageKey.Preview:
                Prompter.ContinueOnboarding();
                break;
        }

        OnPropertyChanged(nameof(IsBackButtonVisible));
        OnPropertyChanged(nameof(IsContinueButtonVisible));
    }

    protected override void OnBeforeStartWizard() => Prompter.ResetOnboardingPreview();

    protected override void OnWizardCompleted()
    {
        // The chosen mode is applied before the onboarding is marked complete.
        Prompter.ApplySelectedOnboardingWindowMode();
        Prompter.CompleteOnboarding();
        base.OnWizardCompleted();
    }

    protected override void OnBeforeSkipWizard()
    {
        Prompter.DismissOnboarding();
        Prompter.CompleteOnboarding();
    }

    protected override void OnBeforeCloseWizard() => Prompter.DismissOnboarding();

    /// <inheritdoc/>
    public void Dispose()
    {
        Prompter.PropertyChanged -= OnPrompterPropertyChanged;

        // If the wizard is left open while onboarding is still required, the preview is reset
        // rather than leaving the prompter in its preview step.
        if (!IsClosed && Prompter.IsOnboardingRequired)
        {
            Prompter.ResetOnboardingPreview();
        }
    }

    private void OnPrompterPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(VirtualPrompterViewModel.SelectedOnboardingWindowMode))
        {
            UpdatePages();
        }
    }

    private void UpdatePages()
    {
        var pages = Prompter.SelectedOnboardingWindowMode == PrompterWindowMode.Notch
            ? NotchPageOrder
            : ModeSelectionOnlyPageOrder;
        // Reference comparison works because both orders are static arrays: switching between two
        // non-Notch modes keeps ModeSelectionOnlyPageOrder, so no PageCount notification is
        // raised.
        if (ReferenceEquals(Pages, pages))
        {
            return;
        }

        Pages = pages;
        OnPropertyChanged(nameof(PageCount));
    }

    /// <summary>
    /// Exposes the prompter's name and image to the wizard, reading them from the prompter on each
    /// access.
    /// </summary>
    private sealed class PrompterWizardDeviceInfo : BaseClasses.WinUI.Ui.DeviceOnboarding.IWizardDeviceInfo
    {
        private readonly VirtualPrompterViewModel _prompter;

        public PrompterWizardDeviceInfo(VirtualPrompterViewModel prompter) => _prompter = prompter;
        public string DeviceName => _prompter.Name;
        public System.Uri? DeviceImage => _prompter.Image;
    }
}
