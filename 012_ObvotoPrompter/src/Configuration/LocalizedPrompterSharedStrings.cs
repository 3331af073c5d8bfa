/*
 * Builds the paywall texts shared by the prompter views. Each is a localized resource lookup
 * except the price, which the caller supplies.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Configuration;

internal static class LocalizedPrompterSharedStrings
{
	/// <summary>
	/// The price is copied into PaywallPrice as given, with no lookup or formatting, so the caller
	/// must pass display-ready text. The other sixteen strings are read when the call is made, so a
	/// later language change needs another call. Some property names differ from their keys:
	/// PaywallUnreachable reads the PurchaseNotConfirmed keys, and the card title, lede and button
	/// read Subscribe_Title, Subscribe_Body and Subscribe_Cta.
	/// </summary>
	public static PrompterSharedStrings Create(ILocalizationManager localization, string price)
		=> new()
		{
			PaywallCheckingHeadline = localization.Get("Prompter_VirtualPrompter_Paywall_Checking_Headline"),
			PaywallCheckingLede = localization.Get("Prompter_VirtualPrompter_Paywall_Checking_Lede"),
			PaywallNoPurchaseHeadline = localization.Get("Prompter_VirtualPrompter_Paywall_Headline"),
			PaywallNoPurchaseLede = localization.Get("Prompter_VirtualPrompter_Paywall_Lede"),
			PaywallCardTitle = localization.Get("Prompter_VirtualPrompter_Paywall_Subscribe_Title"),
			PaywallCardLede = localization.Get("Prompter_VirtualPrompter_Paywall_Subscribe_Body"),
			PaywallSubscribeButton = localization.Get("Prompter_VirtualPrompter_Paywall_Subscribe_Cta"),
			PaywallPrice = price,
			PaywallSignInFormat = localization.Get("Prompter_VirtualPrompter_Paywall_SignIn_Format"),
			PaywallSignInLink = localization.Get("Prompter_VirtualPrompter_Paywall_SignIn_Link"),
			PaywallUnreachableHeadline = localization.Get("Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Headline"),
			PaywallUnreachableLede = localization.Get("Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Lede"),
			PaywallRetryButton = localization.Get("Prompter_VirtualPrompter_Paywall_Retry_Button"),
			PaywallPrompterDisconnectedHeadline = localization.Get("Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Headline"),
			PaywallPrompterDisconnectedLede = localization.Get("Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Lede"),
			PaywallSubscribeOnMarketplaceButton = localization.Get("Prompter_VirtualPrompter_Paywall_SubscribeOnMarketplace_Button"),
			PaywallSwitchToNotchButton = localization.Get("Prompter_VirtualPrompter_Paywall_SwitchToNotch"),
		};
}
