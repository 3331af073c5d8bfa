/*
 * Code-behind for a XAML resource dictionary; the constructor loads its markup-defined resources.
 */
namespace Obvoto.BaseClasses.WinUI.Views
{
    public sealed partial class DataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary
    {
        public DataTemplates() => this.InitializeComponent();
    }
}
