namespace Obvoto.Prompter.Services.Editor;

/// <summary>
/// Host hook for programmatic editor document creation and opening.
/// </summary>
internal interface IPrompterEditorHost
{
    /// <summary>
    /// The editor launcher forwards document creation and opening to this host.
    /// </summary>
    Task CreateDocument();

    Task OpenDocument(string scriptGuid);
}
