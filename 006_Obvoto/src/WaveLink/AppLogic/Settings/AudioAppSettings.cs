using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Settings
{
    /// <summary>
    /// Stored record of an audio application. DisplayName is the only required member, and each
    /// optional identifier may be missing, so matching must tolerate nulls.
    /// </summary>
    public record AudioAppSettings
    {
        /// <summary>
        /// Ständig genutzt, Fallback falls kein Prozessname angegeben wurde
        /// Setzen falls der Nutzer eine App anklickt (in Windows 11), Fallback auf sessionDisplayName
        /// </summary>
        public required string DisplayName { get; init; }

        // ----- Pfad zur EXE -----
        /// <summary>
        /// Pfad zum Installationsordner der Anwendung, wenn die App installiert ist, null, wenn nicht.
        /// </summary>
        public string? PackageInstallPath { get; init; }

        /// <summary>
        /// Prozessname ohne Endung der Anwendung, z. B. "notepad", null, wenn keiner abgefragt werden konnte.
        /// </summary>
        public string? ProcessName { get; init; }

        /// <summary>
        /// Aumid, falls es eine sichere unique Appkennung gibt, AUMID hat Vorrang
        /// </summary>
        public string? Aumid { get; init; }

        /// <summary>
        /// Nur noch aus Backcompat-Gründen im Storage, in Zukunft nicht mehr nutzen.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        [Obsolete("Use AUMID instead of PackageId (PackageFamilyName)")]
        public string? PackageId { get; init; }

        /// <summary>
        /// Like the other members marked WhenWritingNull, this is left out of the stored JSON while
        /// null, so older settings files without it still read back as null.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? InstallationLocation { get; init; }

        /// <summary>
        /// Base 64 encoded PNG of the App Icon.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? FallbackIcon { get; init; }

        /// <summary>
        /// These three describe a WaveCast source and are only written when set, so they stay
        /// absent for local apps.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? WaveCastSourceComputerName { get; init; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? WaveCastSourceRemoteMixId { get; init; }
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public Guid? WaveCastSourceMixIconId { get; init; }
    }
}
