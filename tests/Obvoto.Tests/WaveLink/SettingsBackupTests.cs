/*
 * Tests SettingsRestoreService, the BackupRestoreSettingsViewModel page built on it, and
 * SettingsAutoBackupService. All three share one SettingsService over a MockFileSystem whose file
 * times follow a FakeTimeProvider. Each test starts from the settings file written in the
 * constructor: two inputs, one mix, one onboarded device serial and two soundboard pads, one of
 * them with a blank path. Auto-backup file names carry the clock time, so the expected names
 * follow from how far the fake clock has been advanced.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.Services.Settings;
using Obvoto.WaveLink.ViewModels.Settings;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// Settings backups beside the settings file: manual ones on demand, automatic ones after changes (the
// newest three kept), previewed by their counts and restored after a switch-back point.
public sealed class SettingsBackupTests : IDisposable
{
    private const string SettingsPath = "/appdata/Settings.json";
    /// <summary>
    /// Automatic backups go to Backup/AutoBackup beside the settings file.
    /// </summary>
    private const string AutoBackups = "/appdata/Backup/AutoBackup";
    /// <summary>
    /// A test-only setting; writing it is the change that makes the next automatic backup due.
    /// </summary>
    private static readonly Setting<int> Counter = new("Test", "Counter", 0);
    private readonly MockFileSystem _files = new();
    /// <summary>
    /// The clock starts at noon UTC, and the time stamps in the expected backup names count forward
    /// from it.
    /// </summary>
    private readonly FakeTimeProvider _clock = new(new DateTimeOffset(2025, 3, 1, 12, 0, 0, TimeSpan.Zero));
    private readonly SettingsService _settings;

    public SettingsBackupTests()
    {
        // Files written during a test get their times from the fake clock rather than the real
        // one.
        _files.MockTime(() => _clock.GetLocalNow().DateTime);
        // The preview counts below come from this content: one device serial, two inputs, one mix,
        // and one pad with a usable path.
        _files.AddFile(SettingsPath, new MockFileData("""
            { "MixerConfiguration": { "InputSettings": { "mic": {}, "game": {} }, "MixSettings": { "stream": {} } },
              "General": { "OnboardedObvotoDeviceSerialNumbers": [ "XLR-1" ] },
              "Soundboard": { "SoundboardConfiguration": { "Pads": [ { "FilePath": "/sounds/horn.mp3" }, { "FilePath": " " } ] } } }
            """));
        _settings = new SettingsService(_files, SettingsPath, NullLogger<SettingsService>.Instance);
    }

    public void Dispose() => _settings.Dispose();

    [Fact]
    public void BackupPage_CreatesPreviewsAndRestoresABackup_AfterASnapshotOfTheCurrentSettings()
    {
        var restart = Substitute.For<IAppRestartService>();
        var restore = new SettingsRestoreService(SettingsPath, _settings, _files, _clock, restart, NullLogger<SettingsRestoreService>.Instance);
        var page = new BackupRestoreSettingsViewModel(restore, Substitute.For<ILocalizationManager>(), _clock, Substitute.For<ILauncherWrapper>());

        // The backup is taken before the inputs are cleared, so it still holds both.
        page.CreateBackupCommand.Execute(null);
        var backup = Assert.Single(page.Backups);
        // Emptying the inputs makes the current settings differ from the backup in channels only.
        _settings.Set(AppLogicSettings.InputSettings, []);
        _clock.Advance(TimeSpan.FromMinutes(1));
        page.StartRestorePreview(backup.FilePath, "before the show");
        page.ApplyRestore();

        // Channels read 0 now against 2 in the backup. Sounds reads 1 on both sides because the
        // pad with a blank path isn't counted.
        Assert.Equal(
            [(RestorePreviewCategory.Devices, 1, 1), (RestorePreviewCategory.Channels, 0, 2), (RestorePreviewCategory.Mixes, 1, 1), (RestorePreviewCategory.Sounds, 1, 1)],
            page.PreviewRows.Select(row => (row.Category, row.Current, row.Backup)));
        restart.Received(1).Restart();
        // The restart stand-in returns, which the page reports as a restart that did not happen.
        Assert.True(page.HasRestoreError);
        // After the restore, the current settings again hold two inputs.
        Assert.Equal(2, restore.ComputeRestorePreview(backup.FilePath)!.CurrentInputCount);
        // Two backups now exist. The automatic one was taken of the cleared settings before the
        // restore and holds no inputs; the manual one holds two.
        Assert.Equal([(false, 0), (true, 2)], restore.GetBackups().Select(b => (b.IsManual, b.InputCount)));
    }

    [Fact]
    public void AutoBackup_WritesOnlyAfterChanges_KeepsTheNewestThree_AndRenamesOldFiles()
    {
        // A backup under the older naming, with .json.auto before the stamp, is placed before the
        // service starts.
        _files.Directory.CreateDirectory(AutoBackups);
        _files.File.WriteAllText($"{AutoBackups}/Settings.json.auto.2025-02-01-080000", "{}");
        using var auto = new SettingsAutoBackupService(SettingsPath, _settings, _files, _clock, NullLogger<SettingsAutoBackupService>.Instance);
        // On construction the old file is renamed to Settings.auto.<stamp>.json, keeping its
        // stamp.
        Assert.Equal(["Settings.auto.2025-02-01-080000.json"], Names());

        _clock.Advance(TimeSpan.FromMinutes(5));
        // Five minutes with no setting change write nothing, so the folder still holds one file.
        Assert.Single(Names());
        // Each change is followed by a five-minute tick, giving backups at 12:10, 12:15, 12:20 and
        // 12:25. With the renamed old file that makes five, and only the newest three remain.
        for (var i = 1; i <= 4; i++)
        {
            _settings.Set(Counter, i);
            _clock.Advance(TimeSpan.FromMinutes(5));
        }

        Assert.Equal(["Settings.auto.2025-03-01-121500.json", "Settings.auto.2025-03-01-122000.json", "Settings.auto.2025-03-01-122500.json"], Names());

        // Before an update: nothing changed since the last backup, so none is written; after a change, one is.
        auto.EnsureFreshBackup();
        _settings.Set(Counter, 5);
        _clock.Advance(TimeSpan.FromMinutes(1));
        auto.EnsureFreshBackup();
        // The second EnsureFreshBackup writes the 12:26 backup, which pushes out 12:15 and keeps
        // three.
        Assert.Equal(["Settings.auto.2025-03-01-122000.json", "Settings.auto.2025-03-01-122500.json", "Settings.auto.2025-03-01-122600.json"], Names());
    }

    [Fact]
    public void AutoBackup_BeforeAnUpdate_WritesOneAfterARestart_WhenTheLastRunClosedBeforeItsTick()
    {
        // Counter 1 is backed up on the 12:05 tick. Counter 2 is set after that tick, and the
        // service is disposed before the next one.
        using (new SettingsAutoBackupService(SettingsPath, _settings, _files, _clock, NullLogger<SettingsAutoBackupService>.Instance))
        {
            _settings.Set(Counter, 1);
            _clock.Advance(TimeSpan.FromMinutes(5));
            _settings.Set(Counter, 2);
        }

        _clock.Advance(TimeSpan.FromMinutes(1));
        using var afterRestart = new SettingsAutoBackupService(SettingsPath, _settings, _files, _clock, NullLogger<SettingsAutoBackupService>.Instance);
        // The new instance finds settings changed since the last backup and writes one at 12:06.
        afterRestart.EnsureFreshBackup();

        Assert.Equal(["Settings.auto.2025-03-01-120500.json", "Settings.auto.2025-03-01-120600.json"], Names());
    }

    [Fact]
    public void DeleteAndRename_StayInsideTheBackupFolders()
    {
        var restore = new SettingsRestoreService(SettingsPath, _settings, _files, _clock, Substitute.For<IAppRestartService>(), NullLogger<SettingsRestoreService>.Instance);
        var backup = restore.CreateManualBackup()!;
        // This path starts with the AutoBackup folder's path but sits in the sibling AutoBackupOld
        // folder, and deleting it is expected to fail.
        _files.AddFile($"{AutoBackups}Old/Settings.auto.2025-01-01-000000.json", new MockFileData("{}"));

        Assert.False(restore.DeleteBackup($"{AutoBackups}Old/Settings.auto.2025-01-01-000000.json"));
        // The live settings file itself can't be deleted through this call.
        Assert.False(restore.DeleteBackup(SettingsPath));
        // The new name is stored without its surrounding spaces.
        Assert.True(restore.RenameBackup(backup, "  Before the show "));
        Assert.Equal("Before the show", Assert.Single(restore.GetBackups()).DisplayName);
        Assert.True(restore.DeleteBackup(backup));
        Assert.Empty(restore.GetBackups());
        // Deleting the only backup leaves the settings file in place.
        Assert.True(_files.File.Exists(SettingsPath));
    }

    /// <summary>
    /// Returns the auto-backup file names sorted, so the comparisons don't depend on the order the
    /// file system lists them in.
    /// </summary>
    private List<string> Names() => _files.Directory.GetFiles(AutoBackups).Select(Path.GetFileName).Order().ToList()!;
}
