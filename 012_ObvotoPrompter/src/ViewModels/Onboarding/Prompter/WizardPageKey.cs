/*
 * Keys that name the pages of the prompter onboarding wizard.
 */
namespace Obvoto.Prompter.ViewModels.Onboarding.Prompter;

internal enum WizardPageKey
{
    MeetPrompter,
    DisplayMode,
    ChatMode,
    ScriptMode,
    StartMode
}
