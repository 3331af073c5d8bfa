namespace Obvoto.Prompter.ViewModels.Dialogs;

/// <summary>
/// Result state for a row in the Import Script dialog's results view. The
/// PendingCopy / PendingLink pair is the live status while imports are running; the
/// remaining three values are terminal.
/// </summary>
internal enum ImportScriptResultState
{
    /// <summary>
    /// The two pending values are live status while imports run; the other three are terminal.
    /// </summary>
    PendingCopy,
    PendingLink,
    Failed,
    ImportedCopy,
    LinkedOriginal,
}
