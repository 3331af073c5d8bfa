/*
 * Header and divider nodes for combo lists, both flagged as placeholders so the container style
 * selector gives them the disabled style.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.UI;

public sealed class ComboHeader : IComboNode
{
    public ComboHeader(string text) => HeadingText = text;
    public string HeadingText { get; }
    public ComboNodeKind Kind => ComboNodeKind.Header;
    public bool IsPlaceholderItem => true;
}

public sealed class ComboDivider : IComboNode
{
    public ComboNodeKind Kind => ComboNodeKind.Divider;
    public bool IsPlaceholderItem => true;
}
