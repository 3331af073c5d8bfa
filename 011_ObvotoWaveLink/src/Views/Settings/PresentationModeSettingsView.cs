/*
 * A WinUI settings page for presentation mode that gives its markup static helpers for labels,
 * descriptions, visibility and automation ids, and manages the lifetime of its view model. The
 * view model comes from the application's service container through a registered factory. It is
 * created when the page is navigated to or, failing that, when it loads, after which the compiled
 * bindings are refreshed. Navigating away or unloading disposes the view model and clears the
 * reference, so a later visit builds a fresh instance.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.WaveLink.Views.Settings
{
    /// <summary>
    /// Settings tab for presentation mode: fake devices, fake apps, meter patterns and display toggles.
    /// </summary>
    public sealed partial class PresentationModeSettingsView : global::Microsoft.UI.Xaml.Controls.Page
    {

        public const string TabName = "PresentationMode";

        public const string TabTitle = "Presentation mode";

        /// <summary>
        /// Null between a release and the next creation; both creation paths check it first, so at
        /// most one view model is held at a time.
        /// </summary>
        private Obvoto.WaveLink.ViewModels.Settings.PresentationModeSettingsViewModel ViewModel { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="PresentationModeSettingsView"/> class.
        /// </summary>
        public PresentationModeSettingsView()
        {

            InitializeComponent();

            // These handlers cover a page that is loaded or removed without the navigation
            // overrides having created or released the view model.
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        /// <summary>
        /// Display name for an optional stereo meter pattern override.
        /// </summary>
        public static string GetPatternName(Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns.PresentationMeterPattern? pattern)
        {
            // A null pattern means no override and shows as "Default"; otherwise the enum member
            // name is shown as it stands.
            return pattern?.ToString() ?? "Default";
        }

        /// <summary>
        /// Visible title of a presentation mode toggle.
        /// </summary>
        public static string GetToggleTitle(Obvoto.WaveLink.ViewModels.Settings.PresentationModeToggle toggle)
        {
            // Any value outside the three named members, such as an integer cast to the enum,
            // throws ArgumentOutOfRangeException instead of producing a blank title.
            return toggle switch
            {
                Obvoto.WaveLink.ViewModels.Settings.PresentationModeToggle.SimulateLevelMeters => "Simulate level meters",
                Obvoto.WaveLink.ViewModels.Settings.PresentationModeToggle.ShowInactiveAppsAsActive => "Show all app icons as active",
                Obvoto.WaveLink.ViewModels.Settings.PresentationModeToggle.HideReleaseChannelBadge => "Hide the Alpha or Beta badge",
                _ => throw new global::System.ArgumentOutOfRangeException(nameof(toggle), toggle, null)
            };
        }

        /// <summary>
        /// What a presentation mode toggle changes.
        /// </summary>
        public static string GetToggleDescription(Obvoto.WaveLink.ViewModels.Settings.PresentationModeToggle toggle)
        {
            // Uses the same three cases as GetToggleTitle, and an unknown value throws the same
            // exception.
            return toggle switch
            {
                Obvoto.WaveLink.ViewModels.Settings.PresentationModeToggle.SimulateLevelMeters => "Shows moving level meters on all channels and mixes, even when no audio is playing. Only while presentation mode is on.",
                Obvoto.WaveLink.ViewModels.Settings.PresentationModeToggle.ShowInactiveAppsAsActive => "Apps that are not running keep a full icon in their channel instead of a faded one. Only while presentation mode is on.",
                Obvoto.WaveLink.ViewModels.Settings.PresentationModeToggle.HideReleaseChannelBadge => "Removes the release channel badge at the bottom of the sidebar. Only while presentation mode is on.",
                _ => throw new global::System.ArgumentOutOfRangeException(nameof(toggle), toggle, null)
            };
        }

        /// <summary>
        /// Placeholder icons have no <c>IconUri</c>, so the icon picker shows placeholder art until one is chosen.
        /// </summary>
        public static global::Microsoft.UI.Xaml.Visibility VisibleWhenNull(global::System.Uri uri)
        {
            // Only a null Uri gives Visible, so the placeholder art shows until any icon Uri is
            // set and then collapses.
            return uri is null ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed;
        }

        /// <summary>
        /// Label of a fake device choice, e.g. "XLR Pro (black)".
        /// </summary>
        public static string GetFakeDeviceChoiceName(
            Obvoto.WaveLink.AppLogic.Models.WaveDeviceType waveDeviceType,
            Obvoto.WaveLink.AppLogic.Models.HardwareColorVariant colorVariant)
        {
            var model = Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions.GetModelName(waveDeviceType);
            // A colour variant other than Black or White falls through to the bare model name with
            // no suffix.
            return colorVariant switch
            {
                Obvoto.WaveLink.AppLogic.Models.HardwareColorVariant.Black => $"{model} (black)",
                Obvoto.WaveLink.AppLogic.Models.HardwareColorVariant.White => $"{model} (white)",
                _ => model,
            };
        }

        /// <summary>
        /// UI-automation id of a presentation mode toggle, e.g. <c>Settings_PresentationMode_SimulateLevelMetersToggle</c>.
        /// </summary>
        public static string GetToggleAutomationId(Obvoto.WaveLink.ViewModels.Settings.PresentationModeToggle toggle)
        {
            // The enum member name is inserted directly, so renaming a member also changes its
            // automation id.
            return $"Settings_PresentationMode_{toggle}Toggle";
        }

        /// <inheritdoc />
        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            // The null-coalescing assignment keeps an existing view model instead of replacing it
            // without disposing it.
            ViewModel ??= CreateViewModel();

            base.OnNavigatedTo(e);
        }

        private void OnLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Returns early when OnNavigatedTo already created the view model, so creation and the
            // binding refresh happen only once.
            if (ViewModel is not null)
            {
                return;
            }

            ViewModel = CreateViewModel();
            // Re-evaluates the compiled bindings so the view picks up a view model assigned after
            // InitializeComponent ran.
            Bindings.Update();
        }

        private static Obvoto.WaveLink.ViewModels.Settings.PresentationModeSettingsViewModel CreateViewModel()
        {
            // Resolves a factory delegate rather than the view model and invokes it, so each call
            // yields its own instance; GetRequiredService throws if no factory is registered.
            return Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services
                .GetRequiredService<global::System.Func<Obvoto.WaveLink.ViewModels.Settings.PresentationModeSettingsViewModel>>()();
        }

        /// <inheritdoc />
        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Runs after the base handler, so the view model is still present while navigation
            // away is processed.
            ReleaseViewModel();
        }

        private void OnUnloaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            ReleaseViewModel();
        }

        private void ReleaseViewModel()
        {
            ViewModel?.Dispose();
            // Clearing the reference makes a second call, for example Unloaded after
            // OnNavigatedFrom, find null and skip disposing again.
            ViewModel = null;
        }
    }
}
