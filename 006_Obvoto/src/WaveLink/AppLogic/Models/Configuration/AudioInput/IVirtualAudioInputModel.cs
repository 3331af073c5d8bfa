/*
 * A virtual input that also holds app audio sessions. Callers see them as a read-only observable
 * collection, change them one session at a time, and can load them from saved app settings.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Settings;
using System.Collections.ObjectModel;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

public interface IVirtualAudioInputModel : IAudioInputModel
{
    #region Audio Sessions

    ReadOnlyObservableCollection<AudioAppModel> AudioSessions { get; }

    bool AddAudioSession(AudioAppModel session);

    bool RemoveAudioSession(AudioAppModel session);

    void LoadAudioApps(IEnumerable<AudioAppSettings>? audioAppConfigurations);

    #endregion
}
