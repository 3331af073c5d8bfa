/*
 * Describes typed settings storage keyed by Setting<T>, with reset per setting or per category, a
 * Changed event carrying category and id, and creation and restore of backup files.
 */
namespace Obvoto.BaseClasses.Core.Settings;

using System;

public interface ISettingsService : IDisposable
{
    event EventHandler<ISettingsService, (string Category, string Id)>? Changed;
    
    T Get<T>(Setting<T> setting);
    bool TryGet<T>(Setting<T> setting, out T value);

    void Set<T>(Setting<T> setting, T value);

    void Reset<T>(Setting<T> setting);
    void ResetCategory(string category);
    
    string CreateNewBackupFile();
    string CreateNewBackupFile(string backupFilePath);
    string CreateNewBackupFile(string backupFilePath, BackupProvenance provenance);
    bool RestoreFromFile(string backupFilePath);
}
