/*
 * Code-behind for a XAML resource dictionary whose constructor loads its markup.
 */
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.UI;

public partial class WaveCastComboBoxTemplates : ResourceDictionary
{
    /// <inheritdoc />
    public WaveCastComboBoxTemplates()
    {
        InitializeComponent();
    }
}
