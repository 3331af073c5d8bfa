/*
 * A top-bar page that, after initializing its components, assigns its markup-declared
 * TopBarInternal element to TopBar.
 */
namespace Obvoto.WaveLink.Views
{
#nullable enable
    internal sealed partial class LoadingView : global::Obvoto.WaveLink.Views.TopBar.PageWithTopBar
    {
        public LoadingView()
        {
            InitializeComponent();
            TopBar = TopBarInternal;
        }
    }
#nullable restore
}
