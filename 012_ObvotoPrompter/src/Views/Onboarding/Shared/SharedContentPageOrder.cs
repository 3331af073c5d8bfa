namespace Obvoto.Prompter.Views.Onboarding.Shared;

/// <summary>
/// Canonical page ordering for the content mode wizard pages.
/// </summary>
internal static class SharedContentPageOrder
{
    /// <summary>
    /// Ordered list of content mode page types.
    /// DisplayMode → ChatMode → ScriptMode → StartMode
    /// </summary>
    public static readonly IReadOnlyList<Type> PageTypes =
    [
        typeof(WizardPageDisplayMode),
        typeof(WizardPageChatMode),
        typeof(WizardPageScriptMode),
        typeof(WizardPageStartMode),
    ];
}
