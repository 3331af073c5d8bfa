using Obvoto.Icons;
using Microsoft.UI.Xaml.Markup;
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Reflection;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources;

/// <summary>
/// Resolves icon names into renderable glyph strings using the constants on <see cref="ObvotoIcons"/>.
/// </summary>
/// <remarks>
/// <para>
/// Usage from XAML:
/// </para>
/// <code>
///     &lt;Button Content="{resx_icons:IconGlyph Name=Home}" /&gt;
/// </code>
/// <para>
/// <b>Required</b> namespace declaration on the consuming page:
/// </para>
/// <code>
///     xmlns:resx_icons="using:Obvoto.BaseClasses.WinUI.Ui.Resources"
/// </code>
/// <para>
/// Unknown or empty names resolve to <c>"?"</c>.
/// </para>
/// </remarks>
[MarkupExtensionReturnType(ReturnType = typeof(string))]
public sealed class IconGlyph:MarkupExtension
{
    private const string _fallbackGlyph = "?";
    /// <summary>
    /// Built once on first lookup and shared by every instance; the thread-safe Lazy keeps
    /// concurrent page loads from running the reflection twice.
    /// </summary>
    private static readonly Lazy<FrozenDictionary<string, string>> _glyphByName = new Lazy<FrozenDictionary<string, string>>(LoadGlyphs, true);

    /// <summary>
    /// Gets or sets the name of the icon constant on <see cref="ObvotoIcons"/> to resolve.
    /// </summary>
    /// <remarks>
    /// This is the intended way to pass the icon name from XAML.
    /// </remarks>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="IconGlyph"/> class.
    /// </summary>
    public IconGlyph() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="IconGlyph"/> class with the specified icon name.
    /// </summary>
    /// <param name="name">The name of the icon constant on <see cref="ObvotoIcons"/> (e.g. <c>"Home"</c>).</param>
    public IconGlyph(string name)
    {
        Name = name;
    }

    /// <inheritdoc />
    protected override object ProvideValue()
    {
        // Blank names skip the lookup entirely and return "?", as do null names set through the
        // constructor.
        if (string.IsNullOrWhiteSpace(Name))
            return _fallbackGlyph;

        if (_glyphByName.Value.TryGetValue(Name, out var glyph))
            return glyph;

        return _fallbackGlyph;
    }

    private static FrozenDictionary<string, string> LoadGlyphs()
    {
        var fields = typeof(ObvotoIcons).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
        var map = new Dictionary<string, string>(fields.Length, StringComparer.Ordinal);

        foreach (var field in fields)
        {
            // Only const fields qualify: IsLiteral excludes static readonly fields, which are also
            // public static but carry no raw constant value.
            if (!field.IsLiteral || field.IsInitOnly) continue;
            if (field.FieldType != typeof(string)) continue;

            // GetRawConstantValue reads the compile-time value without touching a field instance;
            // a null constant is skipped, so its name resolves to the fallback.
            if ((field.GetRawConstantValue() as string) is { } value)
                map.Add(field.Name, value);
        }

        // Lookups are ordinal and case-sensitive, so "home" does not match a constant named Home
        // and yields "?".
        return map.ToFrozenDictionary(StringComparer.Ordinal);
    }
}
