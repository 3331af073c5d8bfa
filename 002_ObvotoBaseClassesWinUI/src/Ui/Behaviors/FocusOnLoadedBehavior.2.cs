/*
 * Focuses the attached FrameworkElement programmatically once its Loaded event fires, deferring
 * the Focus call through the element's DispatcherQueue. OnAttached subscribes the Loaded handler
 * and OnDetaching removes it.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.BaseClasses.WinUI.Ui.Behaviors;

/// <summary>
///     Moves focus programmatically to the associated element once it has loaded.
/// </summary>
public sealed class FocusOnLoadedBehavior : Behavior<FrameworkElement>
{
    /// <inheritdoc />
    protected override void OnAttached()
    {
        base.OnAttached();

        AssociatedObject.Loaded += OnAssociatedObjectLoaded;
    }

    /// <inheritdoc />
    protected override void OnDetaching()
    {
        AssociatedObject.Loaded -= OnAssociatedObjectLoaded;

        base.OnDetaching();
    }

    private void OnAssociatedObjectLoaded(object sender, RoutedEventArgs e)
    {
        // Queuing the call instead of focusing directly lets the current load pass finish first;
        // both boolean results are discarded.
        _ = AssociatedObject.DispatcherQueue.TryEnqueue(new DispatcherQueueHandler(() => { _ = AssociatedObject.Focus(FocusState.Programmatic); }));
    }
}
