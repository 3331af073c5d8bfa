/*
 * Code-behind for one channel row on the mixing table. It exposes bindable dependency properties
 * for the row's icon, name, subtitle, mute flags, volume, level meter and commands, and it drives
 * visual states from a few private flags. Pointer-hover and keyboard-focus flags feed the channel
 * button state. The two mute sources are merged into one flag that picks the mute background, and
 * the effects flag picks the effects icon state. A theme change resets these states to their
 * defaults and reapplies them. Slider drag changes are broadcast through the default
 * WeakReferenceMessenger, keyed by ChannelId.
 */
using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Windows.System;

namespace Obvoto.WaveLink.Views.MixingTable
{
    public sealed partial class ChannelItemControl : UserControl
    {
        /// <summary>
        /// Of these registrations, only four have change callbacks: IsMuted,
        /// IsObvotoDeviceHardwareInputMuted, ChannelClickCommand and ShowChannelButton. The rest
        /// just store values for whatever binds to them.
        /// </summary>
        public static readonly DependencyProperty ChannelIconProperty = DependencyProperty.Register(nameof(ChannelIcon), typeof(Guid), typeof(ChannelItemControl), new PropertyMetadata(Guid.Empty));
        public static readonly DependencyProperty ChannelIconInputChannelsProperty = DependencyProperty.Register(nameof(ChannelIconInputChannels), typeof(System.Collections.ObjectModel.ObservableCollection<IAsyncInputDescription>), typeof(ChannelItemControl), new PropertyMetadata(null));
        public static readonly DependencyProperty ChannelNameProperty = DependencyProperty.Register(nameof(ChannelName), typeof(string), typeof(ChannelItemControl), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ChannelSubtitleProperty = DependencyProperty.Register(nameof(ChannelSubtitle), typeof(string), typeof(ChannelItemControl), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty ChannelSubtitleWarningProperty = DependencyProperty.Register(nameof(ChannelSubtitleWarning), typeof(string), typeof(ChannelItemControl), new PropertyMetadata(null));
        /// <summary>
        /// Shares OnMuteStateChanged with IsObvotoDeviceHardwareInputMuted, so a change to either
        /// flag recomputes the combined mute flag.
        /// </summary>
        public static readonly DependencyProperty IsMutedProperty = DependencyProperty.Register(nameof(IsMuted), typeof(bool), typeof(ChannelItemControl), new PropertyMetadata(false, OnMuteStateChanged));
        public static readonly DependencyProperty PresenceProperty = DependencyProperty.Register(nameof(Presence), typeof(InputPresence), typeof(ChannelItemControl), new PropertyMetadata(default(InputPresence)));
        public static readonly DependencyProperty IsObvotoDeviceHardwareInputMutedProperty = DependencyProperty.Register(nameof(IsObvotoDeviceHardwareInputMuted), typeof(bool), typeof(ChannelItemControl), new PropertyMetadata(false, OnMuteStateChanged));
        public static readonly DependencyProperty VolumeLevelProperty = DependencyProperty.Register(nameof(VolumeLevel), typeof(float), typeof(ChannelItemControl), new PropertyMetadata(0.0f));
        public static readonly DependencyProperty ShowDragHandleProperty = DependencyProperty.Register(nameof(ShowDragHandle), typeof(Visibility), typeof(ChannelItemControl), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty IsHoverEffectEnabledProperty = DependencyProperty.Register(nameof(IsHoverEffectEnabled), typeof(bool), typeof(ChannelItemControl), new PropertyMetadata(true));
        public static readonly DependencyProperty ShowEffectsButtonProperty = DependencyProperty.Register(nameof(ShowEffectsButton), typeof(Visibility), typeof(ChannelItemControl), new PropertyMetadata(Visibility.Collapsed));
        public static readonly DependencyProperty EffectsCommandProperty = DependencyProperty.Register(nameof(EffectsCommand), typeof(ICommand), typeof(ChannelItemControl), new PropertyMetadata(null));
        /// <summary>
        /// A non-null command switches the row to the clickable channel button, but only while that
        /// button is still collapsed.
        /// </summary>
        public static readonly DependencyProperty ChannelClickCommandProperty = DependencyProperty.Register(nameof(ChannelClickCommand), typeof(ICommand), typeof(ChannelItemControl), new PropertyMetadata(null, OnChannelClickCommandChanged));
        /// <summary>
        /// Defaults to Collapsed, while ShowStaticChannelInfo defaults to Visible. Callbacks run
        /// only on changes, not for defaults, so these two defaults must already be each other's
        /// inverse.
        /// </summary>
        public static readonly DependencyProperty ShowChannelButtonProperty = DependencyProperty.Register(nameof(ShowChannelButton), typeof(Visibility), typeof(ChannelItemControl), new PropertyMetadata(Visibility.Collapsed, OnShowChannelButtonChanged));
        public static readonly DependencyProperty ShowStaticChannelInfoProperty = DependencyProperty.Register(nameof(ShowStaticChannelInfo), typeof(Visibility), typeof(ChannelItemControl), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty IsChannelClickEnabledProperty = DependencyProperty.Register(nameof(IsChannelClickEnabled), typeof(bool), typeof(ChannelItemControl), new PropertyMetadata(true));
        public static readonly DependencyProperty IsChannelInteractiveProperty = DependencyProperty.Register(nameof(IsChannelInteractive), typeof(bool), typeof(ChannelItemControl), new PropertyMetadata(true));
        public static readonly DependencyProperty ChannelIdProperty = DependencyProperty.Register(nameof(ChannelId), typeof(string), typeof(ChannelItemControl), new PropertyMetadata(null));
        public static readonly DependencyProperty HasWindowsAudioEnhancementsProperty =
            DependencyProperty.Register(nameof(HasWindowsAudioEnhancements), typeof(bool), typeof(ChannelItemControl), new PropertyMetadata(false));
        public static readonly DependencyProperty WindowsAudioEnhancementCommandProperty =
            DependencyProperty.Register(nameof(WindowsAudioEnhancementCommand), typeof(ICommand), typeof(ChannelItemControl), new PropertyMetadata(null));

        /// <summary>
        /// True only while the pointer is over the row and IsHoverEffectEnabled allowed the enter
        /// handler to run.
        /// </summary>
        private bool _isCellHover;
        /// <summary>
        /// Set from the focused element's keyboard-focus check, so focus gained in other ways can
        /// leave it false.
        /// </summary>
        private bool _isChannelButtonFocus;
        /// <summary>
        /// The theme the visual states were last applied for. It stays null until the first load,
        /// which lets OnLoaded skip the reapply on first load.
        /// </summary>
        private ElementTheme? _visualStateTheme;
        /// <summary>
        /// These plain fields back non-dependency properties, so their setters compare values by
        /// hand before touching visual states.
        /// </summary>
        private bool _isEffectsActive;
        private bool _isMutedOrHardwareMuted;
        private bool _isSliderDragging;

        public Guid ChannelIcon
        {
            get => (Guid)GetValue(ChannelIconProperty);
            set => SetValue(ChannelIconProperty, value);
        }

        public System.Collections.ObjectModel.ObservableCollection<IAsyncInputDescription> ChannelIconInputChannels
        {
            get => (System.Collections.ObjectModel.ObservableCollection<IAsyncInputDescription>)GetValue(ChannelIconInputChannelsProperty);
            set => SetValue(ChannelIconInputChannelsProperty, value);
        }

        public string ChannelName
        {
            get => (string)GetValue(ChannelNameProperty);
            set => SetValue(ChannelNameProperty, value);
        }

        public string ChannelSubtitle
        {
            get => (string)GetValue(ChannelSubtitleProperty);
            set => SetValue(ChannelSubtitleProperty, value);
        }

        public string ChannelSubtitleWarning
        {
            get => (string)GetValue(ChannelSubtitleWarningProperty);
            set => SetValue(ChannelSubtitleWarningProperty, value);
        }

        public bool IsMuted
        {
            get => (bool)GetValue(IsMutedProperty);
            set => SetValue(IsMutedProperty, value);
        }

        public InputPresence Presence
        {
            get => (InputPresence)GetValue(PresenceProperty);
            set => SetValue(PresenceProperty, value);
        }

        public bool IsObvotoDeviceHardwareInputMuted
        {
            get => (bool)GetValue(IsObvotoDeviceHardwareInputMutedProperty);
            set => SetValue(IsObvotoDeviceHardwareInputMutedProperty, value);
        }

        public float VolumeLevel
        {
            get => (float)GetValue(VolumeLevelProperty);
            set => SetValue(VolumeLevelProperty, value);
        }

        /// <summary>
        /// This property does not use a dependency property. It reads and writes LevelSlider's two
        /// channel values directly, casting them to float on get and assigning left, then right, on
        /// set.
        /// </summary>
        public AudioLevel AudioLevel
        {
            get
            {
                return new AudioLevel((float)LevelSlider.ValueLeft, (float)LevelSlider.ValueRight);
            }
            set
            {
                LevelSlider.ValueLeft = value.Left;
                LevelSlider.ValueRight = value.Right;
            }
        }

        public Visibility ShowDragHandle
        {
            get => (Visibility)GetValue(ShowDragHandleProperty);
            set => SetValue(ShowDragHandleProperty, value);
        }

        public bool IsHoverEffectEnabled
        {
            get => (bool)GetValue(IsHoverEffectEnabledProperty);
            set => SetValue(IsHoverEffectEnabledProperty, value);
        }

        public Visibility ShowEffectsButton
        {
            get => (Visibility)GetValue(ShowEffectsButtonProperty);
            set => SetValue(ShowEffectsButtonProperty, value);
        }

        public ICommand EffectsCommand
        {
            get => (ICommand)GetValue(EffectsCommandProperty);
            set => SetValue(EffectsCommandProperty, value);
        }

        public ICommand ChannelClickCommand
        {
            get => (ICommand)GetValue(ChannelClickCommandProperty);
            set => SetValue(ChannelClickCommandProperty, value);
        }

        public Visibility ShowChannelButton
        {
            get => (Visibility)GetValue(ShowChannelButtonProperty);
            set => SetValue(ShowChannelButtonProperty, value);
        }

        public Visibility ShowStaticChannelInfo
        {
            get => (Visibility)GetValue(ShowStaticChannelInfoProperty);
            set => SetValue(ShowStaticChannelInfoProperty, value);
        }

        public bool IsChannelClickEnabled
        {
            get => (bool)GetValue(IsChannelClickEnabledProperty);
            set => SetValue(IsChannelClickEnabledProperty, value);
        }

        public bool IsChannelInteractive
        {
            get => (bool)GetValue(IsChannelInteractiveProperty);
            set => SetValue(IsChannelInteractiveProperty, value);
        }

        /// <summary>
        /// The setter has no equality check: every assignment, even one that repeats the same
        /// value, sends a message whenever ChannelId is set.
        /// </summary>
        public bool IsSliderDragging
        {
            get => _isSliderDragging;
            set => SetIsSliderDragging(value);
        }

        public bool IsEffectsActive
        {
            get => _isEffectsActive;
            set
            {
                // Returning early avoids re-running an animated GoToState for a value that did not
                // change.
                if (_isEffectsActive == value)
                {
                    return;
                }

                _isEffectsActive = value;
                UpdateEffectsIconState();
            }
        }

        public bool IsMutedOrHardwareMuted
        {
            get => _isMutedOrHardwareMuted;
            set
            {
                if (_isMutedOrHardwareMuted == value)
                {
                    return;
                }

                _isMutedOrHardwareMuted = value;
                UpdateMuteBackgroundState();
            }
        }

        public string ChannelId
        {
            get => (string)GetValue(ChannelIdProperty);
            set => SetValue(ChannelIdProperty, value);
        }

        public bool HasWindowsAudioEnhancements
        {
            get => (bool)GetValue(HasWindowsAudioEnhancementsProperty);
            set => SetValue(HasWindowsAudioEnhancementsProperty, value);
        }

        public ICommand WindowsAudioEnhancementCommand
        {
            get => (ICommand)GetValue(WindowsAudioEnhancementCommandProperty);
            set => SetValue(WindowsAudioEnhancementCommandProperty, value);
        }

        public ChannelItemControl()
        {
            InitializeComponent();
        }

        private void SetIsSliderDragging(bool isDragging)
        {
            _isSliderDragging = isDragging;
            // Without a ChannelId only the field changes, because the message would have no
            // channel to name.
            if (ChannelId != null)
            {
                // The message carries both the channel id and the drag flag, so a listener can
                // tell which row started or stopped dragging.
                WeakReferenceMessenger.Default.Send(new ChannelVolumeSliderDrag(ChannelId, isDragging));
            }
        }

        private void ChannelButton_GotFocus(object sender, RoutedEventArgs e)
        {
            // The pointer-over look for focus depends on the element that actually received focus
            // (OriginalSource), not on the handler's sender. The cast assumes that source is a
            // UIElement.
            var originalSource = (UIElement)e.OriginalSource;
            _isChannelButtonFocus = originalSource.HasKeyboardFocus();
            UpdateChannelButtonStates();
        }

        private void ChannelButton_LostFocus(object sender, RoutedEventArgs e)
        {
            // Losing focus clears the flag however the focus was gained.
            _isChannelButtonFocus = false;
            UpdateChannelButtonStates();
        }

        /// <summary>
        /// The theme handler is attached only while loaded. If the theme changed while the control
        /// was unloaded, for example unloaded in Light and reloaded in Dark, the states are
        /// reapplied here. On first load _visualStateTheme is null, so the reapply is skipped.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            ActualThemeChanged += OnThemeChanged;
            if (_visualStateTheme is { } visualStateTheme &&
                visualStateTheme != ActualTheme)
            {
                OnThemeChanged(this, EventArgs.Empty);
            }
            // Records the current theme so the next load can detect a change that was missed.
            _visualStateTheme = ActualTheme;
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Detaching here is why OnLoaded has to compare themes: changes that happen while
            // unloaded are never delivered.
            ActualThemeChanged -= OnThemeChanged;
        }

        /// <summary>
        /// Jumps, without transitions, to the default button and mute states first. The update
        /// calls that follow then move into their states from those defaults rather than asking for
        /// the state already current. The effects group has no default state set here; it is only
        /// re-entered.
        /// </summary>
        private void OnThemeChanged(FrameworkElement sender, object args)
        {
            _visualStateTheme = ActualTheme;
            VisualStateManager.GoToState(this, "ChannelButtonDefault", false);
            VisualStateManager.GoToState(this, "MuteState_Default", false);

            UpdateChannelButtonStates();
            UpdateMuteBackgroundState();
            UpdateEffectsIconState();
        }

        /// <summary>
        /// With hover disabled, the enter handler leaves _isCellHover false and EditIconButton
        /// untouched. The exit handler still resets both.
        /// </summary>
        private void Root_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            if (!IsHoverEffectEnabled)
            {
                return;
            }
            _isCellHover = true;
            // EditIconButton takes pointer hits only while the row is hovered.
            this.EditIconButton.IsHitTestVisible = true;
            UpdateChannelButtonStates();
        }

        private void Root_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            _isCellHover = false;
            this.EditIconButton.IsHitTestVisible = false;
            UpdateChannelButtonStates();

            // Clears any cursor the drag handle set, in case the pointer left the whole row
            // without first leaving the handle.
            this.ProtectedCursor = null;
        }

        private void DragHandleIcon_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            this.ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeAll);
        }

        private void DragHandleIcon_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            this.ProtectedCursor = null;
        }

        /// <summary>
        /// Pressing sets the move cursor again, and releasing clears it even if the pointer is
        /// still over the handle.
        /// </summary>
        private void DragHandleIcon_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            this.ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeAll);
        }

        private void DragHandleIcon_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            this.ProtectedCursor = null;
        }

        private void UpdateChannelButtonStates()
        {
            // Either hover or keyboard focus gives the pointer-over look. For example, a row
            // focused by keyboard keeps that look after the pointer leaves, until focus is lost.
            string stateName = _isCellHover || _isChannelButtonFocus ? "ChannelButtonPointerOver" : "ChannelButtonNormal";
            VisualStateManager.GoToState(this, stateName, true);
        }

        /// <summary>
        /// Shows the hardware-muted indicator only when the device is muted and the unavailable
        /// indicator for this presence is collapsed, so the two are never visible together. If
        /// muted and the presence reports unavailable, the result is Collapsed.
        /// </summary>
        private Visibility GetHardwareMutedVisibility(bool isHardwareMuted, InputPresence inputPresence)
        {
            if (isHardwareMuted && Obvoto.WaveLink.Views.Resources.Converters.Converters.GetUnavailableVisibility(inputPresence) == Visibility.Collapsed)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// This is the inverse of interactivity: a non-interactive channel shows the unavailable
        /// text, and an interactive one hides it.
        /// </summary>
        internal static Visibility GetUnavailableTextVisibility(bool isChannelInteractive)
        {
            if (!isChannelInteractive)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        private void UpdateEffectsIconState()
        {
            string stateName = IsEffectsActive ? "EffectsActive" : "EffectsInactive";
            VisualStateManager.GoToState(this, stateName, true);
        }

        private void UpdateMuteBackgroundState()
        {
            // Either mute source alone selects the muted background, because
            // IsMutedOrHardwareMuted is the OR of both.
            string stateName = IsMutedOrHardwareMuted ? "MuteState_ChannelOrDeviceMuted" : "MuteState_Unmuted";
            VisualStateManager.GoToState(this, stateName, true);
        }

        private static void OnChannelClickCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Setting the command to null never hides the button again, and an already visible
            // button is left as is.
            if (d is ChannelItemControl control &&
                e.NewValue != null &&
                control.ShowChannelButton == Visibility.Collapsed)
            {
                // Making the button visible also triggers OnShowChannelButtonChanged, which
                // collapses the static info too. The next line sets that same value directly.
                control.ShowChannelButton = Visibility.Visible;
                control.ShowStaticChannelInfo = Visibility.Collapsed;
            }
        }

        private static void OnShowChannelButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ChannelItemControl control)
            {
                // Keeps the static info the exact inverse of the channel button. Because Hidden
                // does not exist in this platform's Visibility enum, any value other than Visible
                // here means Collapsed.
                control.ShowStaticChannelInfo = (Visibility)e.NewValue == Visibility.Visible
                    ? Visibility.Collapsed
                    : Visibility.Visible;
            }
        }

        /// <summary>
        /// Shared by IsMuted and IsObvotoDeviceHardwareInputMuted. The combined flag is recomputed
        /// from both, so either source alone is enough to show the muted background.
        /// </summary>
        private static void OnMuteStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ChannelItemControl control)
            {
                // For example, IsMuted false and hardware muted true gives true. The setter's
                // equality check then skips the state change if the combined value did not change.
                control.IsMutedOrHardwareMuted = control.IsMuted || control.IsObvotoDeviceHardwareInputMuted;
            }
        }

        private string GetEditTooltipText(string name, InputPresence inputPresence)
        {
            // A count of 1 picks the singular text, and a count above 1 picks the plural text with
            // the count, so 3 gives the plural text formatted with the name and 3. Zero or
            // negative counts fall through to the plain edit text.
            return inputPresence.UnavailableInputCount switch
            {
                1 => LocalizedString.GetFormatted("MixingTable_EditChannelWithUnavailableSingularButtonText", name),
                > 1 => LocalizedString.GetFormatted("MixingTable_EditChannelWithUnavailablePluralButtonText", name, inputPresence.UnavailableInputCount),
                _ => LocalizedString.GetFormatted("MixingTable_EditChannelButtonText", name)
            };
        }
    }
}
