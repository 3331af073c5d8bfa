namespace Obvoto.WaveLink.Views.Onboarding.Pages
{
	using DependencyProperty = Microsoft.UI.Xaml.DependencyProperty;
	using DependencyObject = Microsoft.UI.Xaml.DependencyObject;
	using Page = Microsoft.UI.Xaml.Controls.Page;

	/// <summary>
	/// Hardware Controls page of the First time use wizard
	/// </summary>
	public sealed partial class WizardPageHardwareControlsWaveNeo : Obvoto.WaveLink.Views.Onboarding.Pages.WizardPageBase
	{
		/// <summary>
		/// The base class takes the highlight area from this override; ImageViewbox holds the
		/// device picture, so highlights scale with the image.
		/// </summary>
		protected override DependencyObject HighlightButtonContainer => ImageViewbox;

		/// <summary>
		/// Initializes a new instance of the <see cref="WizardPageHardwareControlsWaveNeo"/> class.
		/// </summary>
		public WizardPageHardwareControlsWaveNeo()
		{
			// InitializeComponent must run first so the named XAML elements exist before the
			// helper walks the page.
			InitializeComponent();
			Helpers.MediaPlayerHelper.ConfigureMediaPlayerElements(this, false);
		}
}
}
