using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.WaveLink.Configuration
{   
    /// <summary>
    ///     Settings whose default values come from the globals.
    /// </summary>
    public static class WaveLinkSettingsWithGlobalsDefault
    {
        /// <summary>
        /// The default is read from the globals when this class is first initialized, so a later
        /// change to the globals does not change it.
        /// </summary>
        public static Setting<string> ObsAutoBackupFolder { get; } = new("Network", "ObsAutoBackupFolder", Globals.ObsBackupDirectory);
    }
}
