using System;

namespace Obvoto.BaseClasses.Core.WindowsShell
{
    public interface IWindowWatcher : IDisposable
    {
        event EventHandler<ForegroundWindowChangedEventArgs> ForegroundWindowChanged;

        void Start();
        void Stop();

        /// <summary>The window in the foreground, as of the last change handled; null before the first.</summary>
        Window? CurrentForeground { get; }

        /// <summary>Completes once the foreground changes already reported by the system are handled.</summary>
        Task FlushPendingAsync();
    }
}
