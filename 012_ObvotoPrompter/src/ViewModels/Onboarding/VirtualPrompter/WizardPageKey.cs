/*
 * Keys that name the pages of the virtual prompter onboarding wizard.
 */
namespace Obvoto.Prompter.ViewModels.Onboarding.VirtualPrompter;

internal enum WizardPageKey
{
    Welcome,
    ModeSelection,
    Preview,
    ChatMode,
    ScriptMode,
    StartMode
}
