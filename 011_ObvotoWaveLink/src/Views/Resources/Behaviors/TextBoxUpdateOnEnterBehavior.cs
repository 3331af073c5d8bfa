using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.Xaml.Interactivity;
using Windows.System;

namespace Obvoto.WaveLink.Views.Resources.Behaviors;

/// <summary>
/// Behavior that updates the source only when the user hits enter instead of every time the text changes.
/// Takes two-way binding Xaml property "Text".
/// </summary>
public class TextBoxUpdateOnEnterBehavior : Behavior<TextBox>
{
    /// <summary>
    /// Holds the text from the moment focus arrived, so Escape can put it back.
    /// </summary>
    private string _originalText;

    protected override void OnAttached()
    {
        base.OnAttached();

        AssociatedObject.GotFocus += OnGotFocus;
        AssociatedObject.KeyDown += OnKeyDown;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.GotFocus -= OnGotFocus;
        AssociatedObject.KeyDown -= OnKeyDown;
        base.OnDetaching();
    }

    private void OnGotFocus(object sender, RoutedEventArgs e) => _originalText = AssociatedObject.Text;

    private void OnKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Enter)
        {
            // Moving focus away ends editing, which is what pushes the text to a binding that
            // updates on lost focus.
            MoveFocusAway();
            e.Handled = true; // Prevent the Enter key from triggering further actions.
        }
        else if (e.Key == VirtualKey.Escape)
        {
            // The text is restored before focus leaves, so the source receives the original value
            // and not the edit.
            AssociatedObject.Text = _originalText;
            MoveFocusAway();
            e.Handled = true; // Prevent the Escape key from triggering further actions.
        }
    }

    private void MoveFocusAway()
    {
        // Move focus away from the TextBox if possible.
        FocusManager.TryMoveFocus(FocusNavigationDirection.Next, new FindNextElementOptions
        {
            SearchRoot = AssociatedObject.XamlRoot?.Content
        });
    }
}
