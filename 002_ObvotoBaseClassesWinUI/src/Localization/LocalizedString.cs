using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Localization;

/// <summary>
/// The application's translations for code and XAML: <see cref="Get"/>, <see cref="GetFormatted"/>, and the
/// <c>Key</c> attached property, which sets an element's text or content to the translation of its key.
/// </summary>
public static class LocalizedString
{
    public static readonly DependencyProperty KeyProperty = DependencyProperty.RegisterAttached(
        "Key", typeof(string), typeof(LocalizedString), new PropertyMetadata(null, OnKeyChanged));

    private static ILocalizationManager? _manager;

    /// <summary>The translations in use; the application's <see cref="LocalizationManager"/> unless set.</summary>
    public static ILocalizationManager Manager
    {
        get => _manager ??= new LocalizationManager();
        set => _manager = value;
    }

    public static string Get(string key) => Manager.Get(key);

    public static string GetFormatted(string key, params object[] args) => Manager.GetFormatted(key, args);

    public static string GetKey(DependencyObject element) => (string)element.GetValue(KeyProperty);

    public static void SetKey(DependencyObject element, string value) => element.SetValue(KeyProperty, value);

    private static void OnKeyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is not string key)
        {
            return;
        }
        var text = Get(key);
        switch (d)
        {
            case TextBlock textBlock:
                textBlock.Text = text;
                break;
            case TextBox textBox:
                textBox.PlaceholderText = text;
                break;
            case ContentControl contentControl:
                contentControl.Content = text;
                break;
            case MenuFlyoutItem menuItem:
                menuItem.Text = text;
                break;
            case ToggleSwitch toggleSwitch:
                toggleSwitch.Header = text;
                break;
        }
    }
}
