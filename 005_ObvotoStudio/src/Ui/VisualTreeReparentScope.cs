using System;

namespace Obvoto.Studio.Ui;

/// <summary>
/// Depth-counted, nestable scope flag that marks visual-tree re-parent code paths.
/// While any scope is active, <see cref="IsActive"/> is true.
/// </summary>
internal static class VisualTreeReparentScope
{
    /// <summary>
    /// Not synchronized; Enter and Dispose are expected on one thread.
    /// </summary>
    private static int _depth;

    public static bool IsActive => _depth > 0;

    /// <summary>
    /// Enters the scope; dispose the returned value to leave it.
    /// </summary>
    public static IDisposable Enter()
    {
        return new Scope();
    }

    /// <summary>
    /// Leaves the scope; repeated disposal is a no-op.
    /// </summary>
    private sealed class Scope : IDisposable
    {
        private bool _disposed;

        public Scope()
        {
            // Each scope adds one level, so two nested scopes keep IsActive true until both are
            // disposed.
            _depth++;
        }

        public void Dispose()
        {
            // Guards the count so disposing one scope twice cannot end an outer scope early or
            // drive the depth below zero.
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            _depth--;
        }
    }
}
