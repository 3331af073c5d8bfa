/*
 * Switches the associated element's Opacity between 0 and 1 from the pointer and keyboard-focus
 * state of a host element. The host is the Host property or, when that is unset, the nearest
 * SelectorItem ancestor. Host subscriptions follow the element's lifetime: they are made on load,
 * or when Host changes while loaded, and undone on unload or detach. Two flags, hover and keyboard
 * focus, hold the shared state, and either one being true shows the element.
 */
using Obvoto.BaseClasses.WinUI.Extensions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.BaseClasses.WinUI.Ui.Behaviors;

/// <summary>
/// Shows a <see cref="FrameworkElement"/> only while the pointer is over the related host element or that
/// element has keyboard focus.
/// </summary>
public sealed class RevealOnHoverOrFocusBehavior : Behavior<FrameworkElement>
{
    public static readonly DependencyProperty HostProperty =
        DependencyProperty.Register(nameof(Host), typeof(UIElement), typeof(RevealOnHoverOrFocusBehavior),
            new PropertyMetadata(null, OnHostChanged));

    /// <summary>
    /// The element whose pointer and focus activity drive the element's opacity; defaults to the nearest
    /// containing <see cref="SelectorItem"/> when unset.
    /// </summary>
    public UIElement? Host { get => (UIElement?)GetValue(HostProperty); set => SetValue(HostProperty, value); }

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.Loaded += OnAssociatedObjectLoaded;
        AssociatedObject.Unloaded += OnAssociatedObjectUnloaded;
        // Loaded will not fire again for an element that is already loaded, so attaching happens
        // immediately.
        if (AssociatedObject.IsLoaded)
        {
            AttachToHost();
        }
    }

    protected override void OnDetaching()
    {
        AssociatedObject.Loaded -= OnAssociatedObjectLoaded;
        AssociatedObject.Unloaded -= OnAssociatedObjectUnloaded;
        DetachFromHost();
        // Restores full visibility so removing the behavior cannot leave the element hidden.
        AssociatedObject.Opacity = 1;
        base.OnDetaching();
    }

    private static void OnHostChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // A Host set before loading is picked up later by the Loaded handler.
        if (d is RevealOnHoverOrFocusBehavior behavior && behavior.AssociatedObject is { IsLoaded: true })
        {
            behavior.AttachToHost();
        }
    }

    private void OnAssociatedObjectLoaded(object sender, RoutedEventArgs e) => AttachToHost();

    private void OnAssociatedObjectUnloaded(object sender, RoutedEventArgs e) => DetachFromHost();

    private void AttachToHost()
    {
        // Detaching first prevents double subscription when re-attaching and resets both flags.
        DetachFromHost();
        _attachedHost = Host ?? FindContainingItem(AssociatedObject);
        // With no host found, the element simply stays visible.
        if (_attachedHost is null)
        {
            AssociatedObject.Opacity = 1;
            return;
        }

        _attachedHost.PointerEntered += OnHostPointerEntered;
        // Exit, cancel and capture loss all go to one handler, which rechecks the pointer rather
        // than assuming it left.
        _attachedHost.PointerExited += OnHostPointerLeft;
        _attachedHost.PointerCanceled += OnHostPointerLeft;
        _attachedHost.PointerCaptureLost += OnHostPointerLeft;
        _attachedHost.GotFocus += OnHostGotFocus;
        _attachedHost.LostFocus += OnHostLostFocus;
        UpdateOpacity();
    }

    private void DetachFromHost()
    {
        if (_attachedHost is null)
        {
            return;
        }

        _attachedHost.PointerEntered -= OnHostPointerEntered;
        _attachedHost.PointerExited -= OnHostPointerLeft;
        _attachedHost.PointerCanceled -= OnHostPointerLeft;
        _attachedHost.PointerCaptureLost -= OnHostPointerLeft;
        _attachedHost.GotFocus -= OnHostGotFocus;
        _attachedHost.LostFocus -= OnHostLostFocus;
        _attachedHost = null;
        _isHovered = false;
        _hasKeyboardFocus = false;
    }

    private void OnHostPointerEntered(object sender, PointerRoutedEventArgs e)
    {
        _isHovered = true;
        UpdateOpacity();
    }

    private void OnHostPointerLeft(object sender, PointerRoutedEventArgs e)
    {
        if (_attachedHost is null)
        {
            return;
        }

        // Hover stays true only if the pointer is in range and strictly inside the host's bounds.
        // For a 200 by 40 host, (50, 10) keeps it shown, while (200, 10) fails X < 200 and hides
        // it.
        var position = e.GetCurrentPoint(_attachedHost).Position;
        var size = _attachedHost.ActualSize;
        _isHovered = e.Pointer.IsInRange && position.X >= 0 && position.Y >= 0 && position.X < size.X && position.Y < size.Y;
        UpdateOpacity();
    }

    private void OnHostGotFocus(object sender, RoutedEventArgs e)
    {
        // Focus counts only if HasKeyboardFocus holds for the original source, which may be a
        // descendant of the host.
        _hasKeyboardFocus = e.OriginalSource is UIElement focused && focused.HasKeyboardFocus();
        UpdateOpacity();
    }

    private void OnHostLostFocus(object sender, RoutedEventArgs e)
    {
        // When focus moves between two descendants, LostFocus and then GotFocus run, so the flag
        // ends on the new element's state.
        _hasKeyboardFocus = false;
        UpdateOpacity();
    }

    private void UpdateOpacity() => AssociatedObject.Opacity = _isHovered || _hasKeyboardFocus ? 1 : 0;

    private static SelectorItem? FindContainingItem(DependencyObject element)
    {
        // The search starts at the parent, so the element itself is never taken as its own host.
        for (var current = VisualTreeHelper.GetParent(element); current is not null; current = VisualTreeHelper.GetParent(current))
        {
            if (current is SelectorItem item)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// The host currently subscribed to, or null when detached; DetachFromHost relies on it to
    /// unsubscribe.
    /// </summary>
    private UIElement? _attachedHost;
    private bool _isHovered;
    private bool _hasKeyboardFocus;
}
