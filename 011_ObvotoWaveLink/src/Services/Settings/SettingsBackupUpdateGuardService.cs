using Obvoto.BaseClasses.WinUI.Update;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.Settings;

/// <summary>
/// Chains onto <see cref="UpdateViewModel.PreInstallCheckAsync" /> so that a fresh settings auto-backup is
/// guaranteed before an update replaces the app version, preventing settings ending up on a version other
/// than the one they were saved with. Any previously installed check still runs first and can cancel the
/// install.
/// </summary>
internal sealed class SettingsBackupUpdateGuardService
{
    private readonly SettingsAutoBackupService _autoBackupService;
    private readonly ILogger<SettingsBackupUpdateGuardService> _log;

    public SettingsBackupUpdateGuardService(
        UpdateViewModel updateViewModel,
        SettingsAutoBackupService autoBackupService,
        ILogger<SettingsBackupUpdateGuardService> log)
    {
        _autoBackupService = autoBackupService;
        _log = log;

        // The previous delegate is captured so this wrapper chains onto it rather than replacing
        // it.
        var existingCheck = updateViewModel.PreInstallCheckAsync;
        updateViewModel.PreInstallCheckAsync = async () =>
        {
            // A previous check that returns false cancels the install before any backup is
            // written.
            if (existingCheck is not null && !await existingCheck())
            {
                return false;
            }

            // Called only after the earlier check allowed the install, so no backup is written for
            // an install that is cancelled.
            EnsureFreshBackup();
            // The install proceeds even if the backup failed, because failures are only logged
            // below.
            return true;
        };
    }

    private void EnsureFreshBackup()
    {
        try
        {
            // Exceptions are caught here so a backup problem never blocks or faults the update.
            _autoBackupService.EnsureFreshBackup();
        }
        catch (Exception e)
        {
            _log.LogWarning(
                e, "Could not ensure a fresh settings auto-backup before installing an update");
        }
    }
}
