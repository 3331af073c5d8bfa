/*
 * Copies a text to the system clipboard on click. The text comes from a dependency property, so it
 * can be bound.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>A button that puts <see cref="TextToCopy"/> on the clipboard.</summary>
public partial class CopyButton : Button
{
    public static readonly DependencyProperty TextToCopyProperty = DependencyProperty.Register(
        nameof(TextToCopy), typeof(string), typeof(CopyButton), new PropertyMetadata(null));

    public CopyButton()
    {
        Click += OnClick;
    }

    public string? TextToCopy
    {
        get => (string?)GetValue(TextToCopyProperty);
        set => SetValue(TextToCopyProperty, value);
    }

    private void OnClick(object sender, RoutedEventArgs e)
    {
        // A null or empty text leaves whatever the clipboard already holds.
        if (string.IsNullOrEmpty(TextToCopy))
        {
            return;
        }
        // Each click builds a new data package holding only the text, which replaces the
        // clipboard's current content.
        var package = new DataPackage();
        package.SetText(TextToCopy);
        Clipboard.SetContent(package);
    }
}
