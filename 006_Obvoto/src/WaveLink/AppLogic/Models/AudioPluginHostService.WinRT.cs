/*
 * Describes an audio app by name, install path, package id and session state, and converts it into
 * a process info or an audio app settings record.
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Models
{
    public interface IAudioAppModel
    {
        string DisplayName { get; }
        string PackageInstallPath { get; }
        string PackageId { get; }
        internal global::Windows.Win32.Media.Audio.AudioSessionState State { get; }

        /// <summary>
        /// Only DisplayName is passed on, so the path, package id and state are dropped here.
        /// </summary>
        public global::Obvoto.BaseClasses.Core.ProcessInfo.IProcessInfo ToProcessInfo() => global::Obvoto.BaseClasses.Core.ProcessInfo.ProcessInfo.CreateDeadProcessInfo(DisplayName);

        public global::Obvoto.WaveLink.AppLogic.Settings.AudioAppSettings ToAudioAppSetting() => new global::Obvoto.WaveLink.AppLogic.Settings.AudioAppSettings
        {
            DisplayName = DisplayName,
            PackageInstallPath = PackageInstallPath,
            PackageId = PackageId,
            State = State == global::Windows.Win32.Media.Audio.AudioSessionState.AudioSessionStateActive
        };
    }
}
