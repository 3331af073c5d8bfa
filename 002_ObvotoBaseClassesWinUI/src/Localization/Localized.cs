using Microsoft.UI.Xaml.Markup;

namespace Obvoto.BaseClasses.WinUI.Localization;

/// <summary>
/// The translation of <see cref="Key"/> from <see cref="LocalizedString.Manager"/>, for XAML:
/// <c>Text="{localization:Localized Settings_Title}"</c>.
/// </summary>
[MarkupExtensionReturnType(ReturnType = typeof(string))]
public sealed class Localized : MarkupExtension
{
    public Localized() { }

    public Localized(string key)
    {
        Key = key;
    }

    public string Key { get; set; } = string.Empty;

    protected override object ProvideValue() => LocalizedString.Get(Key);
}
