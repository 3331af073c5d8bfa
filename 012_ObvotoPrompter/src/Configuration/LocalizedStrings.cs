/*
 * Builds the locale-unaware string bundles used by the prompter renderer, chat view, paywall and
 * script editor by looking up each text in an ILocalizationManager. Each Create method fills one
 * bundle through an object initializer, calling localization.Get once per property, and returns a
 * new instance on every call. No state is kept between calls. The paywall keys sit in
 * PaywallStringKeys, so the shared-strings factory goes through those constants and two selectors
 * instead of inline literals. The price text and the account-state flag come from the caller
 * rather than from localization.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Editor;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Configuration;

/// <summary>
///     Composition-root helpers that map localization keys (app concerns) onto
///     the WebView renderer's locale-unaware string bundles.
/// </summary>
internal static class LocalizedPrompterScriptStrings
{
    /// <summary>
    /// Fills the four countdown and outline texts with one Get call each. The strings are captured
    /// when Create runs, so the bundle holds whatever Get returned at that moment; reflecting a
    /// later change in localization needs another call to Create.
    /// </summary>
    public static PrompterScriptStrings Create(ILocalizationManager localization) => new()
    {
        CountdownPrimaryText = localization.Get("PrompterRenderer_Countdown_Title"),
        CountdownSecondaryText = localization.Get("PrompterRenderer_Countdown_SubTitle"),
        OutlineStartFallback = localization.Get("PrompterRenderer_Outline_StartFallback"),
        OutlineStartFormat = localization.Get("PrompterRenderer_Outline_StartFormat"),
    };
}

/// <summary>
/// Maps chat localization keys onto PrompterChatStrings for the chat view.
/// </summary>
internal static class LocalizedPrompterChatStrings
{
    /// <summary>
    /// Copies twelve keys into the chat bundle. Entries whose key ends in Format, such as
    /// ReplyFormat, StreamEndedFormat and StreamResumedFormat, are passed through exactly as looked
    /// up; nothing is substituted into them here.
    /// </summary>
    public static PrompterChatStrings Create(ILocalizationManager localization) => new()
    {
        JumpToLatestText = localization.Get("Chat_JumpToLatestText"),
        StatusLive = localization.Get("Chat_StatusLiveText"),
        StatusOffline = localization.Get("Chat_StatusOfflineText"),
        ReplyFormat = localization.Get("Chat_ReplyFormat"),
        StandbyNoAccountText = localization.Get("Chat_StandbyNoAccountText"),
        StandbyNoAccountHint = localization.Get("Chat_StandbyNoAccountHint"),
        StandbyAddAccountButton = localization.Get("Chat_StandbyAddAccountButton"),
        StandbyOfflineHint = localization.Get("Chat_StandbyOfflineHint"),
        StandbyLiveHint = localization.Get("Chat_StandbyLiveHint"),
        StandbyEndedHint = localization.Get("Chat_StandbyEndedHint"),
        StreamEndedFormat = localization.Get("Chat_StreamEndedFormat"),
        StreamResumedFormat = localization.Get("Chat_StreamResumedFormat"),
    };
}

/// <summary>
///     Paywall string keys plus tiny selectors for the keys that vary by
///     account state. Single seam the Composition Root reads from.
/// </summary>
internal static class PaywallStringKeys
{
    /// <summary>
    /// These constants are localization keys, not display text;
    /// LocalizedPrompterSharedStrings.Create passes each to Get, so changing a value here changes
    /// which resource entry the paywall shows.
    /// </summary>
    public const string CheckingHeadline = "Prompter_VirtualPrompter_Paywall_Checking_Headline";
    public const string CheckingLede = "Prompter_VirtualPrompter_Paywall_Checking_Lede";
    /// <summary>
    /// The constant names and the key strings do not match word for word: NoPurchaseHeadline reads
    /// the plain Paywall_Headline key, and NoPurchaseLede reads Paywall_Lede. Renaming either side
    /// needs the other checked.
    /// </summary>
    public const string NoPurchaseHeadline = "Prompter_VirtualPrompter_Paywall_Headline";
    public const string NoPurchaseLede = "Prompter_VirtualPrompter_Paywall_Lede";
    /// <summary>
    /// CardLede reads the Subscribe_Body key and SubscribeButton reads Subscribe_Cta, so the names
    /// on the two sides differ here too.
    /// </summary>
    public const string CardTitle = "Prompter_VirtualPrompter_Paywall_Subscribe_Title";
    public const string CardLede = "Prompter_VirtualPrompter_Paywall_Subscribe_Body";
    public const string SubscribeButton = "Prompter_VirtualPrompter_Paywall_Subscribe_Cta";

    /// <summary>Workspace account-line key — picks Sign in vs Switch accounts.</summary>
    public static string AccountLineFormat(bool switchAccounts) => switchAccounts
        ? SwitchAccountsFormat
        : SignInFormat;

    /// <summary>Workspace account-line link key — picks Sign in vs Switch accounts.</summary>
    public static string AccountLineLink(bool switchAccounts) => switchAccounts
        ? SwitchAccountsLink
        : SignInLink;
    /// <summary>
    /// The sign-in and switch-accounts keys stay public, but the shared bundle reaches them only
    /// through AccountLineFormat and AccountLineLink. For example, switchAccounts true selects
    /// SwitchAccountsFormat and SwitchAccountsLink, and false selects SignInFormat and SignInLink.
    /// </summary>
    public const string SignInFormat = "Prompter_VirtualPrompter_Paywall_SignIn_Format";
    public const string SignInLink = "Prompter_VirtualPrompter_Paywall_SignIn_Link";
    public const string SwitchAccountsFormat = "Prompter_VirtualPrompter_Paywall_SwitchAccounts_Format";
    public const string SwitchAccountsLink = "Prompter_VirtualPrompter_Paywall_SwitchAccounts_Link";

    /// <summary>The purchase could not be confirmed.</summary>
    public const string UnreachableHeadline = "Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Headline";
    /// <summary>
    /// The Unreachable constants read the PurchaseNotConfirmed keys, so a key search for the state
    /// name will not find them under Unreachable.
    /// </summary>
    public const string UnreachableLede = "Prompter_VirtualPrompter_Paywall_PurchaseNotConfirmed_Lede";
    public const string RetryButton = "Prompter_VirtualPrompter_Paywall_Retry_Button";

    /// <summary>Shown when the Prompter is disconnected.</summary>
    public const string PrompterDisconnectedHeadline = "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Headline";
    public const string PrompterDisconnectedLede = "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_Lede";
    /// <summary>
    /// Card body text for the disconnected state, stored in its own key next to the headline and
    /// lede above.
    /// </summary>
    public const string PrompterDisconnectedCardLede = "Prompter_VirtualPrompter_Paywall_PrompterDisconnected_CardBody";
    public const string SwitchToNotchButton = "Prompter_VirtualPrompter_Paywall_SwitchToNotch";
}

/// <summary>
/// Builds PrompterSharedStrings, the bundle of paywall texts, from PaywallStringKeys plus
/// caller-supplied values.
/// </summary>
internal static class LocalizedPrompterSharedStrings
{
    /// <summary>
    /// The price argument is stored in PaywallPrice verbatim and is never looked up. The same
    /// switchAccounts flag drives both the format key and the link key, so the account line and its
    /// link always come from the same pair. PaywallSignInFormat and PaywallSignInLink keep their
    /// SignIn names even when the flag selects the switch-accounts texts.
    /// </summary>
    public static PrompterSharedStrings Create(ILocalizationManager localization, string price, bool switchAccounts) => new()
    {
        PaywallCheckingHeadline = localization.Get(PaywallStringKeys.CheckingHeadline),
        PaywallCheckingLede = localization.Get(PaywallStringKeys.CheckingLede),
        PaywallNoPurchaseHeadline = localization.Get(PaywallStringKeys.NoPurchaseHeadline),
        PaywallNoPurchaseLede = localization.Get(PaywallStringKeys.NoPurchaseLede),
        PaywallCardTitle = localization.Get(PaywallStringKeys.CardTitle),
        PaywallCardLede = localization.Get(PaywallStringKeys.CardLede),
        PaywallSubscribeButton = localization.Get(PaywallStringKeys.SubscribeButton),
        PaywallPrice = price,
        PaywallSignInFormat = localization.Get(PaywallStringKeys.AccountLineFormat(switchAccounts)),
        PaywallSignInLink = localization.Get(PaywallStringKeys.AccountLineLink(switchAccounts)),
        PaywallUnreachableHeadline = localization.Get(PaywallStringKeys.UnreachableHeadline),
        PaywallUnreachableLede = localization.Get(PaywallStringKeys.UnreachableLede),
        PaywallRetryButton = localization.Get(PaywallStringKeys.RetryButton),
        PaywallPrompterDisconnectedHeadline = localization.Get(PaywallStringKeys.PrompterDisconnectedHeadline),
        PaywallPrompterDisconnectedLede = localization.Get(PaywallStringKeys.PrompterDisconnectedLede),
        PaywallPrompterDisconnectedCardLede = localization.Get(PaywallStringKeys.PrompterDisconnectedCardLede),
        PaywallSwitchToNotchButton = localization.Get(PaywallStringKeys.SwitchToNotchButton),
    };
}

/// <summary>
/// Maps editor localization keys onto the EditorStrings bundle used by the script editor.
/// </summary>
internal static class LocalizedPrompterEditorString
{
    /// <summary>
    /// Fills the editor bundle in groups that follow the key prefixes: navbar, ribbon, block types,
    /// formatting, search, outline, block handles, status bar and shortcuts. The modifier and key
    /// names such as ShortcutCtrl are separate entries from TooltipWithShortcutFormat, and no
    /// composition of them happens here. A property added to EditorStrings needs its own line and
    /// key in this initializer.
    /// </summary>
    public static EditorStrings Create(ILocalizationManager localization) => new()
    {
        OutlineOpen = localization.Get("PrompterEditor_Navbar_OutlineOpen"),
        OutlineClose = localization.Get("PrompterEditor_Navbar_OutlineClose"),
        Present = localization.Get("PrompterEditor_Navbar_Present"),
        PresentNoDevices = localization.Get("PrompterEditor_Navbar_PresentNoDevices"),

        BlockTypeMenu = localization.Get("PrompterEditor_Ribbon_BlockTypeMenu"),
        TextStyleMenu = localization.Get("PrompterEditor_Ribbon_TextStyleMenu"),
        LayoutMenu = localization.Get("PrompterEditor_Ribbon_LayoutMenu"),

        BlockTypeParagraph = localization.Get("PrompterEditor_BlockType_Paragraph"),
        BlockTypeHeading1 = localization.Get("PrompterEditor_BlockType_Heading1"),
        BlockTypeHeading2 = localization.Get("PrompterEditor_BlockType_Heading2"),
        BlockTypeHeading3 = localization.Get("PrompterEditor_BlockType_Heading3"),
        BlockTypeToggleHeading1 = localization.Get("PrompterEditor_BlockType_ToggleHeading1"),
        BlockTypeToggleHeading2 = localization.Get("PrompterEditor_BlockType_ToggleHeading2"),
        BlockTypeToggleHeading3 = localization.Get("PrompterEditor_BlockType_ToggleHeading3"),
        BlockTypeQuote = localization.Get("PrompterEditor_BlockType_Quote"),
        BlockTypeBulletList = localization.Get("PrompterEditor_BlockType_BulletList"),
        BlockTypeNumberedList = localization.Get("PrompterEditor_BlockType_NumberedList"),
        BlockTypeToggleList = localization.Get("PrompterEditor_BlockType_ToggleList"),
        BlockTypeCodeBlock = localization.Get("PrompterEditor_BlockType_CodeBlock"),
        BlockTypeDivider = localization.Get("PrompterEditor_BlockType_Divider"),
        BlockTypeTable = localization.Get("PrompterEditor_BlockType_Table"),

        Bold = localization.Get("PrompterEditor_Format_Bold"),
        Italic = localization.Get("PrompterEditor_Format_Italic"),
        Underline = localization.Get("PrompterEditor_Format_Underline"),
        Strikethrough = localization.Get("PrompterEditor_Format_Strikethrough"),
        Indent = localization.Get("PrompterEditor_Format_Indent"),
        Outdent = localization.Get("PrompterEditor_Format_Outdent"),
        InsertDivider = localization.Get("PrompterEditor_Format_InsertDivider"),
        Undo = localization.Get("PrompterEditor_Format_Undo"),
        Redo = localization.Get("PrompterEditor_Format_Redo"),

        Search = localization.Get("PrompterEditor_Search_Label"),
        SearchPlaceholder = localization.Get("PrompterEditor_Search_Placeholder"),
        SearchMatchCountFormat = localization.Get("PrompterEditor_Search_MatchCountFormat"),
        SearchNoResults = localization.Get("PrompterEditor_Search_NoResults"),
        SearchPrevious = localization.Get("PrompterEditor_Search_Previous"),
        SearchNext = localization.Get("PrompterEditor_Search_Next"),
        SearchClose = localization.Get("PrompterEditor_Search_Close"),

        OutlineTitle = localization.Get("PrompterEditor_Outline_Title"),
        OutlineHeadingDepth = localization.Get("PrompterEditor_Outline_HeadingDepth"),
        OutlineDepthH1 = localization.Get("PrompterEditor_Outline_DepthH1"),
        OutlineDepthH1H2 = localization.Get("PrompterEditor_Outline_DepthH1H2"),
        OutlineDepthH1H3 = localization.Get("PrompterEditor_Outline_DepthH1H3"),
        OutlineFilterPlaceholder = localization.Get("PrompterEditor_Outline_FilterPlaceholder"),
        OutlineClearFilter = localization.Get("PrompterEditor_Outline_ClearFilter"),
        OutlineNoResultsFormat = localization.Get("PrompterEditor_Outline_NoResultsFormat"),
        OutlineEmptyTitle = localization.Get("PrompterEditor_Outline_EmptyTitle"),
        OutlineEmptyHint = localization.Get("PrompterEditor_Outline_EmptyHint"),

        DragBlock = localization.Get("PrompterEditor_Block_Drag"),
        RemoveBlock = localization.Get("PrompterEditor_Block_Remove"),

        StatusWordsFormat = localization.Get("PrompterEditor_StatusBar_WordsFormat"),
        StatusCharactersFormat = localization.Get("PrompterEditor_StatusBar_CharactersFormat"),
        StatusBlocksFormat = localization.Get("PrompterEditor_StatusBar_BlocksFormat"),
        ReadingTimeFormat = localization.Get("PrompterEditor_StatusBar_ReadingTimeFormat"),
        ReadingTimeUnderOneMinute = localization.Get("PrompterEditor_StatusBar_ReadingTimeUnderOneMinute"),

        ShortcutCtrl = localization.Get("PrompterEditor_Shortcut_Ctrl"),
        ShortcutAlt = localization.Get("PrompterEditor_Shortcut_Alt"),
        ShortcutShift = localization.Get("PrompterEditor_Shortcut_Shift"),
        ShortcutEnter = localization.Get("PrompterEditor_Shortcut_Enter"),
        ShortcutEsc = localization.Get("PrompterEditor_Shortcut_Esc"),
        ShortcutTab = localization.Get("PrompterEditor_Shortcut_Tab"),
        TooltipWithShortcutFormat = localization.Get("PrompterEditor_Shortcut_TooltipFormat"),
    };
}
