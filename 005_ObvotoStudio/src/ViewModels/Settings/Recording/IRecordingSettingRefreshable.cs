namespace Obvoto.Studio.ViewModels.Settings.Recording;

/// <summary>
/// Implemented by settings view-models that need refreshing when the session-scoped recording settings change,
/// because a setting depends on a recording-model property other than the setting's own id
/// </summary>
internal interface IRecordingSettingRefreshable
{
    /// <summary>Pull current model values into the view-model's UI fields.</summary>
    void RefreshFromModel();
}
