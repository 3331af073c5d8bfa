/*
 * Builds camera exposure controls in code: ISO and shutter speed each pair a Slider with a
 * DeviceSetting, and dynamic range returns a plain panel of three controls. Each slider factory
 * keeps its view model in a captured local that DataContextChanged replaces. On each change it
 * moves the PropertyChanged subscription from the old view model to the new one, then runs a full
 * refresh. View-model changes reach the slider, the header text and the default-value behavior
 * through a local Refresh function, while the slider's ValueChanged writes SliderPosition back.
 * The shutter speed factory also takes header step and submit commands and a thumb tooltip
 * converter from its view model.
 */
using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.Behaviors;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.Studio.Ui.Converters;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates
    {
        /// <summary>
        /// Header icon glyph shown on the shutter speed setting.
        /// </summary>
        private const string ShutterSpeedIcon = "\uEF91";

        /// <summary>
        /// Builds the ISO setting: a slider bound to the view model in its data context.
        /// </summary>
        public static DeviceSetting CreateIsoSetting()
        {
            var slider = new Slider();
            // Kept in a local so Refresh can later set its DefaultValue from
            // SliderDefaultPosition.
            var defaultValueBehavior = new SliderDefaultValueBehavior();
            Interaction.GetBehaviors(slider).Add(defaultValueBehavior);
            var setting = new DeviceSetting { Content = slider };
            // Captured by the local functions and handlers below, and null until a matching data
            // context arrives. Refresh reads it without a null check, so it only runs after an
            // ISOSettingViewModel is attached.
            ISOSettingViewModel viewModel = null;

            void Refresh(string propertyName)
            {
                // A null or empty name means every property may have changed, as in the
                // Refresh(null) call after attaching. A single name updates only its own part; for
                // example, a change to UiUnit only rewrites HeaderValue.
                bool all = string.IsNullOrEmpty(propertyName);
                // The position is read before Maximum and Minimum are set. If a new range moves
                // the slider's value, the ValueChanged handler writes that value to
                // SliderPosition, and this saved copy is what gets assigned to the slider further
                // down.
                double position = viewModel.SliderPosition;
                if (all
                    || propertyName == nameof(ISOSettingViewModel.SliderValue)
                    || propertyName == nameof(ISOSettingViewModel.MinValue)
                    || propertyName == nameof(ISOSettingViewModel.UiUnit))
                {
                    // The header text depends on three view-model values, so a change to any one
                    // of them reformats it.
                    setting.HeaderValue = SliderDisplayFormat.Format(viewModel.SliderValue, viewModel.MinValue, viewModel.UiUnit);
                }
                if (all || propertyName == nameof(ISOSettingViewModel.SliderStepSize))
                {
                    slider.StepFrequency = viewModel.SliderStepSize;
                }
                if (all || propertyName == nameof(ISOSettingViewModel.SliderMaximum))
                {
                    slider.Maximum = viewModel.SliderMaximum;
                }
                // Minimum is applied before Value, so a position below the old minimum is not
                // clamped to it before the new minimum arrives.
                if (all || propertyName == nameof(ISOSettingViewModel.SliderMinimum))
                {
                    slider.Minimum = viewModel.SliderMinimum;
                }
                if (all || propertyName == nameof(ISOSettingViewModel.SliderPosition))
                {
                    slider.Value = position;
                }
                if (all || propertyName == nameof(ISOSettingViewModel.SliderDefaultPosition))
                {
                    defaultValueBehavior.DefaultValue = viewModel.SliderDefaultPosition;
                }
            }

            void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Only events from the view model attached right now are applied.
                if (viewModel != null && sender == viewModel)
                {
                    Refresh(e.PropertyName);
                }
            }

            setting.DataContextChanged += (sender, args) =>
            {
                // Detach from the previous view model first, so it no longer drives this control.
                if (viewModel != null)
                {
                    viewModel.PropertyChanged -= OnPropertyChanged;
                }
                // A context of any other type leaves viewModel null, so the slider keeps its last
                // values and its moves no longer reach any view model.
                viewModel = args.NewValue as ISOSettingViewModel;
                if (viewModel != null)
                {
                    viewModel.PropertyChanged += OnPropertyChanged;
                    Refresh(null);
                }
            };

            slider.ValueChanged += (sender, args) =>
            {
                if (viewModel != null)
                {
                    // Both user drags and programmatic changes to Value land here and update
                    // SliderPosition.
                    viewModel.SliderPosition = slider.Value;
                }
            };

            return setting;
        }

        /// <summary>
        /// Builds the shutter speed setting: a slider with header value, step and submit commands.
        /// </summary>
        public static DeviceSetting CreateShutterSpeedSetting()
        {
            var slider = new Slider();
            var defaultValueBehavior = new SliderDefaultValueBehavior();
            Interaction.GetBehaviors(slider).Add(defaultValueBehavior);
            var setting = new DeviceSetting { HeaderIcon = ShutterSpeedIcon, Content = slider };
            ShutterSpeedSettingViewModel viewModel = null;

            void Refresh(string propertyName)
            {
                bool all = string.IsNullOrEmpty(propertyName);
                // Captured before the range is changed, for the same reason as in the ISO refresh.
                double position = viewModel.SliderPosition;
                if (all
                    || propertyName == nameof(ShutterSpeedSettingViewModel.SliderValue)
                    || propertyName == nameof(ShutterSpeedSettingViewModel.MinValue)
                    || propertyName == nameof(ShutterSpeedSettingViewModel.UiUnit))
                {
                    setting.HeaderValue = SliderDisplayFormat.Format(viewModel.SliderValue, viewModel.MinValue, viewModel.UiUnit);
                }
                if (all || propertyName == nameof(ShutterSpeedSettingViewModel.SliderStepSize))
                {
                    slider.StepFrequency = viewModel.SliderStepSize;
                }
                if (all || propertyName == nameof(ShutterSpeedSettingViewModel.SliderMaximum))
                {
                    slider.Maximum = viewModel.SliderMaximum;
                }
                if (all || propertyName == nameof(ShutterSpeedSettingViewModel.SliderMinimum))
                {
                    slider.Minimum = viewModel.SliderMinimum;
                }
                if (all || propertyName == nameof(ShutterSpeedSettingViewModel.SliderPosition))
                {
                    slider.Value = position;
                }
                if (all || propertyName == nameof(ShutterSpeedSettingViewModel.SliderDefaultPosition))
                {
                    defaultValueBehavior.DefaultValue = viewModel.SliderDefaultPosition;
                }
            }

            void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (viewModel != null && sender == viewModel)
                {
                    Refresh(e.PropertyName);
                }
            }

            setting.DataContextChanged += (sender, args) =>
            {
                if (viewModel != null)
                {
                    viewModel.PropertyChanged -= OnPropertyChanged;
                }
                viewModel = args.NewValue as ShutterSpeedSettingViewModel;
                if (viewModel != null)
                {
                    // The commands and the tooltip converter are set before subscribing, so the
                    // first full refresh runs on a fully wired control. A context of another type
                    // leaves the previous commands and converter in place.
                    setting.HeaderValueStepCommand = viewModel.StepValueCommand;
                    setting.HeaderValueSubmitCommand = viewModel.ApplyTypedValueCommand;
                    slider.ThumbToolTipValueConverter = SliderDisplayFormat.ThumbToolTipConverterFor(viewModel);
                    viewModel.PropertyChanged += OnPropertyChanged;
                    Refresh(null);
                }
            };

            slider.ValueChanged += (sender, args) =>
            {
                if (viewModel != null)
                {
                    // Writes the slider value back to SliderPosition, exactly as the ISO slider
                    // does.
                    viewModel.SliderPosition = slider.Value;
                }
            };

            return setting;
        }

        /// <summary>
        /// Builds the dynamic range setting panel.
        /// </summary>
        public static StackPanel CreateDynamicRangeSetting()
        {
            var panel = new StackPanel();
            // All three children are created empty; nothing here sets their content or binds them
            // to a view model.
            panel.Children.Add(new DeviceSetting());
            panel.Children.Add(new TextBlock());
            panel.Children.Add(new ComboBoxEx());
            return panel;
        }
    }
}
