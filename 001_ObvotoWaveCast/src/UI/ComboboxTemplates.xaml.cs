/*
 * Code-behind for a XAML resource dictionary of combo-box templates; the constructor loads its
 * markup.
 */
using Obvoto.WaveCast.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.CodeDom.Compiler;

namespace Obvoto.WaveCast.UI;

public partial class ComboBoxTemplates : ResourceDictionary
{
    public ComboBoxTemplates() { InitializeComponent(); }
}
