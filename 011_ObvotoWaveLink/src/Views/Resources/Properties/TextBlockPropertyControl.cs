using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.WaveLink.Views.Resources.Properties;

/// <summary>
/// A settings row that shows only its title, as the heading of the rows under it.
/// </summary>
internal sealed partial class TextBlockPropertyControl : PropertyBaseControl
{
    public TextBlockPropertyControl()
    {
        var title = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        title.SetBinding(TextBlock.TextProperty, new Binding { Source = this, Path = new PropertyPath(nameof(Title)) });
        Content = title;
    }
}
