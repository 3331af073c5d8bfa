/*
 * Partial class for a WinUI shortcut-entry control, holding its bindable state and helpers that
 * turn assignment errors into displayable text. Six dependency properties carry the bound
 * shortcut, its text, capture and availability flags, warning visibility and error text, and each
 * CLR property only forwards to GetValue and SetValue. Static helpers chain together:
 * FormatAssignmentError maps an error to localized text, and HasError and ErrorVisibility read
 * that text to decide whether an error is shown.
 */
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.UI.Xaml;

#pragma warning disable IDE0130 // Namespace does not match folder structure

namespace Obvoto.Studio.Ui;

internal sealed partial class ShortcutKeyField
{
    public static readonly DependencyProperty ShortcutProperty =
        DependencyProperty.Register(
            nameof(Shortcut),
            typeof(ShortcutBinding),
            typeof(ShortcutKeyField),
            new PropertyMetadata(null));

    /// <summary>
    /// Text defaults start as empty strings, so reading ShortcutText or ErrorText before any value
    /// is set gives "" rather than null.
    /// </summary>
    public static readonly DependencyProperty ShortcutTextProperty =
        DependencyProperty.Register(
            nameof(ShortcutText),
            typeof(string),
            typeof(ShortcutKeyField),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty IsCapturingProperty =
        DependencyProperty.Register(
            nameof(IsCapturing),
            typeof(bool),
            typeof(ShortcutKeyField),
            new PropertyMetadata(false));

    /// <summary>
    /// Defaults to true, unlike the other flags, so an unbound field treats its target as
    /// available.
    /// </summary>
    public static readonly DependencyProperty IsTargetAvailableProperty =
        DependencyProperty.Register(
            nameof(IsTargetAvailable),
            typeof(bool),
            typeof(ShortcutKeyField),
            new PropertyMetadata(true));

    public static readonly DependencyProperty IsWarningVisibleProperty =
        DependencyProperty.Register(
            nameof(IsWarningVisible),
            typeof(bool),
            typeof(ShortcutKeyField),
            new PropertyMetadata(false));

    public static readonly DependencyProperty ErrorTextProperty =
        DependencyProperty.Register(
            nameof(ErrorText),
            typeof(string),
            typeof(ShortcutKeyField),
            new PropertyMetadata(string.Empty));

    public ShortcutKeyField()
    {
        InitializeComponent();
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

    public bool IsTargetAvailable
    {
        get => (bool)GetValue(IsTargetAvailableProperty);
        set => SetValue(IsTargetAvailableProperty, value);
    }

    public bool IsWarningVisible
    {
        get => (bool)GetValue(IsWarningVisibleProperty);
        set => SetValue(IsWarningVisibleProperty, value);
    }

    public string ErrorText
    {
        get => (string)GetValue(ErrorTextProperty);
        set => SetValue(ErrorTextProperty, value);
    }

    /// <summary>
    /// A null error yields "", so the helpers below report no error. Conflict fills two format
    /// arguments with the device and action names, passing "" for a missing one. Any Kind not
    /// matched by an earlier arm gets the generic unknown-conflict text.
    /// </summary>
    internal static string FormatAssignmentError(ShortcutAssignmentError? error) =>
        error switch
        {
            null => string.Empty,
            { Kind: ShortcutAssignmentErrorKind.Duplicate } => LocalizedString.Get("Shortcuts_Error_Duplicate"),
            { Kind: ShortcutAssignmentErrorKind.ReservedByOs } => LocalizedString.Get("Shortcuts_Error_Reserved"),
            { Kind: ShortcutAssignmentErrorKind.Conflict } => LocalizedString.GetFormatted(
                "Shortcuts_Error_Conflict",
                error.ConflictingDeviceName ?? string.Empty,
                error.ConflictingActionName ?? string.Empty),
            { Kind: ShortcutAssignmentErrorKind.RegistrationFailed } => LocalizedString.Get("Shortcuts_Error_RegistrationFailed"),
            _ => LocalizedString.Get("Shortcuts_Error_ConflictUnknown"),
        };

    /// <summary>
    /// Null and "" both count as no error.
    /// </summary>
    internal static bool HasError(string? errorText) => !string.IsNullOrEmpty(errorText);

    /// <summary>
    /// For example, FormatAssignmentError(null) gives "", which makes HasError false and this
    /// return Collapsed. Any non-empty text gives Visible.
    /// </summary>
    internal static Visibility ErrorVisibility(string? errorText) =>
        HasError(errorText) ? Visibility.Visible : Visibility.Collapsed;
}
