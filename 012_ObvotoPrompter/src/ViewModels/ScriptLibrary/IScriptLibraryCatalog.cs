/*
 * Contract for a disposable script library. It keeps scripts and their view models in observable
 * collections, raises events for added, removed and updated scripts, and offers one add-or-update
 * entry point.
 */
using System;
using System.Collections.ObjectModel;
using Obvoto.Prompter.Datatypes;

namespace Obvoto.Prompter.ViewModels.ScriptLibrary;

public interface IScriptLibraryCatalog : IDisposable
{
    ObservableCollection<ScriptEntryViewModel> ScriptEntries { get; }

    ObservableCollection<IScriptEntry> Scripts { get; }

    event EventHandler<IScriptEntry> ScriptAdded;

    event EventHandler<IScriptEntry> ScriptRemoved;

    event EventHandler<IScriptEntry> ScriptUpdated;

    void AddOrUpdate(IScriptEntry entry);
}
