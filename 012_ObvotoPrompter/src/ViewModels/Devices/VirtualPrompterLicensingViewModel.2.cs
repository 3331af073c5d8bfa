using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Entitlements.Pricing;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Services.Licensing;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Studio.Common.Services.Entitlements;
using Microsoft.Extensions.Logging;
using System.Globalization;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Creates licensing view models that share the prompter app's entitlement services.
/// </summary>
internal sealed class VirtualPrompterLicensingViewModelFactory(
    IVirtualPrompterAccessGate accessGate,
    IEntitlementUpgradeLauncher upgradeLauncher,
    IMarketplaceSignIn signIn,
    IFeaturePriceService priceService,
    IVirtualPrompterLockNotice lockNotice,
    IDispatcherQueueWrapper dispatcher,
    ILocalizationManager localization,
    ILoggerFactory loggerFactory) : IVirtualPrompterLicensingViewModelFactory
{
    /// <inheritdoc />
    public VirtualPrompterLicensingViewModel Create(
        string serialNumber,
        PrompterContentController contentController,
        Content.Script.ScriptModeViewModel scriptMode,
        DisplaySettingsViewModel displaySettings,
        bool isOnboardingPending)
        => new(
            serialNumber,
            contentController,
            scriptMode,
            displaySettings,
            isOnboardingPending,
            accessGate,
            upgradeLauncher,
            signIn,
            priceService,
            lockNotice,
            dispatcher,
            localization,
            loggerFactory.CreateLogger<VirtualPrompterLicensingViewModel>());
}

/// <summary>
/// Formats the paywall's subscription price pill.
/// </summary>
internal static class VirtualPrompterPaywallPrice
{
    /// <summary>
    /// Resource key of the culture-aware "$3.99 / month" pill format.
    /// </summary>
    internal const string PriceFormatKey = "Prompter_VirtualPrompter_Paywall_Subscribe_PriceFormat";

    /// <summary>
    /// Resource key of the neutral fallback used when no platform price is available.
    /// </summary>
    internal const string PriceUnavailableKey = "Prompter_VirtualPrompter_Paywall_Subscribe_PriceUnavailable";

    /// <summary>
    /// Formats a resolved price through the active localization culture.
    /// </summary>
    public static string Format(ILocalizationManager localization, SubscriptionPrice? price)
    {
        // A null price means no platform price was resolved, so the pill shows the neutral
        // fallback text instead of an amount.
        if (price is null)
            return localization.Get(PriceUnavailableKey);

        // Prefer the app's chosen language culture so the currency matches the surrounding text,
        // and fall back to the thread culture when none is set.
        var culture = localization.LanguageCulture ?? CultureInfo.CurrentCulture;
        // One culture formats both the amount and the pattern. The resource pattern gets one
        // argument, so a placeholder other than {0} throws FormatException.
        return string.Format(culture, localization.Get(PriceFormatKey), price.Format(culture));
    }
}
