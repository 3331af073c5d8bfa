/*
 * Holds a device's audio, effect, dial, LED and ring-color settings as partial properties that the
 * CommunityToolkit.Mvvm source generator fills in with change-notifying setters. A generated
 * setter raises PropertyChanged only when the new value differs from the stored one by default
 * equality. The lowcut, XLR lowcut, expander, compressor, equalizer and BetterMaker toggles also
 * notify IsAnyHardwareEffectActive, and the first microphone's connection flag notifies
 * IsAnyMicrophoneConnected, so bindings to those names re-read them.
 */
using System;
using Windows.UI;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Definitions;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media.Imaging;
using static Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions;
using Color = Windows.UI.Color;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public partial class ObvotoDevicePropertiesViewModel : ObservableObject, IDisposable
{
   /// <summary>
   /// Each of the three low-impedance flags notifies only its own name, so a binding to one does
   /// not refresh when another changes.
   /// </summary>
   [ObservableProperty]
   public partial bool IsLowImpedanceModeOn { get; set; }

   [ObservableProperty]
   public partial bool IsLowImpedanceModeOnHeadphone1 { get; set; }

   [ObservableProperty]
   public partial bool IsLowImpedanceModeOnHeadphone2 { get; set; }

   [ObservableProperty]
   public partial EnumViewModel<SampleRate> SelectedSampleRate { get; set; }

   /// <summary>
   /// The extra attribute makes the generated setter also raise PropertyChanged for
   /// IsAnyHardwareEffectActive whenever this toggle flips, as do the other five toggles marked the
   /// same way.
   /// </summary>
   [ObservableProperty]
   [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
   public partial bool IsLowcutOn { get; set; }

   [ObservableProperty]
   [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
   public partial bool IsLowcutXlrOn { get; set; }

   /// <summary>
   /// Changing only the selected XLR lowcut value does not notify IsAnyHardwareEffectActive; only
   /// IsLowcutXlrOn does.
   /// </summary>
   [ObservableProperty]
   public partial EnumViewModel<LowcutXlrValues> SelectedLowcutXlrValue { get; set; }

   [ObservableProperty]
   public partial bool IsClipguardOn { get; set; }

   [ObservableProperty]
   public partial bool ShowClipguardIndicator { get; set; }

   [ObservableProperty]
   public partial bool IsGainLockOn { get; set; }

   [ObservableProperty]
   public partial EnumViewModel<DialFunction> SelectedDialFunction { get; set; }

   [ObservableProperty]
   [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
   public partial bool IsExpanderOn { get; set; }

   [ObservableProperty]
   [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
   public partial bool IsCompressorOn { get; set; }

   [ObservableProperty]
   [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
   public partial bool IsFourBandEqualizerOn { get; set; }

   [ObservableProperty]
   [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
   public partial bool IsBetterMakerOn { get; set; }

   /// <summary>
   /// Like the XLR lowcut value, this level notifies only its own name, unlike its IsBetterMakerOn
   /// toggle.
   /// </summary>
   [ObservableProperty]
   public partial double BetterMakerValue { get; set; }

   [ObservableProperty]
   public partial EnumViewModel<LedDirection> SelectedLedDirection { get; set; }

   [ObservableProperty]
   public partial EnumViewModel<LedDirection> SelectedOledDirection { get; set; }

   [ObservableProperty]
   public partial double VoxaraLedBrightness { get; set; }

   [ObservableProperty]
   public partial bool VoxaraMuteIndicatorEnabled { get; set; }

   /// <summary>
   /// Color is a struct compared by value, so assigning an identical color raises no notification.
   /// </summary>
   [ObservableProperty]
   public partial Color VoxaraMuteRingColor { get; set; }

   [ObservableProperty]
   public partial Color VoxaraUnmuteRingColor { get; set; }

   [ObservableProperty]
   public partial double LedBrightness { get; set; }

   [ObservableProperty]
   public partial Color GeneralColor { get; set; }

   [ObservableProperty]
   public partial Color MuteColor { get; set; }

   [ObservableProperty]
   public partial Color GainReductionColor { get; set; }

   [ObservableProperty]
   public partial Color MuteBackgroundColor { get; set; }

   [ObservableProperty]
   public partial bool IsVoiceFocusOn { get; set; }

   [ObservableProperty]
   public partial double VoiceFocusValue { get; set; }

   /// <summary>
   /// Changing this flag also raises PropertyChanged for IsAnyMicrophoneConnected.
   /// </summary>
   [ObservableProperty]
   [NotifyPropertyChangedFor(nameof(IsAnyMicrophoneConnected))]
   public partial bool IsMicrophone1Connected { get; set; }
}
