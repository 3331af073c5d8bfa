/*
 * Turns a left-button press followed by enough pointer movement on an attached element into a drag
 * started with StartDragAsync. OnPressed records a candidate per pointer ID, holding the element
 * and start point. OnMoved starts the drag once movement passes the threshold, and the released,
 * canceled and capture-lost events drop the candidate. A press that begins on a NoDrag-tagged
 * element, a RangeBase or a Thumb below the attached element never becomes a candidate. One
 * instance can serve several elements, since candidates are keyed by pointer and matched against
 * the sender.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.Resources;

public sealed class PointerDragStarter
{
    public const string NoDragTag = "NoDrag";

    /// <summary>
    /// Checked per axis: a move of 4 px in X and 5 px in Y stays below it, while 6 px in either
    /// axis starts a drag.
    /// </summary>
    private const double ThresholdPixels = 6.0;
    private readonly Action<Exception> _onStartFailed;
    private readonly PointerEventHandler _pressed;
    private readonly PointerEventHandler _moved;
    private readonly PointerEventHandler _released;
    private readonly Dictionary<uint, (UIElement Element, Windows.Foundation.Point Start)> _candidates = [];

    public PointerDragStarter(Action<Exception> onStartFailed)
    {
        _onStartFailed = onStartFailed;
        // The delegates are created once, so Detach passes the same instances that Attach
        // registered and RemoveHandler can match them.
        _pressed = OnPressed;
        _moved = OnMoved;
        _released = OnReleased;
    }

    public void Attach(UIElement element)
    {
        // With handledEventsToo, presses on child controls that mark the event handled still reach
        // this handler.
        element.AddHandler(UIElement.PointerPressedEvent, _pressed, handledEventsToo: true);
        element.AddHandler(UIElement.PointerMovedEvent, _moved, handledEventsToo: true);
        element.AddHandler(UIElement.PointerReleasedEvent, _released, handledEventsToo: true);
        element.AddHandler(UIElement.PointerCanceledEvent, _released, handledEventsToo: true);
        element.AddHandler(UIElement.PointerCaptureLostEvent, _released, handledEventsToo: true);
    }

    public void Detach(UIElement element)
    {
        element.RemoveHandler(UIElement.PointerPressedEvent, _pressed);
        element.RemoveHandler(UIElement.PointerMovedEvent, _moved);
        element.RemoveHandler(UIElement.PointerReleasedEvent, _released);
        element.RemoveHandler(UIElement.PointerCanceledEvent, _released);
        element.RemoveHandler(UIElement.PointerCaptureLostEvent, _released);
    }

    private static bool StartsInNoDragArea(object originalSource, DependencyObject source)
    {
        // The walk goes from the hit element up to the attached element and stops there, so its
        // ancestors are never checked; a non-DependencyObject source yields false.
        for (DependencyObject? current = originalSource as DependencyObject; current != null && current != source; current = VisualTreeHelper.GetParent(current))
        {
            if (current is FrameworkElement { Tag: NoDragTag } || current is RangeBase || current is Thumb)
            {
                return true;
            }
        }

        return false;
    }

    private void OnPressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is not UIElement element)
        {
            return;
        }

        var pointerId = e.Pointer.PointerId;
        _candidates.Remove(pointerId); // a second Pressed for the same pointer must not leak an earlier candidate
        var point = e.GetCurrentPoint(element);
        // Right and middle button presses never create a candidate.
        if (!point.Properties.IsLeftButtonPressed || StartsInNoDragArea(e.OriginalSource, element))
        {
            return;
        }

        _candidates[pointerId] = (element, point.Position);
    }

    private async void OnMoved(object sender, PointerRoutedEventArgs e)
    {
        var pointerId = e.Pointer.PointerId;
        // Only the element that recorded the candidate may act on it, even if another attached
        // element routes the same pointer's events.
        if (!_candidates.TryGetValue(pointerId, out var candidate) || sender != candidate.Element)
        {
            return;
        }

        var element = candidate.Element;
        var point = e.GetCurrentPoint(element);
        // Dropping the candidate here covers a button that came up without a release event
        // reaching this handler.
        if (!point.Properties.IsLeftButtonPressed)
        {
            _candidates.Remove(pointerId);
            return;
        }

        if (Math.Abs(point.Position.X - candidate.Start.X) < ThresholdPixels &&
            Math.Abs(point.Position.Y - candidate.Start.Y) < ThresholdPixels)
        {
            return;
        }

        // The candidate is removed before awaiting, so later moves during the drag do not start a
        // second one.
        _candidates.Remove(pointerId);
        ReleasePointerCapturesInTree(element); // let the drag message loop own this pointer

        try
        {
            await element.StartDragAsync(point);
        }
        catch (Exception ex)
        {
            // In an async void handler nothing else can catch this, so the failure goes to the
            // constructor's callback.
            _onStartFailed(ex);
        }
    }

    private void OnReleased(object sender, PointerRoutedEventArgs e)
    {
        var pointerId = e.Pointer.PointerId;
        // The sender check keeps a release on another attached element from dropping this
        // candidate.
        if (_candidates.TryGetValue(pointerId, out var candidate) && sender == candidate.Element)
        {
            _candidates.Remove(pointerId);
        }
    }

    /// <summary>
    /// Walks the visual tree depth-first from the element, releasing captures held by every
    /// UIElement on the way.
    /// </summary>
    private static void ReleasePointerCapturesInTree(DependencyObject element)
    {
        if (element is UIElement uiElement)
        {
            uiElement.ReleasePointerCaptures();
        }

        var childCount = VisualTreeHelper.GetChildrenCount(element);
        for (var i = 0; i < childCount; i++)
        {
            ReleasePointerCapturesInTree(VisualTreeHelper.GetChild(element, i));
        }
    }
}
