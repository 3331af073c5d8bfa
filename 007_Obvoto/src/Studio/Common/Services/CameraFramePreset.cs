/*
 * Immutable positional record for an indexed camera framing preset, holding zoom, pan, tilt, name
 * and a validity flag, compared by value.
 */
namespace Obvoto.Studio.Common.Services;

public sealed record CameraFramePreset(int Index, bool IsValid, double Zoom, double Pan, double Tilt, string Name);
