/*
 * Sets up a device-onboarding wizard page whose highlight-toggle behavior, bound to the
 * ImageViewbox element, is active only while the page is shown. The constructor builds the page
 * and the behavior once. Navigating to the page attaches the behavior, and navigating away
 * detaches it, so it can attach again on each later visit.
 */
using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses.WinUI.Ui.Helpers;
using Microsoft.UI.Xaml.Navigation;

using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

namespace Obvoto.WaveLink.Views.Onboarding.Device
{
    /// <summary>
    ///     The XLR hardware screen for the OOBE wizard.
    /// </summary>
    [SuppressMessage("Usage", "CA1001:Types that own disposable fields should be disposable", Justification = "<Pending>")]
    public sealed partial class WizardPageHardwareControlsWaveXlrMk2 : WizardPageBase
    {
        private readonly HighlightTogglePivotBehavior _highlightBehavior;

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardPageHardwareControlsWaveXlrMk2"/> class.
        /// </summary>
        public WizardPageHardwareControlsWaveXlrMk2()
        {
            this.InitializeComponent();
            MediaPlayerHelper.ConfigureMediaPlayerElements(this, false);

            // This runs after InitializeComponent, which creates named elements such as
            // ImageViewbox. The lambda lets the behavior fetch the element when it needs it rather
            // than holding it from construction.
            _highlightBehavior = new HighlightTogglePivotBehavior(this, () => ImageViewbox);
        }

        /// <inheritdoc />
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Attach runs after the base navigation handling. It is paired with the Detach call in
            // OnNavigatedFrom.
            _highlightBehavior.Attach();
        }

        /// <inheritdoc />
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // Detach runs before the base handling, mirroring the order used in OnNavigatedTo.
            _highlightBehavior.Detach();
            base.OnNavigatedFrom(e);
        }
    }
}
