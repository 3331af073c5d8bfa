/*
 * Lists settings backups from the restore service, filters them by manual or automatic, and shows
 * when the last automatic backup was made. Restoring takes two steps. StartRestorePreview computes
 * a preview and remembers the file. ApplyRestore then restores that remembered file, and
 * CancelRestorePreview discards it. Every action that changes the backup set calls Load, which
 * rebuilds the lists, the flags and the status text from the service.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.Services.Settings;
using Obvoto.WaveLink.ViewModels.Obs;

namespace Obvoto.WaveLink.ViewModels.Settings;

[SuppressMessage("Style", "RCS1090:Add call to 'System.Threading.Tasks.Task.ConfigureAwait(false)'.", Justification = "WinUI3 ViewModel relies on the synchronization context for UI continuations.")]
[SuppressMessage("Roslynator", "RCS0056:A line is too long", Justification = "No need to care about CLI generated file")]
internal partial class BackupRestoreSettingsViewModel : ObservableObject
{
    private readonly ISettingsRestoreService _restoreService;
    private readonly ILocalizationManager _localization;
    private readonly TimeProvider _timeProvider;
    /// <summary>
    /// Set only after a preview succeeds and cleared on cancel. While it is null, ApplyRestore does
    /// nothing.
    /// </summary>
    private string? _previewFilePath;

    public ObservableCollection<BackupRestoreItem> Backups { get; } = [];
    /// <summary>
    /// The subset of Backups that matches the current filter, holding the same item instances. It
    /// is rebuilt whole by ApplyBackupFilter.
    /// </summary>
    public ObservableCollection<BackupRestoreItem> FilteredBackups { get; } = [];
    public ObservableCollection<EnumViewModel<SettingsBackupFilter>> BackupFilterOptions { get; } =
        EnumViewModel<SettingsBackupFilter>.CreateCollection();
    [ObservableProperty]
    public partial bool HasBackups { get; set; }
    [ObservableProperty]
    public partial bool HasNoFilteredBackups { get; set; }
    [ObservableProperty]
    public partial EnumViewModel<SettingsBackupFilter> SelectedBackupFilter { get; set; } =
        SettingsBackupFilter.All;
    [ObservableProperty]
    public partial string AutoBackupStatusText { get; set; } = string.Empty;
    /// <summary>
    /// Read from the service on each access rather than cached.
    /// </summary>
    public string BrowseStartFolder => _restoreService.BackupRootDirectory;
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPreviewActive))]
    public partial SettingsRestorePreview? ActivePreview { get; set; }
    public ObservableCollection<RestorePreviewRow> PreviewRows { get; } = [];
    public bool IsPreviewActive => ActivePreview != null;
    [ObservableProperty]
    public partial string PreviewIdentityText { get; set; } = string.Empty;
    [ObservableProperty]
    public partial string RestoreErrorMessage { get; set; } = string.Empty;
    [ObservableProperty]
    public partial bool HasRestoreError { get; set; }
    public ILauncherWrapper LauncherWrapper { get; }

    public BackupRestoreSettingsViewModel(ISettingsRestoreService restoreService, ILocalizationManager localization,
        TimeProvider timeProvider, ILauncherWrapper launcherWrapper)
    {
        _restoreService = restoreService;
        _localization = localization;
        _timeProvider = timeProvider;
        LauncherWrapper = launcherWrapper;
        // Loads in the constructor so the lists and status text are filled before any view binds.
        Load();
    }

    public void StartRestorePreview(string filePath, string identityText)
    {
        SettingsRestorePreview? preview = _restoreService.ComputeRestorePreview(filePath);
        // On a failed preview only the error is set, so any preview already shown stays active
        // along with its file path.
        if (preview == null)
        {
            HasRestoreError = true;
            RestoreErrorMessage = _localization.Get("Settings_BackupRestore_RestoreError_Body");
            return;
        }
        _previewFilePath = filePath;
        // The caller's identity text fills the placeholder of the localized "backup from" format.
        PreviewIdentityText = string.Format(CultureInfo.CurrentCulture,
            _localization.Get("Settings_RestorePreview_BackupFrom"), identityText);
        HasRestoreError = false;
        ActivePreview = preview;
        BuildPreviewRows(preview);
    }

    public void CancelRestorePreview()
    {
        ActivePreview = null;
        _previewFilePath = null;
        HasRestoreError = false;
        PreviewRows.Clear();
    }

    /// <summary>
    /// Channels and Mixes always get a row. Devices and Sounds are added only when either side is
    /// non-zero. For example, 0 current sounds and 0 backup sounds give no Sounds row, while 2
    /// current devices and 0 backup devices still give a Devices row of 2 and 0.
    /// </summary>
    private void BuildPreviewRows(SettingsRestorePreview preview)
    {
        PreviewRows.Clear();
        if (preview.CurrentWaveDeviceCount > 0 || preview.BackupWaveDeviceCount > 0)
            PreviewRows.Add(new RestorePreviewRow(RestorePreviewCategory.Devices, preview.CurrentWaveDeviceCount,
                preview.BackupWaveDeviceCount));
        PreviewRows.Add(new RestorePreviewRow(RestorePreviewCategory.Channels, preview.CurrentInputCount, preview.BackupInputCount));
        PreviewRows.Add(new RestorePreviewRow(RestorePreviewCategory.Mixes, preview.CurrentMixCount, preview.BackupMixCount));
        if (preview.CurrentSoundCount > 0 || preview.BackupSoundCount > 0)
            PreviewRows.Add(new RestorePreviewRow(RestorePreviewCategory.Sounds, preview.CurrentSoundCount, preview.BackupSoundCount));
    }

    /// <summary>
    /// The generated CreateBackupCommand is what the view binds to. The list is reloaded so the new
    /// backup appears.
    /// </summary>
    [RelayCommand]
    private void CreateBackup()
    {
        _restoreService.CreateManualBackup();
        Load();
    }

    partial void OnSelectedBackupFilterChanged(EnumViewModel<SettingsBackupFilter> value)
    {
        ApplyBackupFilter();
    }

    private void ApplyBackupFilter()
    {
        FilteredBackups.Clear();
        foreach (BackupRestoreItem backup in Backups)
        {
            // Manual keeps hand-made entries and Automatic keeps the rest. Any other value,
            // including All, keeps every entry.
            bool matches = SelectedBackupFilter.Value switch
            {
                SettingsBackupFilter.Manual => backup.IsManual,
                SettingsBackupFilter.Automatic => !backup.IsManual,
                _ => true
            };
            if (matches)
                FilteredBackups.Add(backup);
        }
        // Separates "no backups at all" from "backups exist but none match". Three automatic
        // backups with the Manual filter give true, while zero backups give false.
        HasNoFilteredBackups = HasBackups && FilteredBackups.Count == 0;
    }

    /// <summary>
    /// Only the two failure outcomes are handled here. Any other outcome returns without changing
    /// state.
    /// </summary>
    public void ApplyRestore()
    {
        if (_previewFilePath == null)
            return;
        SettingsRestoreOutcome outcome = _restoreService.RestoreAndRestart(_previewFilePath);
        switch (outcome)
        {
            case SettingsRestoreOutcome.RestoreFailed:
                HasRestoreError = true;
                RestoreErrorMessage = _localization.Get("Settings_BackupRestore_RestoreError_Body");
                return;
            case SettingsRestoreOutcome.RestartFailed:
                HasRestoreError = true;
                RestoreErrorMessage = _localization.Get("Settings_BackupRestore_RestartError_Body");
                return;
        }
    }

    /// <summary>
    /// Reloads only when the service reports a deletion, and returns that result to the caller.
    /// </summary>
    public bool DeleteBackup(string filePath)
    {
        bool deleted = _restoreService.DeleteBackup(filePath);
        if (deleted)
            Load();
        return deleted;
    }

    /// <summary>
    /// Renaming an automatic entry is ignored without notice. The reload afterward replaces every
    /// item with a new instance, so any IsEditing or EditBuffer state is dropped.
    /// </summary>
    public void RenameBackup(BackupRestoreItem entry, string newName)
    {
        if (!entry.IsManual)
            return;
        _restoreService.RenameBackup(entry.FilePath, newName);
        Load();
    }

    private void Load()
    {
        HasRestoreError = false;
        IReadOnlyList<SettingsBackupInfo> backups = _restoreService.GetBackups();
        Backups.Clear();
        foreach (SettingsBackupInfo backup in backups)
            Backups.Add(CreateItem(backup));
        // HasBackups has to be set before ApplyBackupFilter, because the filter reads it to
        // compute HasNoFilteredBackups.
        HasBackups = Backups.Count > 0;
        ApplyBackupFilter();
        UpdateAutoBackupStatus(backups);
    }

    private void UpdateAutoBackupStatus(IReadOnlyList<SettingsBackupInfo> backups)
    {
        // The first automatic entry in the order GetBackups returns is treated as the latest. With
        // none, the localized "none" text is shown.
        SettingsBackupInfo? lastAutoBackup = backups.FirstOrDefault(b => !b.IsManual);
        AutoBackupStatusText = lastAutoBackup == null
            ? _localization.Get("Settings_BackupRestore_AutoStatus_None")
            : string.Format(CultureInfo.CurrentCulture, _localization.Get("Settings_BackupRestore_AutoStatus_Last"),
                lastAutoBackup.SavedAt.FormatRelativeDate(_localization, _timeProvider));
    }

    private BackupRestoreItem CreateItem(SettingsBackupInfo info)
    {
        // The secondary line is the save time formatted relative to the injected time provider's
        // current time.
        string secondary = info.SavedAt.FormatRelativeDate(_localization, _timeProvider);
        string defaultName = _localization.Get(info.IsManual
            ? "Settings_BackupRestore_DefaultManualName"
            : "Settings_BackupRestore_DefaultAutoName");
        return new BackupRestoreItem(info.FilePath, info.DisplayName, defaultName, secondary, info.IsManual);
    }
}
