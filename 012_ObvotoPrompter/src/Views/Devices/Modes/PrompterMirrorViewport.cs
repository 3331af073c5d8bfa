/*
 * Holds an integer target size, two scale factors and a fractional displayed size.
 */
namespace Obvoto.Prompter.Views.Devices.Modes;

/// <summary>
/// Positional record, so equality compares all six values.
/// </summary>
internal sealed record PrompterMirrorViewport(
    int TargetWidth,
    int TargetHeight,
    double DeviceScaleFactor,
    double Scale,
    double DisplayedWidth,
    double DisplayedHeight);
