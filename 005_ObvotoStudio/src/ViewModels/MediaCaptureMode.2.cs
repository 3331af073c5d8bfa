/*
 * Capture modes. None is the first member, so an unset value equals None.
 */
namespace Obvoto.Studio.ViewModels;

internal enum MediaCaptureMode
{
    None,
    Recording,
    Preview,
}
