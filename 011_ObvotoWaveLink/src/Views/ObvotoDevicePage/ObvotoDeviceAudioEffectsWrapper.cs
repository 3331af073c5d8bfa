/*
 * A WinUI control built on the device property base control that exposes two bindable settings:
 * whether input is available, which defaults to true, and an optional audio effect list view
 * model. A static helper picks that override when one is set and otherwise falls back to the
 * device view model's own list.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Graphics;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage
{
    internal sealed partial class ObvotoDeviceAudioEffectsWrapper : ObvotoDevicePropertyBaseControl
    {
        public ObvotoDeviceAudioEffectsWrapper()
        {
            // Loads the control's XAML-defined content.
            InitializeComponent();
        }

        public bool IsInputAvailable
        {
            // Backed by IsInputAvailableProperty, so it reads true until something sets it.
            get => (bool)GetValue(IsInputAvailableProperty);
            set => SetValue(IsInputAvailableProperty, value);
        }

        public AudioEffectListViewModel? AudioEffectListViewModelOverride
        {
            // A null value here means no override is in effect.
            get => (AudioEffectListViewModel?)GetValue(AudioEffectListViewModelOverrideProperty);
            set => SetValue(AudioEffectListViewModelOverrideProperty, value);
        }

        /// <summary>
        /// For example, a null override with a device view model yields that device's list, while
        /// both null yields null.
        /// </summary>
        public static AudioEffectListViewModel? ResolveAudioEffectListViewModel(
            AudioEffectListViewModel? audioEffectListViewModelOverride,
            ObvotoDeviceViewModel? obvotoDeviceViewModel)
            => audioEffectListViewModelOverride ?? obvotoDeviceViewModel?.AudioEffectListViewModel;
        
        /// <summary>
        /// Registered with a default of true.
        /// </summary>
        public static readonly DependencyProperty IsInputAvailableProperty = 
            DependencyProperty.Register(
                nameof(IsInputAvailable),
                typeof(bool),
                typeof(ObvotoDeviceAudioEffectsWrapper),
                new PropertyMetadata(true));
        
        /// <summary>
        /// Registered with a default of null.
        /// </summary>
        public static readonly DependencyProperty AudioEffectListViewModelOverrideProperty = 
            DependencyProperty.Register(
                nameof(AudioEffectListViewModelOverride),
                typeof(AudioEffectListViewModel),
                typeof(ObvotoDeviceAudioEffectsWrapper),
                new PropertyMetadata(null));
    }
}
