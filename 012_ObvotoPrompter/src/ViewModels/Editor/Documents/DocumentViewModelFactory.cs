using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Services.ScriptManagement;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Editor.Documents;

/// <summary>
/// Opens a library script (or a new draft) as an editor tab. The document comes from the
/// library, which keeps one document per script; the tab holds it open through a lease.
/// </summary>
internal sealed class DocumentViewModelFactory(
    IPrompterScriptLibraryService libraryService,
    ILocalizationManager localization,
    ILoggerFactory loggerFactory) : IDocumentViewModelFactory
{
    async Task<DocumentViewModel> IDocumentViewModelFactory.CreateNew()
    {
        var entry = await libraryService.CreateNewScript();
        return await ((IDocumentViewModelFactory)this).CreateFromEntryAsync(entry);
    }

    async Task<DocumentViewModel> IDocumentViewModelFactory.CreateFromEntryAsync(IScriptEntry entry)
    {
        var document = libraryService.ScriptDocuments.First(doc => doc.Entry.Guid == entry.Guid);
        var lease = await document.OpenAsync();
        return new DocumentViewModel(lease, libraryService, localization, loggerFactory.CreateLogger<DocumentViewModel>());
    }
}
