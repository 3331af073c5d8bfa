/*
 * Shows a hand pointer while the pointer is over the attached element and an arrow once it leaves.
 * OnAttached hooks the enter and exit handlers and OnDetaching removes them. Both handlers call
 * SetCursor, which creates a system cursor of the chosen shape and writes it into the element
 * through the reflected property.
 */
using System.Reflection;

using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.WaveLink.Views.Resources.Behaviors;

public class HandCursorBehavior : Behavior<FrameworkElement>
{
    // UIElement doesn't have a public Cursor property, it's a protected property named "ProtectedCursor".
    private static readonly PropertyInfo ProtectedCursorProperty =
        typeof(UIElement).GetProperty("ProtectedCursor", BindingFlags.NonPublic | BindingFlags.Instance);

    protected override void OnAttached()
    {
        base.OnAttached();

        AssociatedObject.PointerEntered += OnPointerEntered;
        AssociatedObject.PointerExited += OnPointerExited;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.PointerEntered -= OnPointerEntered;
        AssociatedObject.PointerExited -= OnPointerExited;
        base.OnDetaching();
    }

    private void OnPointerEntered(object sender, PointerRoutedEventArgs e) => SetCursor(sender, InputSystemCursorShape.Hand);

    /// <summary>
    /// Leaving always sets Arrow rather than whatever cursor the element had before entering.
    /// </summary>
    private void OnPointerExited(object sender, PointerRoutedEventArgs e) => SetCursor(sender, InputSystemCursorShape.Arrow);

    private static void SetCursor(object sender, InputSystemCursorShape cursorShape)
    {
        // If the reflection lookup found no property, the field is null and the null-conditional
        // call does nothing, so the cursor stays as it was.
        if (sender is UIElement uiElement)
            ProtectedCursorProperty?.SetValue(uiElement, InputSystemCursor.Create(cursorShape));
    }
}
