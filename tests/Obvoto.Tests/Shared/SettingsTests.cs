/*
 * Checks the settings service over a mock file system by writing values, disposing the service and
 * opening a new one on the same file. Open is the shared factory that the other test classes also
 * use to build their settings. The tests cover scoped keys with defaults, device onboarding keys,
 * duplicate categories and unreadable values in a file, and restoring a backup, which must report
 * each changed key.
 */
using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obvoto.BaseClasses.Core.Settings;
using Xunit;

namespace Obvoto.Tests.Shared;

// The settings service as the frame registers it (file system, settings file, logger), reloaded from its file.
public class SettingsTests
{
    private const string FilePath = "/appdata/settings.json";

    /// <summary>
    /// A null logger keeps log output out of the tests; path defaults to the shared settings file.
    /// </summary>
    internal static SettingsService Open(IFileSystem fileSystem, string path = FilePath) => new(fileSystem, path, NullLogger<SettingsService>.Instance);

    [Fact]
    public void ValuesWritten_AreReadBackByANewServiceFromTheFile()
    {
        var fileSystem = new MockFileSystem();
        // Unset scopes fall back to the default 50.
        var volume = new ScopedSetting<int>("Device", "Volume", 50);
        // The first service is disposed before the reload, and the reload must see its values in
        // the file.
        using (var settings = Open(fileSystem))
        {
            settings.Set(CommonSettings.ReleaseChannel, ReleaseChannel.Beta);
            settings.Set(volume.WithScope("mic-1"), 80);
        }

        using var reloaded = Open(fileSystem);

        Assert.Equal(ReleaseChannel.Beta, reloaded.Get(CommonSettings.ReleaseChannel));
        Assert.Equal(80, reloaded.Get(volume.WithScope("mic-1")));
        // mic-2 was never set, so its default comes back.
        Assert.Equal(50, reloaded.Get(volume.WithScope("mic-2")));
    }

    [Fact]
    public void OnboardingADevice_IgnoresCaseAndLeavesTheSharedDefaultEmpty()
    {
        var fileSystem = new MockFileSystem();
        using (var settings = Open(fileSystem))
        {
            // Onboarding is stored per device id, and lookups ignore case.
            settings.SetIsDeviceOnboarded("USB\\VID_0FD9", true);
        }

        using var reloaded = Open(fileSystem);
        using var other = Open(fileSystem, "/other/settings.json");

        Assert.True(reloaded.GetIsDeviceOnboarded("usb\\vid_0fd9"));
        // A service over another file does not see the mark.
        Assert.False(other.GetIsDeviceOnboarded("USB\\VID_0FD9"));
    }

    [Fact]
    public void ReadingAFile_MergesRepeatedCategoriesAndFallsBackToTheDefaultForAnUnreadableValue()
    {
        var fileSystem = new MockFileSystem();
        // Both "General" objects are read: one gives KeepAppMinimized, the other gives UpdateMode.
        fileSystem.AddFile(FilePath, new MockFileData("""
            { "General": { "KeepAppMinimized": true, "LogLevel": "NoSuchLevel" },
              "General": { "UpdateMode": "AutomaticallyCheckAndInstall" } }
            """));

        using var settings = Open(fileSystem);

        Assert.True(settings.Get(CommonSettings.KeepAppMinimized));
        Assert.Equal(UpdateMode.AutomaticallyCheckAndInstall, settings.Get(CommonSettings.UpdateMode));
        Assert.False(settings.TryGet(CommonSettings.LogLevel, out var level));
        // The unparsable LogLevel makes TryGet fail and yields the default, Information.
        Assert.Equal(LogLevel.Information, level);
    }

    [Fact]
    public void RestoringABackup_BringsBackItsValuesWithoutItsProvenanceAndReportsEachChange()
    {
        var fileSystem = new MockFileSystem();
        using var settings = Open(fileSystem);
        settings.Set(CommonSettings.KeepAppMinimized, true);
        // The backup holds KeepAppMinimized true and no LanguageOverride.
        var backup = settings.CreateNewBackupFile("/backups/one.json", new BackupProvenance(IsAutoBackup: true));
        settings.Set(CommonSettings.KeepAppMinimized, false);
        settings.Set(CommonSettings.LanguageOverride, "de");
        var changed = new List<string>();
        // Subscribed after the edits, so only changes made by the restore are counted.
        settings.Changed += (_, key) => changed.Add(key.Id);

        Assert.True(settings.RestoreFromFile(backup));

        // A new service reading the file sees true, so the restore was written to disk.
        Assert.True(Open(fileSystem).Get(CommonSettings.KeepAppMinimized));
        Assert.Equal(string.Empty, settings.Get(CommonSettings.LanguageOverride));
        // The backup's provenance is not copied into the settings file.
        Assert.DoesNotContain(BackupProvenance.Category, fileSystem.File.ReadAllText(FilePath));
        // Sorted because the order of events is not asserted; each key is reported once.
        Assert.Equal(["KeepAppMinimized", "LanguageOverride"], changed.Order());
        // A missing backup file is reported as false.
        Assert.False(settings.RestoreFromFile("/backups/missing.json"));
    }
}
