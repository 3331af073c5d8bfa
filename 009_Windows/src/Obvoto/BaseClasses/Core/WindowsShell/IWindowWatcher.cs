using System;

namespace Obvoto.BaseClasses.Core.WindowsShell
{
    /// <summary>
    /// Start and Stop control whether ForegroundWindowChanged is raised.
    /// </summary>
    public interface IWindowWatcher : IDisposable
    {
        event EventHandler<ForegroundWindowChangedEventArgs> ForegroundWindowChanged;

        void Start();
        void Stop();

        Window ForegroundWindow { get; }
    }
}
