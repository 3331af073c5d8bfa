/*
 * Gives the host element keyboard focus once it has loaded, by subscribing to its Loaded event
 * while the behavior is attached.
 */
#nullable enable
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.BaseClasses.WinUI.Ui.Behaviors;

public sealed partial class FocusOnLoadedBehavior : Behavior<FrameworkElement>
{
    protected override void OnAttached()
    {
        base.OnAttached();

        AssociatedObject.Loaded += OnAssociatedObjectLoaded;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.Loaded -= OnAssociatedObjectLoaded;

        base.OnDetaching();
    }

    private void OnAssociatedObjectLoaded(object sender, RoutedEventArgs e)
    {
        // Focus is queued on the element's dispatcher so it runs after the Loaded handlers return;
        // the TryEnqueue result is ignored.
        AssociatedObject.DispatcherQueue.TryEnqueue(() => AssociatedObject.Focus(FocusState.Programmatic));
    }
}
