using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
/// A section header above a row of settings: its <see cref="Text"/> in the body-strong text style.
/// </summary>
public sealed partial class ObvotoCodeDocumentHeader : ContentControl
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text), typeof(string), typeof(ObvotoCodeDocumentHeader), new PropertyMetadata(string.Empty, (d, e) => ((ObvotoCodeDocumentHeader)d)._textBlock.Text = (string)e.NewValue));

    private readonly TextBlock _textBlock = new();

    public ObvotoCodeDocumentHeader()
    {
        if (Application.Current.Resources.TryGetValue("BodyStrongTextBlockStyle", out var style))
        {
            _textBlock.Style = (Style)style;
        }
        Content = _textBlock;
    }

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
}
