/*
 * Keeps the in-memory list of script documents, each wrapping one catalogue entry, and moves that
 * list to and from the settings store. A single-slot semaphore serializes every change and lookup
 * of the list, but the All and AllDocuments properties read it without that lock. Entries can be
 * created as drafts or from existing files, then added, removed and found by Guid, path or
 * conversion source. Validate checks each entry against the file system and the backup service.
 * Additions and removals raise events, and changes reach the settings store only when
 * SaveCatalogue is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Models.Scripts;
using Obvoto.Prompter.Services.Editor;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement
{

#region ScriptCatalogue
    internal sealed class ScriptCatalogue : IDisposable
    {
#region Fields
        private readonly ISettingsService _settingsService;
        private readonly IScriptFileService _scriptFileService;
        private readonly IDocumentBackupService _backupService;
        private readonly ILocalizationManager _localizationManager;
        private readonly ILoggerFactory _loggerFactory;
        /// <summary>
        /// Its initial and maximum count are both one, so it works as a non-reentrant async mutex:
        /// a method that holds it must not call another method here that also waits on it, or it
        /// waits forever.
        /// </summary>
        private readonly SemaphoreSlim _accessLock = new (1, 1);

        /// <summary>
        /// LoadCatalogue replaces this list instead of clearing it, so views handed out earlier
        /// keep pointing at the old list.
        /// </summary>
        private List<IScriptDocument> _entries = new();
#endregion

#region Events
        public event EventHandler<IScriptEntry>? EntryAdded;
        public event EventHandler<IScriptEntry>? EntryRemoved;
#endregion

#region ConstructorOverloads
        public ScriptCatalogue (
            ISettingsService settingsService,
            IScriptFileService scriptFileService,
            IDocumentBackupService backupService,
            ILocalizationManager localizationManager,
            ILoggerFactory loggerFactory)
        {
            _settingsService = settingsService;
            _scriptFileService = scriptFileService;
            _backupService = backupService;
            _localizationManager = localizationManager;
            _loggerFactory = loggerFactory;
        }
#endregion

#region Properties
        /// <summary>
        /// Builds a new list on each call and drops documents whose Entry is not a ScriptEntry.
        /// Those documents stay in AllDocuments but are invisible to All, SaveCatalogue, Validate
        /// and the Find methods.
        /// </summary>
        private List<ScriptEntry> AllScriptEntries => _entries
            .Select(doc => doc.Entry)
            .OfType<ScriptEntry>()
            .ToList();

        public IReadOnlyList<IScriptEntry> All => AllScriptEntries.AsReadOnly();
        /// <summary>
        /// AsReadOnly wraps the current list without copying it, so the view follows later Add and
        /// Remove calls but not the list swapped in by LoadCatalogue.
        /// </summary>
        public IReadOnlyList<IScriptDocument> AllDocuments => _entries.AsReadOnly();
#endregion

#region Methods

#region PublicMethods

#region PersistanceOperations

        public async Task LoadCatalogue()
        {
            await _accessLock.WaitAsync();
            try
            {
                // Each stored entry gets a new ScriptDocument with its own logger, and documents
                // held before the load are discarded, not merged.
                var catalogue = _settingsService.Get<IList<ScriptEntry>>(Settings.ScriptCatalogue);
                _entries = catalogue
                    .Select (e => new ScriptDocument (e, _scriptFileService, _loggerFactory.CreateLogger<ScriptDocument> (), _backupService))
                    .ToList<IScriptDocument> ();
            }
            finally
            {
                _accessLock.Release();
            }
        }

        public async Task SaveCatalogue()
        {
            await _accessLock.WaitAsync();
            try
            {
                // Writes the whole current list over whatever was stored before; in this class it
                // is the only path from entries to the settings store.
                _settingsService.Set<IList<ScriptEntry>>(Settings.ScriptCatalogue, AllScriptEntries);
            }
            finally
            {
                _accessLock.Release();
            }
        }

#endregion

#region EntryOperations

        public Task<IScriptEntry> AddDraft(string libraryDir)
        {
            return AddDraft(libraryDir, _localizationManager.Get("Prompter_Script_New_Document_Name"), false);
        }

        public async Task<IScriptEntry> AddDraft(string libraryDir, string baseName, bool isNamed)
        {
            var guid = Guid.NewGuid().ToString();
            var now = DateTimeOffset.Now;
            // No file is written here. Only the file name from the returned path is kept, together
            // with libraryDir.
            var filePath = _scriptFileService.MakeUniqueFilePath(libraryDir, baseName, ".md", All);
            var entry = new ScriptEntry
            {
                Guid = guid,
                FileNameWithExtension = System.IO.Path.GetFileName(filePath),
                Directory = libraryDir,
                LastRead = now,
                CreatedAt = now,
                LastWritten = now,
                Status = ScriptFileStatus.Ok,
                IsFavorite = false,
                IsNamed = isNamed,
                IsDraft = true,
                IsOpen = false,
                ConvertedFrom = string.Empty,
            };
            // The cast selects the Add(IScriptEntry) overload, which wraps the entry and raises
            // EntryAdded; the catalogue is not saved.
            await Add((IScriptEntry)entry);
            return entry;
        }

        public async Task<IScriptEntry> AddNewScript(string libraryDir, string filePath, string convertedFrom = "", bool isFavorite = false)
        {
            var guid = Guid.NewGuid().ToString();
            var now = DateTimeOffset.Now;
            // Unlike AddDraft, creation and last-write times are read from the file, with the
            // current time as fallback, and IsDraft and IsNamed are not set here.
            var entry = new ScriptEntry
            {
                Guid = guid,
                FileNameWithExtension = System.IO.Path.GetFileName(filePath),
                Directory = libraryDir,
                LastRead = now,
                CreatedAt = _scriptFileService.GetCreationTimeOrFallback(filePath, now),
                LastWritten = _scriptFileService.GetLastWriteTimeOrFallback(filePath, now),
                Status = ScriptFileStatus.Ok,
                IsFavorite = isFavorite,
                IsOpen = false,
                ConvertedFrom = convertedFrom
            };
            await Add ((IScriptEntry)entry);
            return entry;
        }

        public async Task Add(IScriptEntry entry)
        {
            await _accessLock.WaitAsync();
            try
            {
                _entries.Add (new ScriptDocument (entry, _scriptFileService, _loggerFactory.CreateLogger<ScriptDocument> (), _backupService));
            }
            finally
            {
                _accessLock.Release();
            }
            // Raised after the lock is released, so a handler can call back into the catalogue
            // without deadlocking on the semaphore.
            EntryAdded?.Invoke(this, entry);
        }

        /// <summary>
        /// Takes the document as is, so its Entry need not be a ScriptEntry; if it is not, the
        /// document shows up only in AllDocuments.
        /// </summary>
        public async Task Add(IScriptDocument document)
        {
            await _accessLock.WaitAsync();
            try
            {
                _entries.Add(document);
            }
            finally
            {
                _accessLock.Release();
            }
            EntryAdded?.Invoke(this, document.Entry);
        }

        public async Task<bool> Remove(IScriptEntry entry)
        {
            bool removed;
            await _accessLock.WaitAsync();
            try
            {
                // Matches by Guid, so a different instance with the same Guid removes the stored
                // document.
                var document = _entries.FirstOrDefault(d => d.Entry.Guid == entry.Guid);
                // A Guid with no stored document also yields true, so EntryRemoved fires for it as
                // well.
                removed = document is null || _entries.Remove(document);
            }
            finally
            {
                _accessLock.Release();
            }
            if (removed)
                EntryRemoved?.Invoke(this, entry);
            return removed;
        }


        /// <summary>
        /// Matches by reference only, so a separately loaded entry with the same Guid returns
        /// false.
        /// </summary>
        public async Task<bool> Contains(ScriptEntry entry)
        {
            await _accessLock.WaitAsync();
            try
            {
                return _entries.Any(doc => ReferenceEquals(doc.Entry, entry));
            }
            finally
            {
                _accessLock.Release();
            }
        }

        /// <summary>
        /// Copies the entries under the lock and releases it before looping, because the loop calls
        /// Remove, which waits on the same semaphore. The entry objects themselves are shared, so
        /// their flags change in place without the lock.
        /// </summary>
        public async Task Validate(string libraryDirectory)
        {
            await _accessLock.WaitAsync();
            List<ScriptEntry> entrySnapshot;
            try
            {
                entrySnapshot = AllScriptEntries.ToList();
            }
            finally
            {
                _accessLock.Release();
            }

            foreach (var entry in entrySnapshot)
            {
                if (!_scriptFileService.FileExists(entry.CompletePath))
                {
                    // A missing file outside the library stays listed and is flagged FileNotFound.
                    // Inside the library, a missing file stays as an Ok draft only if a backup
                    // exists for its Guid, and is removed otherwise. Example with library C:\Lib:
                    // an entry in D:\Notes becomes FileNotFound, and an entry in c:\lib with a
                    // backup becomes a draft, because the comparison ignores case.
                    if (!string.Equals(entry.Directory, libraryDirectory, StringComparison.OrdinalIgnoreCase))
                    {
                        entry.IsDraft = false;
                        entry.Status = ScriptFileStatus.FileNotFound;
                    }
                    else if (_backupService.Backups.ContainsKey(Guid.Parse(entry.Guid)))
                    {
                        entry.IsDraft = true;
                        entry.Status = ScriptFileStatus.Ok;
                    }
                    else
                    {
                        // Raises EntryRemoved but does not save the catalogue.
                        await Remove(entry);
                    }
                }
                else
                {
                    entry.IsDraft = false;
                    
                    // Backfills a creation time for entries stored without one, falling back to
                    // the last write time.
                    if (entry.CreatedAt == default)
                        entry.CreatedAt = _scriptFileService.GetCreationTimeOrFallback(entry.CompletePath, entry.LastWritten);
                    
                    entry.Status = _scriptFileService.ProbeReadStatus(entry.CompletePath);
                }
            }

            await _accessLock.WaitAsync();
            HashSet<Guid> validGuids;
            try
            {
                // Collected after the removals above, so backups of removed entries count as
                // orphans. Guid.Parse throws FormatException if a stored Guid is not a valid GUID
                // string.
                validGuids = [.. AllScriptEntries.Select(e => Guid.Parse(e.Guid))];
            }
            finally
            {
                _accessLock.Release();
            }
            await _backupService.RemoveOrphansAsync(validGuids);
        }

        public async Task<IScriptEntry?> FindByGuid(string guid)
        {
            await _accessLock.WaitAsync();
            try
            {
                return AllScriptEntries.FirstOrDefault(s => s.Guid == guid);
            }
            finally
            {
                _accessLock.Release();
            }
        }

        public async Task<IScriptEntry?> FindByPath(string completePath)
        {
            await _accessLock.WaitAsync();
            try
            {
                return AllScriptEntries.FirstOrDefault(s => string.Equals(s.CompletePath, completePath, StringComparison.OrdinalIgnoreCase));
            }
            finally
            {
                _accessLock.Release();
            }
        }

        /// <summary>
        /// Entries from AddDraft, or from AddNewScript without a source, hold an empty
        /// ConvertedFrom, so an empty argument matches them.
        /// </summary>
        public async Task<IScriptEntry?> FindByConvertedSource(string completePath)
        {
            await _accessLock.WaitAsync();
            try
            {
                return AllScriptEntries.FirstOrDefault(s => string.Equals(s.ConvertedFrom, completePath, StringComparison.OrdinalIgnoreCase));
            }
            finally
            {
                _accessLock.Release();
            }
        }

        /// <summary>
        /// Copies the entries into a new list typed as IScriptEntry, but the entry objects are
        /// shared with the catalogue, so a change to one is visible on both sides.
        /// </summary>
        public async Task<IList<IScriptEntry>> Snapshot()
        {
            await _accessLock.WaitAsync();
            try
            {
                var entries = AllScriptEntries;
                var snapshot = new List<IScriptEntry>(entries.Count);
                foreach (var item in entries)
                {
                    snapshot.Add(item);
                }
                return snapshot;
            }
            finally
            {
                _accessLock.Release();
            }
        }

#endregion

#endregion

#region IDisposable implementation
        public void Dispose()
        {
            // Once the semaphore is disposed, every method here that waits on it throws
            // ObjectDisposedException.
            _accessLock.Dispose();
        }

#endregion

#endregion
    }

#endregion
}
