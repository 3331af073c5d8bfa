#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.MixingTable
{
    /// <summary>
    /// MixingTableMixElement
    /// </summary>
    public sealed partial class MixingTableMixElement : global::Microsoft.UI.Xaml.Controls.UserControl, global::CommunityToolkit.Mvvm.Messaging.IRecipient<Obvoto.WaveLink.DataTypes.ChannelVolumeSliderDrag>
    {
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(ViewModel), typeof(global::Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel), typeof(global::Obvoto.WaveLink.Views.MixingTable.MixingTableMixElement), new global::Microsoft.UI.Xaml.PropertyMetadata(null, ViewModelChangedCallback));

        /// <summary>
        /// Gets or sets the View Model which contains all operations available for
        /// this view.
        /// </summary>
        public global::Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel)GetValue(ViewModelProperty);
            }

            set
            {
                SetValue(ViewModelProperty, value);
            }
        }

        private static void ViewModelChangedCallback(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
        {
            // When the ViewModel changes on the control itself (e.g. during container recycling),
            // move the event subscription from the old ViewModel to the new one
            if (d is not MixingTableMixElement control)
            {
                return;
            }

            if (e.OldValue is Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel oldViewModel)
            {
                control.UnsubscribeFromViewModelEvents(oldViewModel);
            }

            if (e.NewValue is Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel newViewModel)
            {
                control.SubscribeToViewModelEvents(newViewModel);
            }
        }

        private bool _isHover;
        private bool _isFocus;
        private bool _isSubscribedToViewModelEvents;
        private bool _isMessengerRegistered;
        private ElementTheme? _visualStateTheme;

        // Tracks whether the user is dragging the volume slider (see SetIsSliderDragging)
        private bool _isSliderDragging;

        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether the volume level slider is currently being interacted with
        /// </summary>
        public bool IsSliderDragging
        {
            get => _isSliderDragging;
            set => SetIsSliderDragging(value);
        }

        #endregion // Properties

        #region Constructors
        /// <summary>
        /// Constructor of the MixingTableMixElement
        ///
        /// This is a UserControl which visualizes an Input-Channel within
        /// a mix of the mixing table.
        /// </summary>
        public MixingTableMixElement()
        {
            InitializeComponent();
        }

        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Called by the framework when the elements gets loaded.
        /// </summary>
        /// <param name="sender">Element which triggered the event.</param>
        /// <param name="e">Additional event data.</param>
        private void MixingTableMixElement_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            Bindings.Initialize();
            SubscribeToViewModelEvents(ViewModel);

            // Subscribe to theme changed event
            ActualThemeChanged -= OnThemeChanged;
            ActualThemeChanged += OnThemeChanged;

            // If the theme has changed, update the visual state
            if (_visualStateTheme != null)
            {
                var previousTheme = _visualStateTheme ?? ElementTheme.Dark;

                if (previousTheme != ActualTheme)
                {
                    OnThemeChanged(this, new EventArgs());
                }
            }

            _visualStateTheme = ActualTheme;

            if (!_isMessengerRegistered)
            {
                CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default.Register<Obvoto.WaveLink.DataTypes.ChannelVolumeSliderDrag>(this);
                _isMessengerRegistered = true;
            }
        }

        private void SubscribeToViewModelEvents(Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel? viewModel)
        {
            if (viewModel == null || _isSubscribedToViewModelEvents)
            {
                return;
            }

            _isSubscribedToViewModelEvents = true;
            viewModel.PropertyChanged += OnViewModelPropertyChanged;

            // Catch up on any state changes that happened before the subscription
            UpdateControlStates();
        }

        private void UnsubscribeFromViewModelEvents(Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableElementViewModel? viewModel)
        {
            if (viewModel == null || !_isSubscribedToViewModelEvents)
            {
                return;
            }

            _isSubscribedToViewModelEvents = false;
            viewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }

        /// <summary>
        /// Called by the framework when the element gets unloaded.
        /// </summary>
        /// <param name="sender">Element which triggered the event.</param>
        /// <param name="e">Additional event data.</param>
        private void MixingTableMixElement_Unloaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Calling this on the visual-tree Unloaded is a no-op when the control stays alive but is temporarily removed (e.g. container recycling)
            if (IsLoaded)
            {
                return;
            }

            Bindings.StopTracking();
            UnsubscribeFromViewModelEvents(ViewModel);
            ActualThemeChanged -= OnThemeChanged;

            if (_isMessengerRegistered)
            {
                CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default.Unregister<Obvoto.WaveLink.DataTypes.ChannelVolumeSliderDrag>(this);
                _isMessengerRegistered = false;
            }
        }

        /// <summary>
        /// Starts or ends our dragging animation
        /// </summary>
        /// <param name="isDragging">Dragging start or ended.</param>
        private void SetIsSliderDragging(bool isDragging)
        {
            _isSliderDragging = isDragging;

            _ = global::Microsoft.UI.Xaml.VisualStateManager.GoToState(this, isDragging ? "IsDraggingSlider" : "IsNotDraggingSlider", true);
        }

        /// <summary>
        /// Updates the brushes end-point based on the Volume level. This is a workaround
        /// because the fill levels of the sliders are flipped in the mix as well.
        /// </summary>
        /// <param name="volumeLevel">The Volume Level.</param>
        /// <param name="inputChannelVolume">The input channel volume.</param>
        /// <param name="isMuted">Indicates whether or not this input channel is muted in the mix.</param>
        /// <returns>Returns the Brushes endpoint.</returns>
        private global::Windows.Foundation.Point UpdateBrushEndPoint(float volumeLevel, float inputChannelVolume, bool isMuted)
        {
            int mixInt = isMuted ? 0 : 1;
            // Slider is flipped so any changes to the volume level must result in updating the gradient
            return new global::Windows.Foundation.Point(0.5, 1 - volumeLevel * inputChannelVolume * mixInt);
        }

        /// <summary>
        /// Updates visual state triggers when UI properties change.
        /// </summary>
        /// <param name="sender">The element that triggered the event.</param>
        /// <param name="e">The property that changed.</param>
        private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsMuted):
                case nameof(ViewModel.IsInMix):
                case nameof(ViewModel.VolumeLevel):
                case nameof(ViewModel.ChannelIsMuted):
                case nameof(ViewModel.ChannelIsDeviceHardwareMuted):
                case nameof(ViewModel.AlwaysShowSliders):
                    UpdateControlStates();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the state the mute indicator should display in.
        /// </summary>
        private string GetMuteState()
        {
            if (ViewModel?.IsMuted ?? false)
            {
                return "MuteState_ChannelMutedInMix";
            }

            if ((ViewModel?.ChannelIsMuted ?? false) || (ViewModel?.ChannelIsDeviceHardwareMuted ?? false))
            {
                return "MuteState_ChannelOrDeviceMuted";
            }

            return "MuteState_Unmuted";
        }

        /// <summary>
        /// Returns the state that the slider should show in.
        /// </summary>
        private string GetSliderState()
        {
            // Keep the slider visible while the pointer is over the element, while it holds keyboard
            // focus or while sliders are always shown.
            return _isHover || _isFocus || (ViewModel?.AlwaysShowSliders ?? false) ? "ShowLevelSlider" : "ShowVolumeDisplay";
        }

        /// <summary>
        /// Returns the states to display the close button in.
        /// </summary>
        private string GetCloseButtonState()
        {
            return _isHover || _isFocus ? "ShowDeleteButton" : "HideDeleteButton";
        }

        /// <summary>
        /// Returns the state to display the add to mix button in.
        /// </summary>
        private string GetAddToMixButtonState()
        {
            return _isHover || _isFocus ? "ShowAddToMixButton" : "HideAddToMixButton";
        }

        /// <summary>
        /// Triggered when the mouse pointer enters this element
        /// </summary>
        /// <param name="sender">The element that triggered the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnPointerEntered(object sender, global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            _isHover = true;
            UpdateControlStates();
        }

        /// <summary>
        /// Triggered when the mouse pointer leaves this element
        /// </summary>
        /// <param name="sender">The element that triggered the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnPointerExited(object sender, global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            _isHover = false;
            UpdateControlStates();
        }

        private void OnGotFocus(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Only count focus that was reached by keyboard
            var element = (global::Microsoft.UI.Xaml.UIElement)e.OriginalSource;
            _isFocus = Obvoto.BaseClasses.WinUI.Extensions.FrameworkElementExtensions.HasKeyboardFocus(element);
            UpdateControlStates();
        }

        private void OnLostFocus(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            _isFocus = false;
            UpdateControlStates();
        }

        private void UpdateControlStates()
        {
            // Update slider states
            _ = global::Microsoft.UI.Xaml.VisualStateManager.GoToState(this, GetSliderState(), true);

            // Update close button
            _ = global::Microsoft.UI.Xaml.VisualStateManager.GoToState(this, GetCloseButtonState(), true);

            // Update add to mix button
            _ = global::Microsoft.UI.Xaml.VisualStateManager.GoToState(this, GetAddToMixButtonState(), true);

            // Update mute state
            _ = global::Microsoft.UI.Xaml.VisualStateManager.GoToState(this, GetMuteState(), true);
        }

        private string GetVolumeLevelText(float volumeLevel)
        {
            return volumeLevel.ToString("P0");
        }

        private string GetAddToMixToolTip(bool isAddToMixBlocked)
        {
            if (!isAddToMixBlocked)
            {
                return LocalizedString.Get("MixingTable_AddChannelToMixButtonText");
            }

            return Obvoto.WaveLink.Views.Resources.FeedbackLoopPresentation.CannotAddText;
        }

        private string GetAddToMixHelpText(bool isAddToMixBlocked)
        {
            if (!isAddToMixBlocked)
            {
                return string.Empty;
            }

            return Obvoto.WaveLink.Views.Resources.FeedbackLoopPresentation.CannotAddText;
        }

        /// <summary>
        /// Called when the theme changed.
        /// </summary>
        /// <param name="sender">Element which triggered the event.</param>
        /// <param name="args">Additional Event Args.</param>
        private void OnThemeChanged(global::Microsoft.UI.Xaml.FrameworkElement sender, object args)
        {
            _visualStateTheme = ActualTheme;

            // This really just exists because changing the theme won't move all the elements out of the previously activated state
            _ = global::Microsoft.UI.Xaml.VisualStateManager.GoToState(this, "MuteState_Default", false);

            UpdateControlStates();
        }

        private static bool AnySupported(params bool[] properties) => properties.Any(p => p);

        private global::Microsoft.UI.Xaml.Visibility ShowContextMenu(bool isDuckingActive, Obvoto.WaveLink.ViewModels.Misc.SupportedProperty<bool> lowLatencyMonitoring)
        {
            return AnySupported(
                isDuckingActive,
                lowLatencyMonitoring.IsSupported) ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed;
        }

        private global::Microsoft.UI.Xaml.Visibility HideContextMenu(bool isDuckingActive, Obvoto.WaveLink.ViewModels.Misc.SupportedProperty<bool> lowLatencyMonitoring)
        {
            return AnySupported(
                isDuckingActive,
                lowLatencyMonitoring.IsSupported) ? global::Microsoft.UI.Xaml.Visibility.Collapsed : global::Microsoft.UI.Xaml.Visibility.Visible;
        }
        #endregion // Methods

        #region Messenger
        /// <summary>
        /// Runs whenever the slider starts or stops being dragged
        /// </summary>
        /// <param name="message">Dragging context</param>
        void CommunityToolkit.Mvvm.Messaging.IRecipient<Obvoto.WaveLink.DataTypes.ChannelVolumeSliderDrag>.Receive(Obvoto.WaveLink.DataTypes.ChannelVolumeSliderDrag message)
        {
            if (ViewModel?.ChannelId == message.ChannelId)
            {
                SetIsSliderDragging(message.IsDragging);
            }
        }
        #endregion // Messenger
    }
}

#pragma warning restore 1591
