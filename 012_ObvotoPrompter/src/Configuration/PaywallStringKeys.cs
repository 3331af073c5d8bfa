/*
 * Holds the lookup keys for the virtual prompter's paywall text, grouped by state: checking a
 * purchase, no purchase, purchase not confirmed and prompter disconnected, plus the subscribe
 * card, sign-in line and buttons. The values are compile-time string constants, so callers get
 * them inlined and resolve each one to display text elsewhere.
 */
namespace Obvoto.Prompter.Configuration;

internal static class PaywallStringKeys
{
    public const string CheckingHeadline = "Prompter_VirtualPrompter_Paywall_Checking_Headline";
    public const string CheckingLede = "Prompter_VirtualPrompter_Paywall_Checking_Lede";
    public const string NoPurchaseHeadline = "Prompter_VirtualPrompter_Paywall_Headline";
    public const string NoPurchaseLede = "Prompter_VirtualPrompter_Paywall_Lede";
    public const string CardTitle = "Prompter_VirtualPrompter_Paywall_Subscribe_Title";
    public const string CardLede = "Prompter_VirtualPrompter_Paywall_Subscribe_Body";
    public const string SubscribeButton = "Prompter_VirtualPrompter_Paywall_Subscribe_Cta";
    /// <summary>
    /// SignInFormat and SignInLink are separate keys, so the sign-in sentence and its link text are
    /// resolved independently.
    /// </summary>
    public const string SignInFormat = "Prompter_VirtualPrompter_Paywall_SignIn_Format";
    public const string SignInLink = "Prompter_VirtualPrompter_Paywall_SignIn_Link";
    /// <summary>
    /// Constant names and key text differ here (Unreachable versus PurchaseNotConfirmed), so search
    /// by key text when tracing these strings.
    /// </summary>
    public const string UnreachableHeadline = "Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Headline";
    public const string UnreachableLede = "Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Lede";
    public const string RetryButton = "Prompter_VirtualPrompter_Paywall_Retry_Button";
    public const string PrompterDisconnectedHeadline = "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Headline";
    public const string PrompterDisconnectedLede = "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Lede";
    public const string SubscribeOnMarketplaceButton = "Prompter_VirtualPrompter_Paywall_SubscribeOnMarketplace_Button";
    public const string SwitchToNotchButton = "Prompter_VirtualPrompter_Paywall_SwitchToNotch";
}
