/*
 * Holds six label strings for recording, streaming, duration, size and disk-use properties.
 */
namespace Obvoto.Studio.Services.WebSocket.Devices;

internal sealed record VideoDeviceWebSocketRecordingPropertyLabels(
    string Recording,
    string RecordingAllowed,
    string Streaming,
    string RecordingDuration,
    string RecordingSize,
    string UsedDisk);
