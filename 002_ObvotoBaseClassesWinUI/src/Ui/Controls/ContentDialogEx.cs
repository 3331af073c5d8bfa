/*
 * Extends the content dialog with header options and a set of fixed sizes. IsFullScreen,
 * RequestedWidth, RequestedHeight and RequestedMinHeight each call ApplySize when they change.
 * ApplySize also runs on each Opened, so sizes set before the dialog had a XamlRoot still take
 * effect when it shows. ApplySize writes width and height limits into the dialog's own Resources.
 * The header close command checks IsCloseButtonEnabled, then runs the dialog's CloseButtonCommand
 * if that command allows it, and hides the dialog either way.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Resources;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
/// The applications' content dialog: a header icon and close button, and a size picked from
/// <see cref="ContentDialogExSize"/> (or the whole window with <see cref="IsFullScreen"/>).
/// </summary>
public partial class ContentDialogEx : ContentDialog
{
    public static readonly DependencyProperty HeaderIconProperty = DependencyProperty.Register(
        nameof(HeaderIcon), typeof(IconType), typeof(ContentDialogEx), new PropertyMetadata(default(IconType)));

    /// <summary>
    /// The header close button is collapsed unless this is set.
    /// </summary>
    public static readonly DependencyProperty HeaderCloseButtonVisibilityProperty = DependencyProperty.Register(
        nameof(HeaderCloseButtonVisibility), typeof(Visibility), typeof(ContentDialogEx), new PropertyMetadata(Visibility.Collapsed));

    /// <summary>
    /// Read by the close command's CanExecute; it defaults to true.
    /// </summary>
    public static readonly DependencyProperty IsCloseButtonEnabledProperty = DependencyProperty.Register(
        nameof(IsCloseButtonEnabled), typeof(bool), typeof(ContentDialogEx), new PropertyMetadata(true));

    /// <summary>
    /// IsFullScreen and the three requested sizes below share OnSizeChanged, so changing any of
    /// them re-applies every size.
    /// </summary>
    public static readonly DependencyProperty IsFullScreenProperty = DependencyProperty.Register(
        nameof(IsFullScreen), typeof(bool), typeof(ContentDialogEx), new PropertyMetadata(false, OnSizeChanged));

    public static readonly DependencyProperty RequestedWidthProperty = DependencyProperty.Register(
        nameof(RequestedWidth), typeof(ContentDialogExSize), typeof(ContentDialogEx), new PropertyMetadata(ContentDialogExSize.Auto, OnSizeChanged));

    public static readonly DependencyProperty RequestedHeightProperty = DependencyProperty.Register(
        nameof(RequestedHeight), typeof(ContentDialogExSize), typeof(ContentDialogEx), new PropertyMetadata(ContentDialogExSize.Auto, OnSizeChanged));

    public static readonly DependencyProperty RequestedMinHeightProperty = DependencyProperty.Register(
        nameof(RequestedMinHeight), typeof(ContentDialogExSize), typeof(ContentDialogEx), new PropertyMetadata(ContentDialogExSize.Auto, OnSizeChanged));

    /// <summary>
    /// Unlike the other sizes, this one has no change callback, and ApplySize never reads it.
    /// </summary>
    public static readonly DependencyProperty RequestedWindowHeightProperty = DependencyProperty.Register(
        nameof(RequestedWindowHeight), typeof(ContentDialogExSize), typeof(ContentDialogEx), new PropertyMetadata(ContentDialogExSize.Auto));

    public ContentDialogEx()
    {
        // CanExecute reads IsCloseButtonEnabled each time it is asked.
        InternalInvokeCloseButtonCommand = new RelayCommand(InvokeCloseButton, () => IsCloseButtonEnabled);
        // Re-applies sizes when the dialog opens, because full screen needs the XamlRoot's size,
        // which may be missing when the properties are set.
        Opened += (_, _) => ApplySize();
    }

    public IconType HeaderIcon { get => (IconType)GetValue(HeaderIconProperty); set => SetValue(HeaderIconProperty, value); }

    public Visibility HeaderCloseButtonVisibility { get => (Visibility)GetValue(HeaderCloseButtonVisibilityProperty); set => SetValue(HeaderCloseButtonVisibilityProperty, value); }

    public bool IsCloseButtonEnabled { get => (bool)GetValue(IsCloseButtonEnabledProperty); set => SetValue(IsCloseButtonEnabledProperty, value); }

    public bool IsFullScreen { get => (bool)GetValue(IsFullScreenProperty); set => SetValue(IsFullScreenProperty, value); }

    public ContentDialogExSize RequestedWidth { get => (ContentDialogExSize)GetValue(RequestedWidthProperty); set => SetValue(RequestedWidthProperty, value); }

    public ContentDialogExSize RequestedHeight { get => (ContentDialogExSize)GetValue(RequestedHeightProperty); set => SetValue(RequestedHeightProperty, value); }

    public ContentDialogExSize RequestedMinHeight { get => (ContentDialogExSize)GetValue(RequestedMinHeightProperty); set => SetValue(RequestedMinHeightProperty, value); }

    /// <summary>The height of the window that hosts the dialog when it is shown in a window of its own.</summary>
    public ContentDialogExSize RequestedWindowHeight { get => (ContentDialogExSize)GetValue(RequestedWindowHeightProperty); set => SetValue(RequestedWindowHeightProperty, value); }

    /// <summary>Bound to the header's close button: runs the close button's command, then closes the dialog.</summary>
    public ICommand InternalInvokeCloseButtonCommand { get; }

    /// <summary>Width of a size, in device-independent pixels; null for <see cref="ContentDialogExSize.Auto"/>.</summary>
    public static double? GetWidth(ContentDialogExSize size) => size switch
    {
        ContentDialogExSize.S => 400,
        ContentDialogExSize.M => 548,
        ContentDialogExSize.L => 720,
        ContentDialogExSize.XL => 960,
        _ => null,
    };

    /// <summary>Height of a size, in device-independent pixels; null for <see cref="ContentDialogExSize.Auto"/>.</summary>
    public static double? GetHeight(ContentDialogExSize size) => size switch
    {
        ContentDialogExSize.S => 240,
        ContentDialogExSize.M => 400,
        ContentDialogExSize.L => 560,
        ContentDialogExSize.XL => 720,
        _ => null,
    };

    /// <summary>
    /// The cast holds because this callback is only registered on properties owned by
    /// ContentDialogEx.
    /// </summary>
    private static void OnSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ContentDialogEx)d).ApplySize();

    private void InvokeCloseButton()
    {
        // The command runs only if it exists and accepts the parameter. Hide runs in every case,
        // so the dialog closes even with no command or a refused one.
        if (CloseButtonCommand?.CanExecute(CloseButtonCommandParameter) == true)
        {
            CloseButtonCommand.Execute(CloseButtonCommandParameter);
        }
        Hide();
    }

    // ContentDialog takes its size limits from these theme resources.
    private void ApplySize()
    {
        // Full screen pins the minimum and the maximum to the root's size and skips the requested
        // sizes. For example, a 1280x720 root gives a dialog of exactly 1280x720. Without a
        // XamlRoot, the code falls through to the requested sizes.
        if (IsFullScreen && XamlRoot is { } root)
        {
            SetSize("ContentDialogMaxWidth", root.Size.Width);
            SetSize("ContentDialogMinWidth", root.Size.Width);
            SetSize("ContentDialogMaxHeight", root.Size.Height);
            SetSize("ContentDialogMinHeight", root.Size.Height);
            return;
        }
        // Auto maps to null and leaves the width resources untouched, including any value an
        // earlier call wrote.
        if (GetWidth(RequestedWidth) is { } width)
        {
            SetSize("ContentDialogMaxWidth", width);
            SetSize("ContentDialogMinWidth", width);
        }
        // A fixed height wins over RequestedMinHeight. For example, height M with min height L
        // gives both limits 400.
        if (GetHeight(RequestedHeight) is { } height)
        {
            SetSize("ContentDialogMaxHeight", height);
            SetSize("ContentDialogMinHeight", height);
        }
        else if (GetHeight(RequestedMinHeight) is { } minHeight)
        {
            // Only the minimum is set, so the dialog can still grow. For example, min height S
            // gives at least 240.
            SetSize("ContentDialogMinHeight", minHeight);
        }
    }

    /// <summary>
    /// The value goes into this dialog's own Resources, so other dialogs keep their limits.
    /// </summary>
    private void SetSize(string resourceKey, double value) => Resources[resourceKey] = value;
}
