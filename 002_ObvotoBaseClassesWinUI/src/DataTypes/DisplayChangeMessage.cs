namespace Obvoto.BaseClasses.WinUI.DataTypes;

/// <summary>
/// Sent through the default messenger when the displays changed (one was added, removed, or changed its
/// resolution).
/// </summary>
public sealed record DisplayChangeMessage;
