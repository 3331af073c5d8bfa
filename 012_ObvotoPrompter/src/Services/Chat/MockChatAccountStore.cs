using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Datatypes.Records;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.Chat;

/// <summary>
/// The persisted set of testing mock chat accounts.
/// <list type="bullet">
/// <item><description>
/// The list is stored in settings; every read and write runs synchronously on the calling thread.
/// </description></item>
/// <item><description>
/// Avatars are copied into the app data directory under a name derived from the account id.
/// </description></item>
/// </list>
/// </summary>
internal sealed class MockChatAccountStore : IMockChatAccountStore
{
    private static readonly string[] _allowedExtensions = [".png", ".jpg", ".jpeg", ".bmp"];

    private const string AvatarDirectoryName = "MockChatAvatars";

    private readonly ISettingsService _settings;
    private readonly IFileSystem _fileSystem;
    private readonly ILogger<MockChatAccountStore> _logger;
    private readonly string _avatarDirectory;

    public MockChatAccountStore(
        ISettingsService settings,
        IApplicationConfiguration appConfig,
        IFileSystem fileSystem,
        ILogger<MockChatAccountStore> logger)
    {
        _settings = settings;
        _fileSystem = fileSystem;
        _logger = logger;
        _avatarDirectory = _fileSystem.Path.Combine(appConfig.AppDataDirectory, AvatarDirectoryName);
    }

    public IReadOnlyList<MockChatAccountRecord> LoadAll()
    {
        // Copies the stored list, so callers cannot change what is saved through the returned
        // list.
        IReadOnlyList<MockChatAccountRecord> includedRecords =
            [.. _settings.Get<IList<MockChatAccountRecord>>(Settings.MockChatAccounts)];
        return includedRecords;
    }

    public Task<MockChatAccountRecord> AddAsync(ChatPlatform platform, string displayName, string avatarSourcePath)
    {
        var id = Guid.NewGuid();
        // A failed or skipped copy leaves the account with an empty avatar name, which
        // ResolveAvatarUri turns into a blank image.
        var avatarFileName = CopyAvatar(id, avatarSourcePath) ?? string.Empty;
        // The display name also seeds the demo broadcast title, and every account created here starts
        // forced live, so its demo broadcast shows at once.
        var record = new MockChatAccountRecord(id, platform, displayName, avatarFileName, displayName, ForceLive: true);

        // Copy the stored list before changing it, so the settings value is replaced only through
        // Save.
        var records = _settings.Get<IList<MockChatAccountRecord>>(Settings.MockChatAccounts).ToList();
        records.Add(record);
        Save(records);
        return Task.FromResult(record);
    }

    /// <summary>
    /// Replaces an existing account and returns the updated record, or <c>null</c> when no account with
    /// that identity exists. A new avatar replaces the stored copy only once it has been copied in.
    /// </summary>
    public Task<MockChatAccountRecord?> UpdateAsync(
        Guid id,
        string displayName,
        string demoBroadcastTitle,
        bool forceLive,
        string? avatarSourcePath = null)
    {
        var records = _settings.Get<IList<MockChatAccountRecord>>(Settings.MockChatAccounts).ToList();
        // Matches on Id only; with duplicate ids, only the first one is updated.
        var index = records.FindIndex(record => record.Id == id);
        if (index < 0)
        {
            _logger.LogWarning("No mock chat account {Id} to update.", id);
            return Task.FromResult<MockChatAccountRecord?>(null);
        }

        var existing = records[index];
        var avatarFileName = existing.AvatarFileName;
        // The old avatar is removed only after the new copy succeeded; a failed copy keeps the
        // existing file and name.
        if (avatarSourcePath is not null && CopyAvatar(id, avatarSourcePath) is { } copiedFileName)
        {
            avatarFileName = copiedFileName;
            // The new copy has a fresh file name, so deleting the old name never removes the file
            // just written.
            DeleteAvatarFile(existing.AvatarFileName);
        }

        var updated = existing with
        {
            DisplayName = displayName,
            AvatarFileName = avatarFileName,
            DemoBroadcastTitle = demoBroadcastTitle,
            ForceLive = forceLive,
        };

        records[index] = updated;
        Save(records);
        return Task.FromResult<MockChatAccountRecord?>(updated);
    }

    public Task RemoveAsync(Guid id)
    {
        var records = _settings.Get<IList<MockChatAccountRecord>>(Settings.MockChatAccounts).ToList();
        // Removing an unknown id does nothing and logs nothing.
        var record = records.FirstOrDefault(record => record.Id == id);
        if (record is null)
        {
            return Task.CompletedTask;
        }

        records.Remove(record);
        // The record is saved first, so a failed file delete leaves an orphan file but never a
        // record pointing at a missing avatar.
        Save(records);
        DeleteAvatarFile(record.AvatarFileName);

        return Task.CompletedTask;
    }

    public Uri ResolveAvatarUri(MockChatAccountRecord record)
    {
        // An empty name means the account never got an avatar copied in.
        if (string.IsNullOrEmpty(record.AvatarFileName))
        {
            return URI.Blank;
        }

        var path = _fileSystem.Path.Combine(_avatarDirectory, record.AvatarFileName);

        try
        {
            // A file removed outside the app falls back to the blank image instead of a broken
            // link.
            if (_fileSystem.File.Exists(path))
            {
                return new Uri(path);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Could not resolve mock chat avatar {File}.", record.AvatarFileName);
        }

        return URI.Blank;
    }

    /// <summary>
    /// Copies the avatar into the app data directory and returns the stored file name, or <c>null</c> when
    /// the file is missing, of an unsupported type, or could not be copied.
    /// </summary>
    private string? CopyAvatar(Guid accountId, string sourcePath)
    {
        if (string.IsNullOrWhiteSpace(sourcePath))
        {
            return null;
        }

        try
        {
            var extension = _fileSystem.Path.GetExtension(sourcePath);
            // The check is case-insensitive, so ".PNG" is accepted; a path without an extension
            // yields an empty string and is rejected.
            if (!_allowedExtensions.Contains(extension, StringComparer.OrdinalIgnoreCase))
            {
                _logger.LogWarning("Ignoring mock chat avatar with unsupported extension {Extension}.", extension);
                return null;
            }

            // Creating the directory is a no-op when it already exists.
            _fileSystem.Directory.CreateDirectory(_avatarDirectory);
            // The random suffix gives each copy its own name, for example "3f2a…c1_9b7e…04.png",
            // so a replaced avatar never reuses the previous file name.
            var fileName = $"{accountId:N}_{Guid.NewGuid():N}{extension}";
            _fileSystem.File.Copy(sourcePath, _fileSystem.Path.Combine(_avatarDirectory, fileName), overwrite: true);
            return fileName;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Could not copy mock chat avatar from {Source}.", sourcePath);
            return null;
        }
    }

    private void DeleteAvatarFile(string fileName)
    {
        // Accounts without an avatar store an empty name, so there is nothing to delete.
        if (string.IsNullOrEmpty(fileName))
        {
            return;
        }

        try
        {
            var path = _fileSystem.Path.Combine(_avatarDirectory, fileName);
            if (_fileSystem.File.Exists(path))
            {
                _fileSystem.File.Delete(path);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Could not delete mock chat avatar {File}.", fileName);
        }
    }

    private void Save(List<MockChatAccountRecord> records) =>
        _settings.Set<IList<MockChatAccountRecord>>(Settings.MockChatAccounts, records);
}
