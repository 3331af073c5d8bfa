/*
 * Code-behind whose constructor only loads the control's XAML markup.
 */
using System.CodeDom.Compiler;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.Resources;

partial class AddButton
{
    public AddButton()
    {
        InitializeComponent();
    }
}
