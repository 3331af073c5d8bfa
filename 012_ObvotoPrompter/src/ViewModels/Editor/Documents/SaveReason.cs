/*
 * Tells whether a save came from the user or from autosave.
 */
namespace Obvoto.Prompter.ViewModels.Editor.Documents;

public enum SaveReason
{
    UserInitiated,
    AutoSave
}
