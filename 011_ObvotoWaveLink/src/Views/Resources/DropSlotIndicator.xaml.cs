/*
 * Defines a user control whose visual content is built from its XAML markup when the control is
 * constructed.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;
using Windows.UI;

namespace Obvoto.WaveLink.Views.Resources;

public sealed partial class DropSlotIndicator : UserControl
{
    public DropSlotIndicator()
    {
        // Builds the markup-defined elements, so any use of named elements must come after this
        // call.
        InitializeComponent();
    }
}
