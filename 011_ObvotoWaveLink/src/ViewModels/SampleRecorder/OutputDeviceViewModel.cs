/*
 * Holds one output endpoint offered to the sample recorder: its id, display name and three flags
 * worked out when the list is built. The constructor sets every value, and the init-only setters
 * stop later changes.
 */
namespace Obvoto.WaveLink.ViewModels.SampleRecorder;

public class OutputDeviceViewModel
{
    public string DeviceId { get; init; }
    public string FriendlyName { get; init; }
    public bool BelongsToThisObvotoDevice { get; init; }
    public bool IsHeadphonesForThisObvotoDevice { get; init; }
    public bool IncludesDSP { get; init; }

    public OutputDeviceViewModel(
        string deviceId,
        string friendlyName,
        bool belongsToThisObvotoDevice,
        bool isHeadphonesForThisObvotoDevice,
        bool includesDSP
    )
    {
        DeviceId = deviceId;
        FriendlyName = friendlyName;
        BelongsToThisObvotoDevice = belongsToThisObvotoDevice;
        IsHeadphonesForThisObvotoDevice = isHeadphonesForThisObvotoDevice;
        IncludesDSP = includesDSP;
    }
}
