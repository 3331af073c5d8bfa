/*
 * Names the information screens, from loading and input-signal loss to firmware updates and
 * missing permissions.
 */
namespace Obvoto.Studio.ViewModels.InfoScreens;

internal enum InfoScreen
{
    Loading,
    NoInputSignal,
    InUseByOtherApp,
    StreamingDisabled,
    PreviewOnPrompter,
    UpdatingFirmware,
    GenericError,
    NoAudioVideoPermissions,
}
