namespace Obvoto.BaseClasses.Core.WindowsShell;

/// <summary>The window that came to the foreground.</summary>
public sealed class ForegroundWindowChangedEventArgs(Window? newForegroundWindow) : EventArgs
{
    public Window? NewForegroundWindow { get; } = newForegroundWindow;
}
