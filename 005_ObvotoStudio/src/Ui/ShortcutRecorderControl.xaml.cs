/*
 * Records a keyboard shortcut by watching key presses while a capture mode is on. Dependency
 * properties hold the binding, the text to show, the capture flag and the warning and error flags,
 * and their change callbacks refresh the matching visuals. Capture starts from the toggle or by
 * setting IsCapturing. It ends on Escape, loss of focus, unchecking, or a recorded combination.
 * While capturing, preview key-down builds a ShortcutBinding from the pressed key and the modifier
 * state read from the current thread's keyboard.
 */
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;

namespace Obvoto.Studio.Ui;

/// <summary>
/// Key-capture UI for global keyboard shortcuts: toggle-to-capture,
/// press a key combo (or a lone F1-F24), clear the binding,
/// with warning and error states.
/// </summary>
internal sealed partial class ShortcutRecorderControl : UserControl
{
    /// <summary>
    /// Refreshes the display because the Clear button's visibility depends on whether a binding
    /// exists.
    /// </summary>
    public static readonly DependencyProperty ShortcutProperty =
        DependencyProperty.Register(nameof(Shortcut), typeof(ShortcutBinding), typeof(ShortcutRecorderControl),
            new PropertyMetadata(null, (d, _) => ((ShortcutRecorderControl)d).UpdateDisplay()));

    /// <summary>
    /// Nothing in this control writes ShortcutText, so the host must update it to describe a newly
    /// captured Shortcut.
    /// </summary>
    public static readonly DependencyProperty ShortcutTextProperty =
        DependencyProperty.Register(nameof(ShortcutText), typeof(string), typeof(ShortcutRecorderControl),
            new PropertyMetadata(string.Empty, (d, _) => ((ShortcutRecorderControl)d).UpdateDisplay()));

    /// <summary>
    /// The callback pushes the value into the toggle, whose Checked or Unchecked handlers write the
    /// same value back.
    /// </summary>
    public static readonly DependencyProperty IsCapturingProperty =
        DependencyProperty.Register(nameof(IsCapturing), typeof(bool), typeof(ShortcutRecorderControl),
            new PropertyMetadata(false, (d, _) => ((ShortcutRecorderControl)d).OnIsCapturingChanged()));

    public static readonly DependencyProperty IsWarningVisibleProperty =
        DependencyProperty.Register(nameof(IsWarningVisible), typeof(bool), typeof(ShortcutRecorderControl),
            new PropertyMetadata(false, (d, _) => ((ShortcutRecorderControl)d).UpdateWarning()));

    public static readonly DependencyProperty IsErrorVisibleProperty =
        DependencyProperty.Register(nameof(IsErrorVisible), typeof(bool), typeof(ShortcutRecorderControl),
            new PropertyMetadata(false, (d, _) => ((ShortcutRecorderControl)d).UpdateError()));

    public ShortcutRecorderControl()
    {
        // Change callbacks fire only on a change, and the defaults never change, so the initial
        // visual state is set here explicitly.
        InitializeComponent();
        UpdateDisplay();
        UpdateWarning();
        UpdateError();
    }

    public ShortcutBinding? Shortcut
    {
        get => (ShortcutBinding?)GetValue(ShortcutProperty);
        set => SetValue(ShortcutProperty, value);
    }

    public string ShortcutText
    {
        get => (string)GetValue(ShortcutTextProperty);
        set => SetValue(ShortcutTextProperty, value);
    }

    public bool IsCapturing
    {
        get => (bool)GetValue(IsCapturingProperty);
        set => SetValue(IsCapturingProperty, value);
    }

    public bool IsWarningVisible
    {
        get => (bool)GetValue(IsWarningVisibleProperty);
        set => SetValue(IsWarningVisibleProperty, value);
    }

    public bool IsErrorVisible
    {
        get => (bool)GetValue(IsErrorVisibleProperty);
        set => SetValue(IsErrorVisibleProperty, value);
    }

    private void OnIsCapturingChanged()
    {
        CaptureToggle.IsChecked = IsCapturing;
        if (IsCapturing)
        {
            // Focusing the toggle lets key events reach this control and lets a later focus loss
            // cancel capture.
            CaptureToggle.Focus(FocusState.Programmatic);
        }

        UpdateDisplay();
    }

    private void OnCaptureToggleChecked(object sender, RoutedEventArgs e)
    {
        IsCapturing = true;
    }

    private void OnCaptureToggleUnchecked(object sender, RoutedEventArgs e)
    {
        IsCapturing = false;
    }

    private void OnCaptureToggleLostFocus(object sender, RoutedEventArgs e)
    {
        // Clicking or tabbing elsewhere abandons capture without changing the binding.
        if (IsCapturing)
        {
            IsCapturing = false;
        }
    }

    private void OnClearClick(object sender, RoutedEventArgs e)
    {
        // Setting null triggers UpdateDisplay, which then collapses the Clear button.
        Shortcut = null;
    }

    private void OnPreviewKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (!IsCapturing)
        {
            return;
        }

        // Every key is swallowed while capturing, even ignored ones, so it cannot also trigger
        // other handlers.
        e.Handled = true;

        if (e.Key == VirtualKey.Escape)
        {
            IsCapturing = false;
            return;
        }

        // A lone modifier press keeps capture open and waits for the real key while modifiers are
        // held.
        if (IsModifierKey(e.Key) || e.Key == VirtualKey.None)
        {
            return;
        }

        // Combinations that use a Windows key are rejected silently, and capture stays on.
        if (IsKeyDown(VirtualKey.LeftWindows) || IsKeyDown(VirtualKey.RightWindows))
        {
            return;
        }

        var ctrl = IsKeyDown(VirtualKey.Control);
        var shift = IsKeyDown(VirtualKey.Shift);
        var alt = IsKeyDown(VirtualKey.Menu);
        // F1 through F24 form one contiguous range, so a single range test covers them all.
        var functionKey = e.Key is >= VirtualKey.F1 and <= VirtualKey.F24;

        // For example, plain A is ignored and capture continues, Ctrl+A is recorded, and F5 alone
        // is recorded.
        if (!ctrl && !shift && !alt && !functionKey)
        {
            return;
        }

        // ActionId is left empty because this control does not know which action the binding
        // belongs to.
        Shortcut = new ShortcutBinding
        {
            ActionId = string.Empty,
            Key = e.Key,
            Ctrl = ctrl,
            Shift = shift,
            Alt = alt,
            Enabled = true
        };
        IsCapturing = false;
    }

    private static bool IsModifierKey(VirtualKey key)
    {
        return key is VirtualKey.Control or VirtualKey.Shift or VirtualKey.Menu or
               VirtualKey.LeftControl or VirtualKey.RightControl or
               VirtualKey.LeftShift or VirtualKey.RightShift or
               VirtualKey.LeftMenu or VirtualKey.RightMenu or
               VirtualKey.LeftWindows or VirtualKey.RightWindows;
    }

    private static bool IsKeyDown(VirtualKey key)
    {
        // Reads the live key state rather than event data, so modifiers pressed before the key
        // still count.
        return InputKeyboardSource.GetKeyStateForCurrentThread(key).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
    }

    private void UpdateDisplay()
    {
        // The capture prompt takes priority, then the supplied text, then the idle prompt when the
        // text is null or empty.
        DisplayText.Text = IsCapturing
            ? LocalizedString.Get("Shortcuts_Recorder_Capturing")
            : string.IsNullOrEmpty(ShortcutText)
                ? LocalizedString.Get("Shortcuts_Recorder_Idle")
                : ShortcutText;

        ClearButton.Visibility = Shortcut is not null && !IsCapturing
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private void UpdateWarning()
    {
        WarningIcon.Visibility = IsWarningVisible ? Visibility.Visible : Visibility.Collapsed;
    }

    private void UpdateError()
    {
        ErrorBorder.Visibility = IsErrorVisible ? Visibility.Visible : Visibility.Collapsed;
    }
}
