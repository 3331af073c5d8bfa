using System.Diagnostics.CodeAnalysis;
namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Represents a response about recording information.
/// </summary>
[SuppressMessage("Performance", "CA1812:Avoid uninstantiated internal classes", Justification = "Used during serialization.")]
internal class GetRecordingInformationResponse
{
    /// <summary>
    /// Native WebSocket notification method.
    /// </summary>
    internal const string NotificationMethod = "recordingInformationChanged";

    /// <summary>
    /// Gets or sets a value indicating whether recording is active.
    /// </summary>
    public bool? IsRecording { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether a recording is allowed. The recording may be forbidden if the current signal is unheard of.
    /// </summary>
    public bool? IsRecordingAllowed { get; set; }

    /// <summary>
    /// Gets or sets the recording duration in seconds.
    /// </summary>
    public int? RecordingDurationSec { get; set; }

    /// <summary>
    /// Gets or sets the current recording buffer size in bytes.
    /// </summary>
    public long? RecordingSizeBytes { get; set; }

    /// <summary>
    /// Gets or sets the percentage the record buffer uses of the total space available on the disk.
    /// </summary>
    public int? UsedDiskPercentage { get; set; }
}
