namespace Obvoto.BaseClasses.Core.WindowsShell;

/// <summary>A top-level window and the process that owns it.</summary>
/// <param name="Hwnd">The window handle.</param>
/// <param name="ProcessId">The owning process; null when it could not be read.</param>
public sealed record Window(nint Hwnd, uint? ProcessId);
