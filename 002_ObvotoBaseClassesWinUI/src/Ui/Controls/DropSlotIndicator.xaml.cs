/*
 * WinUI user control whose content is defined entirely by its XAML markup.
 */
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

public sealed partial class DropSlotIndicator : UserControl
{
    public DropSlotIndicator()
    {
        // Builds the XAML-defined element tree; named children are null before this call.
        InitializeComponent();
    }
}
