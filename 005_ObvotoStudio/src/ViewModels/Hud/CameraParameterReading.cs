/*
 * Snapshot of one setting: support and auto-mode flags, plus current and live display text.
 */
namespace Obvoto.Studio.ViewModels.Hud;

internal readonly record struct CameraParameterReading(
    bool IsSupported,
    bool IsDummy,
    string CurrentText,
    string LiveText,
    bool IsAuto,
    bool IsAutoStateKnown,
    bool HasAutoMode);
