/*
 * Builds the contrast row of the camera settings: a slider with a default-value behavior, hosted
 * in a DeviceSetting whose header shows the formatted value and sends step and typed-value
 * commands to the view model. Local functions keep the slider range, step, position, default,
 * header text and enabled state in step with the view model's notifications. The slider's
 * ValueChanged writes the position back to the view model. The audio-video state object is
 * re-subscribed whenever the view model swaps it, and its IsModifyingSettingsAllowed flag enables
 * or disables the setting.
 */
namespace Obvoto.Studio.Ui;

using System.Collections.Immutable;
using System.ComponentModel;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.Xaml.Interactivity;
using Obvoto.BaseClasses.WinUI.Ui.Behaviors;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Ui.Converters;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Windows.Storage;
using Windows.Storage.Pickers;

public sealed partial class CameraSettingsTemplates
{
    private const string ContrastIcon = "\uEB61";

    /// <summary>
    /// Returns a wired DeviceSetting; the local functions below share the slider, the setting and
    /// the currently subscribed state object through closure.
    /// </summary>
    internal static DeviceSetting CreateContrastSetting(ContrastSettingViewModel viewModel)
    {
        var slider = new Slider
        {
            ThumbToolTipValueConverter = SliderDisplayFormat.ThumbToolTipConverterFor(viewModel),
        };
        // The behavior gets SliderDefaultPosition from the view model at setup and again whenever
        // that property changes.
        var defaultValueBehavior = new SliderDefaultValueBehavior();
        Interaction.GetBehaviors(slider).Add(defaultValueBehavior);

        var setting = new DeviceSetting
        {
            HeaderIcon = ContrastIcon,
            HeaderValueStepCommand = viewModel.StepValueCommand,
            HeaderValueSubmitCommand = viewModel.ApplyTypedValueCommand,
            Content = slider,
        };

        // Holds the state object this setting is subscribed to, or null when there is none; only
        // UpdateAudioVideoState changes it.
        IAudioVideoState audioVideoState = null;

        void UpdateHeaderValue()
        {
            setting.HeaderValue = SliderDisplayFormat.Format(viewModel.SliderValue, viewModel.MinValue, viewModel.UiUnit);
        }

        void UpdateSettingEnabled()
        {
            // With no state object attached, IsSettingEnabled keeps whatever value it last had.
            if (audioVideoState != null)
            {
                setting.IsSettingEnabled = audioVideoState.IsModifyingSettingsAllowed;
            }
        }

        void OnAudioVideoStatePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means any property may have changed, so it is handled
            // like a change to the flag.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(IAudioVideoState.IsModifyingSettingsAllowed))
            {
                UpdateSettingEnabled();
            }
        }

        void UpdateAudioVideoState()
        {
            IAudioVideoState current = viewModel.AudioVideoState;
            // The reference check keeps a repeated notification for the same instance from adding
            // a second handler, and the old instance is detached first so it no longer drives this
            // setting.
            if (!ReferenceEquals(current, audioVideoState))
            {
                if (audioVideoState != null)
                {
                    audioVideoState.PropertyChanged -= OnAudioVideoStatePropertyChanged;
                    audioVideoState = null;
                }
                if (current != null)
                {
                    audioVideoState = current;
                    current.PropertyChanged += OnAudioVideoStatePropertyChanged;
                }
            }
            UpdateSettingEnabled();
        }

        void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            bool all = string.IsNullOrEmpty(e.PropertyName);
            string name = e.PropertyName;
            // Position is read before the range is applied, because changing Minimum or Maximum
            // can clamp slider.Value, and the ValueChanged handler would then write a different
            // value back into SliderPosition.
            var position = viewModel.SliderPosition;

            if (all || name == nameof(ContrastSettingViewModel.SliderValue) || name == nameof(ContrastSettingViewModel.MinValue) || name == nameof(ContrastSettingViewModel.UiUnit))
            {
                UpdateHeaderValue();
            }
            if (all || name == nameof(ContrastSettingViewModel.AudioVideoState))
            {
                UpdateAudioVideoState();
            }
            if (all || name == nameof(ContrastSettingViewModel.SliderStepSize))
            {
                slider.StepFrequency = viewModel.SliderStepSize;
            }
            if (all || name == nameof(ContrastSettingViewModel.SliderMaximum))
            {
                slider.Maximum = viewModel.SliderMaximum;
            }
            if (all || name == nameof(ContrastSettingViewModel.SliderMinimum))
            {
                slider.Minimum = viewModel.SliderMinimum;
            }
            if (all || name == nameof(ContrastSettingViewModel.SliderPosition))
            {
                slider.Value = position;
            }
            if (all || name == nameof(ContrastSettingViewModel.SliderDefaultPosition))
            {
                defaultValueBehavior.DefaultValue = viewModel.SliderDefaultPosition;
            }
        }

        // The initial sync runs before either handler is attached, so these assignments do not
        // write back into the view model.
        UpdateAudioVideoState();
        slider.StepFrequency = viewModel.SliderStepSize;
        slider.Maximum = viewModel.SliderMaximum;
        // Minimum is assigned before Value, so a position below the slider's default Minimum is
        // not clamped; the same order is used in the property handler.
        slider.Minimum = viewModel.SliderMinimum;
        slider.Value = viewModel.SliderPosition;
        defaultValueBehavior.DefaultValue = viewModel.SliderDefaultPosition;
        UpdateHeaderValue();

        ((INotifyPropertyChanged)viewModel).PropertyChanged += OnViewModelPropertyChanged;
        // Every change to slider.Value is pushed into SliderPosition, including changes made by
        // OnViewModelPropertyChanged.
        slider.ValueChanged += (_, _) => viewModel.SliderPosition = slider.Value;

        return setting;
    }
}
