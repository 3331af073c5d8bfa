using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Entitlements.Pricing;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Services.Licensing;
using Obvoto.Studio.Common.Services.Entitlements;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Creates <see cref="VirtualPrompterLicensingViewModel"/> instances for virtual prompters,
/// injecting the shared entitlement gate and marketplace / upgrade services.
/// </summary>
internal sealed class VirtualPrompterLicensingViewModelFactory : IVirtualPrompterLicensingViewModelFactory
{
    /// <summary>
    /// These services are shared across every view model this factory creates; only the logger is
    /// made fresh for each one.
    /// </summary>
    private readonly IVirtualPrompterAccessGate accessGate;
    private readonly IEntitlementUpgradeLauncher upgradeLauncher;
    private readonly IMarketplaceSignIn signIn;
    private readonly IFeaturePriceService priceService;
    private readonly IVirtualPrompterLockNotice lockNotice;
    /// <summary>
    /// The dispatcher is passed through so the licensing view model can marshal its updates back
    /// onto the UI thread.
    /// </summary>
    private readonly IDispatcherQueueWrapper dispatcher;
    private readonly ILocalizationManager localization;
    private readonly ILoggerFactory loggerFactory;

    /// <summary>
    /// Initializes a new instance of the <see cref="VirtualPrompterLicensingViewModelFactory"/> class.
    /// </summary>
    /// <param name="accessGate">Shared gate deciding virtual prompter access.</param>
    /// <param name="upgradeLauncher">Opens the upgrade flow in the Marketplace or browser.</param>
    /// <param name="signIn">Exposes Marketplace sign-in state.</param>
    /// <param name="priceService">Resolves the virtual prompter subscription price label.</param>
    public VirtualPrompterLicensingViewModelFactory(
        IVirtualPrompterAccessGate accessGate,
        IEntitlementUpgradeLauncher upgradeLauncher,
        IMarketplaceSignIn signIn,
        IFeaturePriceService priceService,
        IVirtualPrompterLockNotice lockNotice,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        ILoggerFactory loggerFactory)
    {
        this.accessGate = accessGate;
        this.upgradeLauncher = upgradeLauncher;
        this.signIn = signIn;
        this.priceService = priceService;
        this.lockNotice = lockNotice;
        this.dispatcher = dispatcher;
        this.localization = localization;
        this.loggerFactory = loggerFactory;
    }

    /// <inheritdoc />
    public VirtualPrompterLicensingViewModel Create(
        string serialNumber,
        PrompterContentController contentController,
        Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel scriptMode,
        Obvoto.Prompter.ViewModels.Content.Display.DisplaySettingsViewModel displaySettings,
        bool isOnboardingPending) =>
        new(serialNumber, contentController, scriptMode, displaySettings, isOnboardingPending,
            accessGate, upgradeLauncher, signIn, priceService, lockNotice,
            dispatcher, localization, loggerFactory.CreateLogger<VirtualPrompterLicensingViewModel>());
}
