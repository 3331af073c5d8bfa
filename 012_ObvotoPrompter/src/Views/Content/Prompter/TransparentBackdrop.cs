/*
 * A system backdrop that fills each connected target with a fully transparent composition color
 * brush. A single Compositor is created on first use and shared by every instance. Each connect
 * creates a new brush, and disconnect detaches and disposes it.
 */
using System.Threading;
using Microsoft.UI.Composition;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI.Composition;
using Compositor = Windows.UI.Composition.Compositor;
using CompositionBrush = Windows.UI.Composition.CompositionBrush;
using ColorHelper = Microsoft.UI.ColorHelper;
using ICompositionSupportsSystemBackdrop = Microsoft.UI.Composition.ICompositionSupportsSystemBackdrop;
using Colors = Microsoft.UI.Colors;

namespace Obvoto.Prompter.Views.Content.Prompter;

public sealed class TransparentBackdrop : SystemBackdrop
{
    private static readonly Lock _compositorLock = new();
    private static Compositor? _compositor;

    protected override void OnTargetConnected(
        ICompositionSupportsSystemBackdrop connectedTarget,
        XamlRoot xamlRoot
    )
    {
        Compositor compositor = GetCompositor();
        CompositionBrush brush = compositor.CreateColorBrush(Colors.Transparent);

        connectedTarget.SystemBackdrop = brush;
        base.OnTargetConnected(connectedTarget, xamlRoot);
    }

    protected override void OnTargetDisconnected(
        ICompositionSupportsSystemBackdrop disconnectedTarget
    )
    {
        // The brush is read, then cleared from the target before it is disposed, so the target
        // never holds a disposed brush. A target without a brush is covered by the
        // null-conditional call.
        CompositionBrush? brush = disconnectedTarget.SystemBackdrop;
        disconnectedTarget.SystemBackdrop = null;
        brush?.Dispose();

        base.OnTargetDisconnected(disconnectedTarget);
    }

    private static Compositor GetCompositor()
    {
        // Double-checked locking: once the compositor exists, the lock is skipped. The second
        // check inside the lock stops two racing threads from each creating a Compositor.
        if (_compositor is not null)
            return _compositor;

        lock (_compositorLock)
        {
            if (_compositor is not null)
                return _compositor;

            // Runs before the Compositor is built, because a Windows.UI.Composition Compositor
            // needs a dispatcher queue on the thread that creates it.
            OsDispatcherQueueHelper.EnsureForCurrentThread();
            _compositor = new Compositor();

            return _compositor;
        }
    }

    protected override void OnDefaultSystemBackdropConfigurationChanged(
        ICompositionSupportsSystemBackdrop target,
        XamlRoot xamlRoot
    )
    {
        // If the target or the XamlRoot is null, the base handling is skipped.
        if (target is null || xamlRoot == null)
            return;

        base.OnDefaultSystemBackdropConfigurationChanged(target, xamlRoot);
    }
}
