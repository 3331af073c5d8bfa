using Obvoto.Prompter.Rendering;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.Prompter.Ui.Fonts;

/// <summary>
///     Markup extension that resolves to the packed OpenDyslexic font for a
///     <c>FontFamilySourceName="{ui:OpenDyslexic}"</c> attribute.
/// </summary>
[MarkupExtensionReturnType(ReturnType = typeof(FontFamily))]
public sealed partial class OpenDyslexicFontExtension : MarkupExtension {
  /// <inheritdoc />
  protected override object ProvideValue() {
    // A new FontFamily is built on every evaluation, so each attribute using the extension gets
    // its own instance pointing at the packed font URI.
    return new FontFamily(PrompterRenderingResources.GetOpenDyslexicFontUri());
  }
}
