using Obvoto.WaveLink.Services.Obs;
using Obvoto.WaveLink.Services.Obs.Dto;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// W17: OBS audio backups.
public class ObsTests
{
    [Fact]
    public void AutoBackupChangeKey_IgnoresSceneOrderAndSceneNames_ButNotTheMixer()
    {
        var saved = Backup(volume: 80, new ObsSceneRef { Uuid = "s1", Name = "Live" }, new ObsSceneRef { Uuid = "s2", Name = "Be right back" });
        var renamedAndReordered = Backup(volume: 80, new ObsSceneRef { Uuid = "s2", Name = "BRB" }, new ObsSceneRef { Uuid = "s1", Name = "Live" });
        renamedAndReordered.SavedAt = saved.SavedAt.AddMinutes(5);

        Assert.Equal(ObsAutoBackupService.ComputeChangeKey(saved), ObsAutoBackupService.ComputeChangeKey(renamedAndReordered));
        Assert.NotEqual(ObsAutoBackupService.ComputeChangeKey(saved), ObsAutoBackupService.ComputeChangeKey(Backup(volume: 60, saved.Mixer[0].Scenes!.ToArray())));
        // The backup itself keeps its scenes as they were.
        Assert.Equal(["BRB", "Live"], renamedAndReordered.Mixer[0].Scenes!.Select(scene => scene.Name));
    }

    private static ObsBackupFile Backup(int volume, params ObsSceneRef[] scenes) => new()
    {
        SavedAt = new DateTimeOffset(2025, 3, 1, 12, 0, 0, TimeSpan.Zero),
        Slots = [new ObsSlotResult { Key = "mic", Label = "Microphone", SourceName = "Mic/Aux" }],
        Mixer = [new ObsMixerSource { Name = "Mic/Aux", Kind = "wasapi_input_capture", VolumePct = volume, Scenes = [.. scenes] }],
    };
}
