namespace Obvoto.Studio.Common.Models.AudioDevice;

/// <summary>
/// Identifiers copied from the Device when the model is built.
/// </summary>
public record AudioDeviceInfo(
    string Id,
    string Name,
    string ParentMatchId,
    int ParentPid // -1 if could not be determined
);
