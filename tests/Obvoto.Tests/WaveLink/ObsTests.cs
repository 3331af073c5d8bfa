/*
 * Exercises the OBS backup and restore services against a substituted IObsWebSocketService. Every
 * request a running OBS would answer gets a canned JSON reply chosen by request name.
 * ObsDataService reads slots and mixer sources from those replies, and ObsBackupService writes
 * them as a backup file on a MockFileSystem and loads it back. ObsRestoreService compares a backup
 * with live data and labels each slot and mixer source with a DiffAction and a match method. The
 * change-key test uses hand-built ObsBackupFile values. The update-guard test wires the guard into
 * the update service built by UpdateCheckAtLaunchTests, with settings kept in an in-memory file.
 */
using System.Globalization;
using System.IO.Abstractions.TestingHelpers;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.Models.Obs;
using Obvoto.WaveLink.Services.Obs;
using Obvoto.WaveLink.Services.Obs.Dto;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// OBS audio backups: what a restore would change in the running OBS, and when an automatic backup is due; the
// update guard that holds an update breaking OBS control until OBS is backed up.
public class ObsTests
{
    [Fact]
    public async Task Backup_OfTheRunningObs_IsSavedAndReadBack_AndShowsWhatARestoreWouldChange()
    {
        // The stubbed GetInputVolume reply reads this variable on every call, so changing it later
        // makes the live OBS differ from the saved backup.
        var micVolume = 0.5;
        var obs = Substitute.For<IObsWebSocketService>();
        // Any request not listed is answered with JSON "null", which parses to a null JsonObject.
        obs.CallAsync<JsonObject>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<CancellationToken>()).Returns(call => (JsonObject?)JsonNode.Parse(call.ArgAt<string>(0) switch
        {
            "GetInputList" => """{"inputs":[{"inputName":"Mic/Aux","inputKind":"wasapi_input_capture","inputUuid":"u1"},{"inputName":"Overlay","inputKind":"browser_source"}]}""",
            "GetSpecialInputs" => """{"desktop1":"","mic1":"Mic/Aux"}""",
            "GetInputSettings" => """{"inputSettings":{"device_id":"{mic-1}"}}""",
            "GetInputPropertiesListPropertyItems" => """{"propertyItems":[{"itemName":"Wave XLR","itemValue":"{mic-1}"}]}""",
            "GetInputVolume" => string.Create(CultureInfo.InvariantCulture, $$"""{"inputVolumeMul":{{micVolume}},"inputVolumeDb":-6}"""),
            "GetSceneList" => """{"scenes":[]}""",
            _ => "null",
        }));
        var files = new MockFileSystem();
        files.Directory.CreateDirectory("/backups");
        var devices = Substitute.For<IAudioDeviceManager>();
        var data = new ObsDataService(obs, devices, NullLogger<ObsDataService>.Instance);
        var backups = new ObsBackupService(obs, data, files, new FakeTimeProvider(), NullLogger<ObsBackupService>.Instance);
        var restore = new ObsRestoreService(obs, devices, Substitute.For<ILocalizationManager>(), NullLogger<ObsRestoreService>.Instance);

        // The backup is taken while micVolume is 0.5 and round-tripped through a file, so the
        // checks below see the loaded copy.
        await backups.SaveBackupToPathAsync(await backups.CreateBackupAsync("localhost:4455"), "/backups/show.json");
        var saved = await backups.LoadBackupFromPathAsync("/backups/show.json");
        // Halving the volume after saving makes the live mixer differ from the backup in volume
        // only.
        micVolume = 0.25;
        var (liveSlots, liveMixer, _) = await data.FetchSlotsAndMixerAsync();

        // Only one saved slot has a source: mic1, named Mic/Aux. The desktop1 entry in the reply
        // is an empty string.
        var mic = Assert.Single(saved.Slots, slot => slot.SourceName is not null);
        Assert.Equal(("mic1", "{mic-1}", "Wave XLR"), (mic.Key, mic.DeviceId, mic.DeviceName));
        // Six slots are expected although the reply names only two keys, so the other five are
        // kept with no source.
        Assert.Equal(6, saved.Slots.Count);
        // The browser source is left out of the saved mixer; only the wasapi capture input is
        // kept.
        Assert.Equal(["Mic/Aux"], saved.Mixer.Select(source => source.Name));
        // The mic's device is unchanged between backup and live data, so its slot needs nothing.
        Assert.Equal(DiffAction.AlreadySet, restore.ComputeSlotDiff(saved.Slots, liveSlots).Single(slot => slot.Key == "mic1").Action);
        // The one mixer change is the volume, which went from 0.5 at backup time to 0.25 now.
        var volume = Assert.Single(Assert.Single(restore.ComputeMixerDiff(saved.Mixer, liveMixer)).Changes);
        Assert.Equal(MixerProperty.Volume, volume.Prop);
    }

    [Fact]
    public void RestoreDiff_FindsEachSlotsDeviceAndEachSourceByUuidOrName()
    {
        var restore = new ObsRestoreService(Substitute.For<IObsWebSocketService>(), Substitute.For<IAudioDeviceManager>(), Substitute.For<ILocalizationManager>(), NullLogger<ObsRestoreService>.Instance);
        // Saved and live slots share this device list, so a saved device id can be looked up among
        // the devices OBS currently offers.
        ObsDeviceItem[] devices = [new() { ItemValue = "{mic-1}", ItemName = "Wave XLR" }, new() { ItemValue = "{mic-2}", ItemName = "Headset Microphone (2)" }];
        ObsSlotResult Slot(string key, string? source, string? deviceId, string? deviceName = null) =>
            new() { Key = key, SourceName = source, DeviceId = deviceId, DeviceName = deviceName, DeviceList = [.. devices] };
        ObsMixerSource Source(string name, string? uuid, int volume) => new() { Name = name, Uuid = uuid, VolumePct = volume };

        // Saved slots come first, live slots second. The live mic key is written in capitals, yet
        // the saved mic slot is still Set to {mic-1} by exact id. The saved chat device
        // {unplugged} isn't in the list, so its name "Headset Microphone" fuzzily matches "Headset
        // Microphone (2)" and resolves to {mic-2}, which is already live.
        var slots = restore.ComputeSlotDiff(
            [Slot("mic", "Mic", "{mic-1}"), Slot("chat", "Chat", "{unplugged}", "Headset Microphone"), Slot("desk", "Desk", "default"), Slot("aux", "Aux", "{mic-1}"), Slot("none", null, null)],
            [Slot("MIC", "Mic", "{mic-2}"), Slot("chat", "Chat", "{mic-2}"), Slot("desk", "Desk", "default"), Slot("aux", null, null)]);
        // Live Microphone shares uuid u1 with saved Mic, and its volume of 40 differs from the
        // saved 80. Live music has no uuid but matches saved Music by name despite the different
        // case.
        var mixer = restore.ComputeMixerDiff(
            [Source("Mic", "u1", 80), Source("Music", "u2", 50), Source("Desktop Audio", "u3", 100), Source("Browser", "u4", 100)],
            [Source("Microphone", "u1", 40), Source("music", null, 50)],
            specialInputNames: ["Desktop Audio"]);

        // "default" counts as an exact id match even though it isn't in the device list. Aux is
        // skipped because its live slot has no source. The saved "none" slot has no source of its
        // own, so it is NoSource.
        Assert.Equal(
            [(DiffAction.Set, MatchMethod.IdExact, "{mic-1}"), (DiffAction.AlreadySet, MatchMethod.NameFuzzy, "{mic-2}"), (DiffAction.AlreadySet, MatchMethod.IdExact, "default"),
             (DiffAction.Skip, (MatchMethod?)null, (string?)null), (DiffAction.NoSource, null, null)],
            slots.Select(slot => (slot.Action, slot.MatchedVia, slot.ResolvedDeviceId)));
        // Matched entries carry the live name. Desktop Audio is a special input with no live
        // counterpart, so it is skipped and marked not recreatable. Browser is also missing live
        // but stays recreatable.
        Assert.Equal(
            [("Microphone", DiffAction.Set, true), ("music", DiffAction.AlreadySet, true), ("Desktop Audio", DiffAction.Skip, false), ("Browser", DiffAction.Skip, true)],
            mixer.Select(entry => (entry.Name, entry.Action, entry.IsRecreatable)));
        // For the Mic/Microphone pair only the volume differs, so its change list names nothing
        // else.
        Assert.Equal([MixerProperty.Volume], mixer[0].Changes.Select(change => change.Prop));
    }

    [Fact]
    public void AutoBackupChangeKey_IgnoresSceneOrderAndSceneNames_ButNotTheMixer()
    {
        // Both backups hold the same scene uuids. The second one swaps their order and renames s2.
        var saved = Backup(volume: 80, new ObsSceneRef { Uuid = "s1", Name = "Live" }, new ObsSceneRef { Uuid = "s2", Name = "Be right back" });
        var renamedAndReordered = Backup(volume: 80, new ObsSceneRef { Uuid = "s2", Name = "BRB" }, new ObsSceneRef { Uuid = "s1", Name = "Live" });
        // A later save time is also left out of the key, since the equality below still holds.
        renamedAndReordered.SavedAt = saved.SavedAt.AddMinutes(5);

        Assert.Equal(ObsAutoBackupService.ComputeChangeKey(saved), ObsAutoBackupService.ComputeChangeKey(renamedAndReordered));
        // The same scenes with volume 60 instead of 80 give a different key.
        Assert.NotEqual(ObsAutoBackupService.ComputeChangeKey(saved), ObsAutoBackupService.ComputeChangeKey(Backup(volume: 60, saved.Mixer[0].Scenes!.ToArray())));
        // The backup itself keeps its scenes as they were.
        Assert.Equal(["BRB", "Live"], renamedAndReordered.Mixer[0].Scenes!.Select(scene => scene.Name));
    }

    // An update that doesn't break OBS control, or one the user chose not to guard, installs at once; turning automatic
    // install on asks again. After an update, a restore stamp for another version than the running one is dropped.
    [Fact]
    public async Task UpdateGuard_PassesUpdatesThatNeedNoObsBackup_AndDropsAStaleRestoreStamp()
    {
        // Settings live in an in-memory file shared by the update service, the guard and the
        // assertions.
        using var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
        var feed = new UpdateCheckAtLaunchTests.Feed();
        var dialogs = Substitute.For<IDialogService>();
        // Feed and Create come from UpdateCheckAtLaunchTests. Setting feed.Body changes what the
        // next update check reads.
        var update = UpdateCheckAtLaunchTests.Create(feed, settings, dialogs);
        var obs = Substitute.For<IObsWebSocketService>();
        var detection = Substitute.For<IObsDetectionService>();
        // Detection always returns the same result, reporting OBS version 31.0.
        detection.Detect().Returns(new ObsDetectionResult(new ObsInstallInfo(true, new Version(31, 0), true), true, null));
        var files = new MockFileSystem();
        var clock = new FakeTimeProvider();
        var localization = Substitute.For<ILocalizationManager>();
        var backups = new ObsBackupService(obs, new ObsDataService(obs, Substitute.For<IAudioDeviceManager>(), NullLogger<ObsDataService>.Instance), files, clock, NullLogger<ObsBackupService>.Instance);
        var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
        dispatcher.HasThreadAccess.Returns(true);
        var navigation = new WindowNavigationService(dispatcher);
        navigation.SetDesiredState(AppNavigationState.Main);
        using var guard = new ObsBreakingUpdateGuardService(update, obs, detection,
            new ObsAutoBackupService(obs, backups, settings, localization, files, clock, NullLogger<ObsAutoBackupService>.Instance),
            new ObsBackupListService(localization, files, clock, NullLogger<ObsBackupListService>.Instance), settings, dialogs, navigation,
            NullLogger<ObsBreakingUpdateGuardService>.Instance);

        // This feed has no isBreakingObsUpdate flag, so the pre-install check passes straight
        // away.
        feed.Body = """{"version":"3.1.0","downloadUrl":"http://updates.test/wavelink.msix"}""";
        await update.CheckForUpdateAsync(UpdateCheckType.ManualCheck);
        Assert.True(await update.PreInstallCheckAsync!());
        // With the opt-out stored, an update flagged as breaking OBS control passes as well.
        settings.Set(WaveLinkSettings.ObsBreakingUpdateOptOut, true);
        feed.Body = """{"version":"3.1.0","downloadUrl":"http://updates.test/wavelink.msix","isBreakingObsUpdate":true}""";
        await update.CheckForUpdateAsync(UpdateCheckType.ManualCheck);
        Assert.True(await update.PreInstallCheckAsync!());
        update.AutomaticallyInstallUpdates = true;
        Assert.False(settings.Get(WaveLinkSettings.ObsBreakingUpdateOptOut));

        settings.Set(WaveLinkSettings.ObsPendingRestoreExpectedVersion, "3.1.0");
        update.AcknowledgeUpdateReleaseNotesCommand.Execute(null);
        Assert.Equal("", settings.Get(WaveLinkSettings.ObsPendingRestoreExpectedVersion));
        // No dialog was shown at any point in this test.
        Assert.Empty(dialogs.ReceivedCalls());
    }

    /// <summary>
    /// Builds a backup with one slot and one mixer source holding the given scenes. The save time
    /// is fixed, so only the volume and the scenes differ between calls.
    /// </summary>
    private static ObsBackupFile Backup(int volume, params ObsSceneRef[] scenes) => new()
    {
        SavedAt = new DateTimeOffset(2025, 3, 1, 12, 0, 0, TimeSpan.Zero),
        Slots = [new ObsSlotResult { Key = "mic", Label = "Microphone", SourceName = "Mic/Aux" }],
        Mixer = [new ObsMixerSource { Name = "Mic/Aux", Kind = "wasapi_input_capture", VolumePct = volume, Scenes = [.. scenes] }],
    };
}
