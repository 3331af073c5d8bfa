namespace Obvoto.Studio.Common.Ui;

using CommunityToolkit.WinUI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;

/// <summary>
///     Text box that submits an edited value, e.g. current inline value.
///     Current value stays on display until user submits new value by pressing Enter key;
///     Escape key reverts back to current value.
/// </summary>
public sealed partial class InlineValueEditor : UserControl
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(InlineValueEditor),
        new PropertyMetadata(string.Empty, OnTextChanged));

    /// <summary>
    ///     Wheel delta that corresponds to a single notch
    /// </summary>
    private const int WheelDeltaPerNotch = 120;

    private readonly PointerEventHandler _pointerWheelChangedHandler;

    /// <summary>
    /// True while the box has focus; external Text updates are then held back so they don't
    /// overwrite typing.
    /// </summary>
    private bool _isEditing;

    /// <summary>
    ///     Wheel delta accumulated but not yet turned into whole steps.
    /// </summary>
    private int _pendingWheelDelta;

    public InlineValueEditor()
    {
        InitializeComponent();

        // Handled events don't surface to parents, yet the wheel has to keep scrolling the parent ScrollViewer once the value range is reached
        _pointerWheelChangedHandler = new PointerEventHandler(OnEditBoxPointerWheelChanged);
        // Registering with handledEventsToo lets this handler see wheel events the TextBox already
        // marked handled.
        EditBox.AddHandler(PointerWheelChangedEvent, _pointerWheelChangedHandler, true);

        // AutomationIdProperty and NameProperty of UserControl don't propagate to inner editbox, so we have to propagate them manually to ensure attaching them to this UserControl will target inner textbox
        RegisterPropertyChangedCallback(AutomationProperties.AutomationIdProperty, (_, _) => AutomationProperties.SetAutomationId(EditBox, AutomationProperties.GetAutomationId(this)));
        RegisterPropertyChangedCallback(AutomationProperties.NameProperty, (_, _) => AutomationProperties.SetName(EditBox, AutomationProperties.GetName(this)));
    }

    /// <summary>
    ///     Raised when the user submits an edited text
    /// </summary>
    public event EventHandler<string>? ValueSubmitted;

    /// <summary>
    ///     Raised when wheel events step the value being edited; the delta
    ///     is normalized to whole notches with the remainder carried into later events
    /// </summary>
    public event EventHandler<int>? ValueStepped;

    /// <summary>
    ///     Gets or sets current value being edited
    /// </summary>
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>
    ///     Handles current value changing while user is not editing, so text box displays updated value;
    ///     Current value is ignored while editing.
    /// </summary>
    /// <param name="d">Current instance</param>
    /// <param name="e">DependencyPropertyChangedEventArgs parameter</param>
    private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        InlineValueEditor editor = (InlineValueEditor)d;
        if (!editor._isEditing)
        {
            // A null value is shown as an empty box.
            editor.EditBox.Text = e.NewValue as string ?? string.Empty;
        }
    }

    /// <summary>
    ///     Handles text box loading by showing the current value and hiding the delete button, which otherwise needlessly extends the box
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">RoutedEventArgs parameter</param>
    private void OnEditBoxLoaded(object sender, RoutedEventArgs e)
    {
        EditBox.Text = Text;

        // The default style reserves space for an X glyph delete button, squeezing the text
        if (EditBox.FindDescendant("DeleteButton", StringComparison.Ordinal) is FrameworkElement deleteButton)
        {
            // A zero max width removes the reserved space without changing the template.
            deleteButton.MaxWidth = 0;
        }
    }

    /// <summary>
    ///     Handles text box receiving focus by selecting its whole content, so value can be retyped.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">RoutedEventArgs parameter</param>
    private void OnEditBoxGotFocus(object sender, RoutedEventArgs e)
    {
        _isEditing = true;
        // Selection is deferred because the TextBox adjusts the caret after focus, which would
        // otherwise undo SelectAll.
        _ = DispatcherQueue.TryEnqueue(() => EditBox.SelectAll());
    }

    /// <summary>
    ///     Handles text box losing focus by submitting any pending edit.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">RoutedEventArgs parameter</param>
    private void OnEditBoxLostFocus(object sender, RoutedEventArgs e)
    {
        // Submit runs before clearing the flag, so a Text change raised during submission is still
        // ignored until it is reset, and Submit shows Text itself.
        Submit();
        _isEditing = false;
    }

    /// <summary>
    ///     Handles shortcut keys event raised while text box has focus.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">KeyRoutedEventArgs parameter</param>
    private void OnEditBoxKeyDown(object sender, KeyRoutedEventArgs e)
    {
        switch (e.Key)
        {
            case VirtualKey.Enter:
                Submit();
                EditBox.SelectAll();
                e.Handled = true;
                break;

            case VirtualKey.Escape:
                // Escape discards the typed text without raising ValueSubmitted.
                EditBox.Text = Text;
                EditBox.SelectAll();
                e.Handled = true;
                break;
        }
    }

    /// <summary>
    ///     Handles wheel events raised over the text box.
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">PointerRoutedEventArgs parameter</param>
    private void OnEditBoxPointerWheelChanged(object sender, PointerRoutedEventArgs e)
    {
        PointerPointProperties wheel = e.GetCurrentPoint(EditBox).Properties;
        // Returning without setting Handled lets the parent scroll when there is no listener, the
        // box is disabled or the wheel is horizontal.
        if (ValueStepped is null || !EditBox.IsEnabled || wheel.IsHorizontalMouseWheel)
        {
            return;
        }
        e.Handled = true;

        // Wheel deltas rarely arrive in multiples of a notch (which is 120), so the remainder is carried into later events to keep the value in sync with the wheel travel
        _pendingWheelDelta += wheel.MouseWheelDelta;
        // Integer division truncates toward zero: a pending 250 gives 2 steps with 10 carried, and
        // -130 gives -1 with -10 carried.
        int steps = _pendingWheelDelta / WheelDeltaPerNotch;
        if (steps == 0)
        {
            return;
        }

        // Only the consumed whole notches are removed, keeping the sign-correct remainder.
        _pendingWheelDelta -= steps * WheelDeltaPerNotch;
        ValueStepped.Invoke(this, steps);

        // Show the current value, as the stepped value arrives through Text
        EditBox.Text = Text;
        if (_isEditing)
        {
            EditBox.SelectAll();
        }
    }

    /// <summary>
    ///     Submits the edited text if it differs from the current value
    /// </summary>
    private void Submit()
    {
        string value = EditBox.Text;
        // An unchanged text raises nothing, so focus loss without editing does not resubmit the
        // same value.
        if (value != Text)
        {
            ValueSubmitted?.Invoke(this, value);
        }

        EditBox.Text = Text; // Delivered value can differ from the typed one (e.g. clamping), so the current value is shown again
    }
}
