namespace Obvoto.WaveLink.Views.Onboarding.Pages
{
	using DependencyProperty = Microsoft.UI.Xaml.DependencyProperty;
	using DependencyObject = Microsoft.UI.Xaml.DependencyObject;
	using Page = Microsoft.UI.Xaml.Controls.Page;

	/// <summary>
	/// Hardware Controls page of the First time use wizard
	/// </summary>
	public sealed partial class WizardPageHardwareControlsWaveXlr : Obvoto.WaveLink.Views.Onboarding.Pages.WizardPageBase
	{
		/// <summary>
		/// Highlights are drawn over ImageViewbox, the Viewbox holding the device picture, so they
		/// scale with it.
		/// </summary>
		protected override DependencyObject HighlightButtonContainer => ImageViewbox;

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardPageHardwareControlsWaveXlr"/> class.
		/// </summary>
		public WizardPageHardwareControlsWaveXlr()
		{
			// InitializeComponent must run first, since the helper below reads the page's loaded
			// elements.
			InitializeComponent();
			Helpers.MediaPlayerHelper.ConfigureMediaPlayerElements(this, false);
		}
}
}
