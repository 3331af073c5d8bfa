/*
 * Supplies the heading, description and image sources for the microphone-position wizard page,
 * choosing each one from the view model's WaveDeviceType. The two public text properties and the
 * private pictogram base name each switch over the device type on their own, so a new device type
 * has to be added to all three switches. The light and dark image URIs are built by adding a theme
 * suffix to that shared base name. Every getter returns an empty string when ViewModel is null.
 * For a type that no case lists, it logs an error and returns an empty string.
 */
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Media.Imaging;
using Obvoto.WaveLink.AppLogic.Models;
using System.Runtime.CompilerServices;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;

// IDE0060 = 'Parameter is unused' (e.g. OnNavigatedTo(NavigationEventArgs e)) that can NOT bechanged by some library reason
#pragma warning disable IDE0060

namespace Obvoto.WaveLink.Views.Onboarding.Device
{
    /// <summary>
    /// A wizard page that shows microphone position guidance for the connected Wave device.
    /// </summary>
    public sealed partial class WizardPagePositionMicrophone : WizardPageBase
    {
        #region Fields
        // reference later with _log.LogError("TEXT GOES HERE");
        readonly ILogger<WizardPagePositionMicrophone> _log = App.Current.Services.GetRequiredService<ILogger<WizardPagePositionMicrophone>>();
        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardPagePositionMicrophone"/> class.
        /// </summary>
        public WizardPagePositionMicrophone()
        {
            this.InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Gets the microphone direction title (big heading) of the directivity page.
        /// </summary>
        public string MicDirectionTitle
        {
            get
            {
                // This check comes before the switch because every case reads ViewModel members;
                // without a view model the text is blank instead of throwing.
                if (this.ViewModel is null) return string.Empty;

                switch (this.ViewModel.WaveDeviceType)
                {
                    case WaveDeviceType.Wave3MK2:
                    case WaveDeviceType.Wave3:
                    case WaveDeviceType.WaveNeo:
                    case WaveDeviceType.Wave1:
                        // Only this title is formatted. The device name from WizardDeviceInfo
                        // fills argument {0}, so the localized template needs that placeholder for
                        // the name to appear. The ElmetecVoxara and XLR titles are used as they
                        // stand.
                        return string.Format(LocalizedString.Get("OnboardingWizard_MicrophonePosition_Direction_Title_NonXLR"), this.ViewModel.WizardDeviceInfo.DeviceName); 
                    case WaveDeviceType.ElmetecVoxara:
                        return LocalizedString.Get("OnboardingWizard_MicrophonePosition_Direction_Title_ElmetecVoxara");
                    case WaveDeviceType.WaveXLR:
                    case WaveDeviceType.WaveXLRMk2Dock:
                    case WaveDeviceType.WaveXLRMk2:
                    case WaveDeviceType.WaveXLRPro:
                    case WaveDeviceType.WaveXLRDock:
                        return LocalizedString.Get("OnboardingWizard_MicrophonePosition_Direction_Title_XLR");
                    default:
                        // The {0} in the message template is filled with the unmatched device
                        // type, and the empty return leaves the heading blank.
                        _log.LogError("Unknown Obvoto device type: {0}", this.ViewModel.WaveDeviceType);
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the microphone direction description (second line) of the directivity page.
        /// </summary>
        public string MicDirectionDescription
        {
            get
            {
                if (this.ViewModel is null) return string.Empty;

                // The grouping here differs from the title switch: WaveNeo shares the non-XLR
                // title with Wave1 and Wave3, but it has its own description.
                switch (this.ViewModel.WaveDeviceType)
                {
                    case WaveDeviceType.Wave3:
                    case WaveDeviceType.Wave3MK2:
                    case WaveDeviceType.Wave1:
                        return LocalizedString.Get("OnboardingWizard_MicrophonePosition_Direction_Decription_Wave13");
                    case WaveDeviceType.WaveNeo:
                        return LocalizedString.Get("OnboardingWizard_MicrophonePosition_Direction_Decription_WaveNeo");
                    case WaveDeviceType.ElmetecVoxara:
                        return LocalizedString.Get("OnboardingWizard_MicrophonePosition_Direction_Decription_ElmetecVoxara");
                    case WaveDeviceType.WaveXLR:
                    case WaveDeviceType.WaveXLRMk2Dock:
                    case WaveDeviceType.WaveXLRPro:
                    case WaveDeviceType.WaveXLRDock:
                    case WaveDeviceType.WaveXLRMk2:
                        return LocalizedString.Get("OnboardingWizard_MicrophonePosition_Direction_Description_XLR");
                    default:
                        _log.LogError("Unknown Obvoto device type: {0}", this.ViewModel.WaveDeviceType);
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the pictogram base name for the microphone distance image.
        /// </summary>
        private string MicDistancePictogramName
        {
            get
            {
                if (this.ViewModel is null) return string.Empty;

                // Each case returns an asset path without a file extension; the light and dark
                // properties below add the theme suffix and ".svg".
                switch (this.ViewModel.WaveDeviceType)
                {
                    case WaveDeviceType.Wave3:
                    case WaveDeviceType.Wave3MK2:
                    case WaveDeviceType.Wave1:
                        return "ms-appx:///Assets/WizardMicPositionWave13";
                    case WaveDeviceType.WaveNeo:
                        return "ms-appx:///Assets/WizardMicPositionWaveNeo";
                    case WaveDeviceType.WaveXLR:
                    case WaveDeviceType.WaveXLRMk2Dock:
                    case WaveDeviceType.WaveXLRPro:
                    case WaveDeviceType.WaveXLRDock:
                    case WaveDeviceType.WaveXLRMk2:
                        return "ms-appx:///Assets/WizardMicPositionXlr";
                    case WaveDeviceType.ElmetecVoxara:
                        // ElmetecVoxara reuses the same pictogram base as Wave1 and Wave3.
                        return "ms-appx:///Assets/WizardMicPositionWave13";
                    default:
                        _log.LogError("Unknown Obvoto device type: {0}", this.ViewModel.WaveDeviceType);
                        // When this getter returns empty, whether from no view model or from an
                        // unknown type, the light and dark URIs become only the suffix.
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the light pictogram source used by the microphone distance image.
        /// </summary>
        public string MicDistancePictogramUriLight => this.MicDistancePictogramName + ".theme-light.svg";

        /// <summary>
        /// Gets the dark pictogram source used by the microphone distance image.
        /// </summary>
        public string MicDistancePictogramUriDark => this.MicDistancePictogramName + ".theme-dark.svg";

        #endregion Properties
    }
}
