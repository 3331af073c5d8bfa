/*
 * Declares one synchronous RefreshFromModel call for recording-setting objects to implement.
 */
namespace Obvoto.Studio.ViewModels.Settings.Recording;

internal interface IRecordingSettingRefreshable
{
    void RefreshFromModel();
}
