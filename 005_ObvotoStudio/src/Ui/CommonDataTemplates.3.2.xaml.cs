/*
 * Resource dictionary whose constructor loads the entries declared in its paired XAML markup.
 */
namespace Obvoto.Studio.Ui
{
    public partial class CommonDataTemplates : Microsoft.UI.Xaml.ResourceDictionary
    {
        public CommonDataTemplates()
        {
            InitializeComponent();
        }
    }
}
