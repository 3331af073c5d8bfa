/*
 * Lays out a blocked plug-in's row in code as a two-column grid: the name above the file path on
 * the left, and a trash-icon button on the right. Each property reads and writes the inner
 * controls directly, so the row keeps no state of its own.
 */
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.Icons;

namespace Obvoto.WaveLink.Views.Resources.AudioEffects;

/// <summary>
/// A blocked plug-in's row: its name and file, and a button that runs DeleteCommand with the file's path.
/// </summary>
internal sealed partial class BlockedPluginItemControl : UserControl
{
    private readonly TextBlock _pluginName = new();
    private readonly TextBlock _filePath = new() { TextTrimming = TextTrimming.CharacterEllipsis };
    private readonly Button _deleteButton = new() { Content = new FontIcon { Glyph = ObvotoIcons.Trash_Outlined_M } };

    public BlockedPluginItemControl()
    {
        // Puts the button in the second, auto-sized column; the stack of texts stays in the first
        // column, which takes the remaining width.
        Grid.SetColumn(_deleteButton, 1);
        Content = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } },
            Children = { new StackPanel { Children = { _pluginName, _filePath } }, _deleteButton },
        };
    }

    public string PluginName { get => _pluginName.Text; set => _pluginName.Text = value; }

    public string FilePath
    {
        get => _filePath.Text;
        set
        {
            _filePath.Text = value;
            // The path is also the button's command parameter, so the delete command receives the
            // file this row shows.
            _deleteButton.CommandParameter = value;
        }
    }

    public ICommand DeleteCommand { get => _deleteButton.Command; set => _deleteButton.Command = value; }
}
