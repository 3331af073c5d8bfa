using Obvoto.EGAVDeviceSupport;
using Windows.Foundation;

namespace Obvoto.Prompter.Models.Prompter.EGAVDS;

/// <summary>
/// Immutable state object containing the initial state of a Prompter device as
/// provided by the EGAVDeviceSupport component.
/// <para />
/// <b>Warning: never change this class because it's a persisted object!</b>
/// </summary>
internal record PrompterState(
    Rect DisplayRect,
    bool IsPrimary,
    double Contrast,
    double Brightness,
    bool IsFlippedHorizontally,
    bool IsFlippedVertically,
    bool IsTurnedOn,
    PROMPTER_ROTATION_STATE Rotation)
{
}
