/*
 * Checks PresentationModeSettingsMigration.Run against a settings file written by hand into a
 * MockFileSystem. The file holds presentation keys under General and one key already under
 * PresentationMode. After Run, the first service is disposed and a second SettingsService reads
 * the same file, so the assertions see what reached the file.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Settings;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// Presentation-mode settings that older versions kept under "General" move to their own category once;
// a value already stored there wins, and the old keys are gone from the file afterwards.
public class PresentationModeSettingsMigrationTests
{
    private const string FilePath = "/appdata/settings.json";

    [Fact]
    public void OldGeneralValues_MoveOnce_AndDoNotOverwriteNewerOnes()
    {
        var fileSystem = new MockFileSystem();
        fileSystem.AddFile(FilePath, new MockFileData("""
            { "General": { "IsInPresentationMode": true, "PresentationSimulateLevelMeters": true, "PresentationMeterPatterns": { "mic": "Speech" } },
              "PresentationMode": { "PresentationSimulateLevelMeters": false } }
            """));

        // The using block disposes the first service before the file is opened again.
        using (var settings = Open(fileSystem))
        {
            PresentationModeSettingsMigration.Run(settings);
        }

        using var reloaded = Open(fileSystem);
        Assert.True(reloaded.Get(AppLogicSettings.IsInPresentationMode));
        // PresentationMode already held false, so the true stored under General doesn't overwrite
        // it.
        Assert.False(reloaded.Get(AppLogicSettings.PresentationSimulateLevelMeters));
        Assert.Equal("Speech", reloaded.Get(AppLogicSettings.PresentationMeterPatterns)["mic"]);
        // These nullable settings with a null default would read true if the old General keys were
        // still in the file.
        Assert.Null(reloaded.Get(new Setting<bool?>("General", "IsInPresentationMode", null)));
        Assert.Null(reloaded.Get(new Setting<bool?>("General", "PresentationSimulateLevelMeters", null)));
    }

    private static SettingsService Open(MockFileSystem fileSystem) => new(fileSystem, FilePath, NullLogger<SettingsService>.Instance);
}
