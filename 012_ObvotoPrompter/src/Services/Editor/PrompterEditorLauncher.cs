/*
 * Shows the editor by selecting a navigation entry and forwards create and open requests to an
 * editor host. Both the entry and the host arrive later through Configure. Until Configure
 * supplies a non-empty entry ID, ShowEditor does nothing.
 */
using Obvoto.Studio.Common.Navigation;

namespace Obvoto.Prompter.Services.Editor;

/// <summary>
/// Launches the script editor and hands it document commands.
/// </summary>
/// <param name="navigationInterface">The navigation interface, used to show the editor.</param>
internal sealed class PrompterEditorLauncher(INavigationInterface navigationInterface)
    : IPrompterEditorLauncher
{
    private readonly INavigationInterface _navigationInterface = navigationInterface;
    private IPrompterEditorHost? _editorHost;
    private Guid _navigationEntryId;

    /// <inheritdoc/>
    public void Configure(IPrompterEditorHost editorHost, Guid navigationEntryId)
    {
        _editorHost = editorHost;
        _navigationEntryId = navigationEntryId;
    }

    /// <inheritdoc/>
    public void ShowEditor()
    {
        // An empty ID means Configure has not run yet or was given no entry.
        if (_navigationEntryId == Guid.Empty)
        {
            return;
        }

        _navigationInterface.SelectEntry(_navigationEntryId);
    }

    /// <inheritdoc/>
    public async Task CreateDocument()
    {
        // Without a host, the editor is still shown, just without a new document being created.
        if (_editorHost is not null)
        {
            await _editorHost.CreateDocument();
        }

        ShowEditor();
    }

    /// <inheritdoc/>
    public async Task OpenScriptAsync(string scriptGuid)
    {
        // Unlike CreateDocument, a missing host or a blank GUID returns without showing the
        // editor.
        if (_editorHost is null || string.IsNullOrWhiteSpace(scriptGuid))
        {
            return;
        }

        await _editorHost.OpenDocument(scriptGuid);

        ShowEditor();
    }
}
