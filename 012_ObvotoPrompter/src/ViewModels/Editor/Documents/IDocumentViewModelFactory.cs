/*
 * Creates document view models, either blank or from a script entry. Both members are
 * assembly-internal.
 */
using Obvoto.Prompter.Datatypes;

namespace Obvoto.Prompter.ViewModels.Editor.Documents;

public interface IDocumentViewModelFactory
{
    internal Task<DocumentViewModel> CreateNew();
    internal Task<DocumentViewModel> CreateFromEntryAsync(IScriptEntry entry);
}
