/*
 * Keeps the named elements of the capture device page in step with the page's view model. Connect
 * stores each element as it is created and attaches two-way listeners to the editable ones.
 * Initialize is reached from both the Activated and Loading callbacks, and it runs one full update
 * until StopTracking clears the initialized flag. Values are read through a chain of TryGet
 * methods that walks from the page down to the view model, its audio/video controller and nested
 * info objects, and stops at the first null link. Each Invoke method passes those values to a
 * converter or localization call and writes the result to one element, and CompleteUpdate runs the
 * queued Invoke delegates in one pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using WinRT;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.InfoScreens;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.VideoDevice;
using Obvoto.Studio.ViewModels.AudioVideoInfo;
using Obvoto.Studio.Common.Ui.Controls;
using Obvoto.Studio.Ui;
using Obvoto.Studio.Ui.Converters;
#nullable enable
namespace Obvoto.Studio.Views.Navigation
{
    /// <summary>
    /// A page for capture devices (i.e. video sources)
    /// </summary>
    unsafe internal sealed partial class CaptureDevicePage : Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CaptureDevicePage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.ICaptureDevicePage_Bindings
        {
            /// <summary>
            /// Receives each element built from the page markup together with its connection id. It
            /// converts the element with WinRT As&lt;T&gt; and stores it in the matching objNN
            /// field, which the setter calls later write to. An id with no case, including the gaps
            /// in the numbering, falls through to default and is ignored. If the markup gives an
            /// element a new id, this switch needs a matching case, or the element's field stays
            /// unset.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                // Each id maps to exactly one field. The type named in As<T> must match the
                // element the markup creates under that id.
                switch (connectionId)
                {
                    
                    // This element is only stored. No listener is registered for it, so changes
                    // made on it are not written back through this class.
                    case 14:
                    {
                        obj14 = target.As<global::Microsoft.UI.Xaml.Controls.SplitView>();
                        
                    }
                    break;
                    
                    case 16:
                    {
                        obj16 = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                        
                    }
                    break;
                    
                    case 17:
                    {
                        obj17 = target.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx>();
                        // The listener is registered after the field is assigned, because it is
                        // attached to the stored control. User edits on this segmented control
                        // then flow back to the bound source. Ids 24, 25, 27, 31, 39, 43 and 57
                        // follow the same pattern.
                        bindingsTracking.RegisterTwoWayListener_17(obj17);
                    }
                    break;
                    
                    case 18:
                    {
                        obj18 = target.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>();
                        
                    }
                    break;
                    
                    case 19:
                    {
                        obj19 = target.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>();
                        
                    }
                    break;
                    
                    case 20:
                    {
                        obj20 = target.As<global::Microsoft.UI.Xaml.Controls.ContentControl>();
                        
                    }
                    break;
                    
                    case 21:
                    {
                        obj21 = target.As<global::Microsoft.UI.Xaml.Controls.ContentControl>();
                        
                    }
                    break;
                    
                    case 24:
                    {
                        obj24 = target.As<global::Microsoft.UI.Xaml.Controls.AppBarToggleButton>();
                        // A two-way listener for this toggle button, so its toggled state is
                        // written back to the source.
                        bindingsTracking.RegisterTwoWayListener_24(obj24);
                    }
                    break;
                    
                    case 25:
                    {
                        obj25 = target.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.HorizontalLevelSlider>();
                        // The level slider gets a two-way listener for its value. The GetFormatted
                        // Invoke method also writes its accessible name and tooltip.
                        bindingsTracking.RegisterTwoWayListener_25(obj25);
                    }
                    break;
                    
                    case 26:
                    {
                        // Stored only. No setter in this class writes to obj26.
                        obj26 = target.As<global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterButton>();
                        
                    }
                    break;
                    
                    case 27:
                    {
                        obj27 = target.As<global::Microsoft.UI.Xaml.Controls.AppBarToggleButton>();
                        // This toggle button's state is written back through its listener. Its
                        // tooltip is set from IsPreviewRequested by the ToPreviewToggleTooltip
                        // Invoke method.
                        bindingsTracking.RegisterTwoWayListener_27(obj27);
                    }
                    break;
                    
                    case 28:
                    {
                        obj28 = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                        
                    }
                    break;
                    
                    case 30:
                    {
                        // The ToFullscreenIcon Invoke method writes this icon's glyph.
                        obj30 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                        
                    }
                    break;
                    
                    case 31:
                    {
                        obj31 = target.As<global::Microsoft.UI.Xaml.Controls.AppBarToggleButton>();
                        // A two-way listener for a third toggle button, on the same terms as ids
                        // 24 and 27.
                        bindingsTracking.RegisterTwoWayListener_31(obj31);
                    }
                    break;
                    
                    case 32:
                    {
                        // The ToCameraHudToggleGlyph Invoke method writes this icon's glyph from
                        // IsCameraHudShown.
                        obj32 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                        
                    }
                    break;
                    
                    case 34:
                    {
                        // The ToPreviewToggleGlyph Invoke method writes this icon's glyph. It
                        // reads the same IsPreviewRequested value as the tooltip on obj27.
                        obj34 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                        
                    }
                    break;
                    
                    case 36:
                    {
                        // The ToVolumeMuteIcon Invoke method writes this glyph, and it needs both
                        // the audio volume and the mute flag.
                        obj36 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                        
                    }
                    break;
                    
                    case 37:
                    {
                        obj37 = target.As<global::Microsoft.UI.Xaml.Controls.AppBarButton>();
                        
                    }
                    break;
                    
                    case 38:
                    {
                        obj38 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                        
                    }
                    break;
                    
                    case 39:
                    {
                        obj39 = target.As<global::Obvoto.Studio.Ui.RecordButton>();
                        // The record button gets a two-way listener, so its bound state flows back
                        // to the source.
                        bindingsTracking.RegisterTwoWayListener_39(obj39);
                    }
                    break;
                    
                    case 40:
                    {
                        obj40 = target.As<global::Obvoto.Studio.Ui.LibraryButton>();
                        
                    }
                    break;
                    
                    case 41:
                    {
                        obj41 = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                        
                    }
                    break;
                    
                    case 43:
                    {
                        obj43 = target.As<global::Obvoto.Studio.Ui.AudioVideoPlayer>();
                        // The player gets a two-way listener. The ToVideoPlayerOpacity Invoke
                        // method also sets its Opacity from the controller status.
                        bindingsTracking.RegisterTwoWayListener_43(obj43);
                    }
                    break;
                    
                    case 44:
                    {
                        // The IsRecordingToBorderThickness Invoke method sets this border's
                        // BorderThickness.
                        obj44 = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                        
                    }
                    break;
                    
                    case 45:
                    {
                        // The ToPlaybackOverlayVisibility Invoke method sets this grid's
                        // Visibility.
                        obj45 = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                        
                    }
                    break;
                    
                    case 46:
                    {
                        obj46 = target.As<global::Microsoft.UI.Xaml.Controls.ContentPresenter>();
                        
                    }
                    break;
                    
                    case 53:
                    {
                        // The ToInfoScreen Invoke method replaces this control's Content with
                        // whatever object the converter returns.
                        obj53 = target.As<global::Microsoft.UI.Xaml.Controls.ContentControl>();
                        
                    }
                    break;
                    
                    case 55:
                    {
                        // The GetVideoInUseTooltip Invoke method writes both the accessible name
                        // and the tooltip of this border.
                        obj55 = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                        
                    }
                    break;
                    
                    case 56:
                    {
                        obj56 = target.As<global::Microsoft.UI.Xaml.Controls.DropDownButton>();
                        
                    }
                    break;
                    
                    case 57:
                    {
                        obj57 = target.As<global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton>();
                        // The toggle button gets a two-way listener for its state.
                        bindingsTracking.RegisterTwoWayListener_57(obj57);
                    }
                    break;
                    
                    case 58:
                    {
                        obj58 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                        
                    }
                    break;
                    
                    case 59:
                    {
                        // The ToRecordingFlowButtonIcon Invoke method writes this glyph from the
                        // input signal flag.
                        obj59 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                        
                    }
                    break;
                    
                    case 60:
                    {
                        // The LocalizeResolution Invoke method writes this text from the recording
                        // format and the signal flag.
                        obj60 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                        
                    }
                    break;
                    
                    case 62:
                    {
                        obj62 = target.As<global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl>();
                        
                    }
                    break;
                    
                    case 63:
                    {
                        obj63 = target.As<global::Obvoto.Studio.Ui.RecordingFlyoutControl>();
                        
                    }
                    break;
                    
                    case 64:
                    {
                        // The GetVideoInUseAppName Invoke method writes this text.
                        obj64 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                        
                    }
                    break;
                    
                    case 65:
                    {
                        // The markup object here is a BitmapImage rather than a UI element, and
                        // As<T> converts it the same way.
                        obj65 = target.As<global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage>();
                        
                    }
                    break;
                    
                    case 67:
                    {
                        obj67 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                        
                    }
                    break;
                    
                    case 68:
                    {
                        obj68 = target.As<global::Obvoto.Studio.Ui.DeviceInfoButton>();
                        
                    }
                    break;
                    
                    case 69:
                    {
                        obj69 = target.As<global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl>();
                        
                    }
                    break;
                    
                    case 70:
                    {
                        obj70 = target.As<global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl>();
                        
                    }
                    break;
                    
                    case 71:
                    {
                        obj71 = target.As<global::Microsoft.UI.Xaml.Media.Imaging.BitmapImage>();
                    }
                    break;
                    // Unknown ids are ignored without an error.
                    default:
                        break;
                }
            }
            
            /// <summary>
            /// Always returns null whatever the id or target, so no connection id on this page
            /// yields a nested connector.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {   
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            
            /// <summary>
            /// Initialize component
            /// </summary>
            public void Initialize()
            {
                // The flag makes repeated calls cheap. Activated and Loading can both arrive, but
                // only the first call after construction, or after StopTracking, runs a full
                // Update.
                if (!initialized)
                {
                    
                    // A full refresh from dataRoot happens only on this path. Later calls do
                    // nothing until the flag is cleared.
                    Update();
                }
            }
        
            /// <summary>
            /// Update
            /// </summary>
            public void Update()
            {
                // Pushes every binding from the current dataRoot with NOT_PHASED, so no phase is
                // singled out.
                this.Update_(dataRoot, NOT_PHASED);
                // The flag is set only after Update_ returns. If Update_ throws, the next
                // Initialize tries the full update again.
                initialized = true;
            }
            
            /// <summary>
            /// Detaches from the source without touching the element fields. A later Initialize
            /// rebuilds everything from scratch.
            /// </summary>
            public void StopTracking()
            {
                // Listeners are released before the flag is cleared, so no listener from the old
                // tracking pass stays attached while a new pass could start.
                bindingsTracking.ReleaseAllListeners();
                // With the flag cleared, the next Activated or Loading callback runs Update again.
                initialized = false;
            }

            /// <summary>
            /// The id is not checked. Every call throws.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Every id gives the same ArgumentException, because this page has no elements
                // that can be unloaded on their own.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Returns true when a new root is taken and false for null. It does not clear
            /// initialized, so the caller has to call Update for values from the new root to
            /// appear.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released first, even for a null root. On a false return the old
                // dataRoot stays in place but is no longer tracked.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // The root is converted to the page type. The TryGet chain then reads its
                    // ViewModel.
                    dataRoot = newDataRoot.As<global::Obvoto.Studio.Views.Navigation.CaptureDevicePage>();
                    return true;
                }
                // A null root leaves dataRoot unchanged.
                return false;
            }

            /// <summary>
            /// Window activation only triggers Initialize. The event arguments are not used.
            /// </summary>
            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                // Goes through the initialized flag, so activations after the first one cause no
                // work.
                Initialize();
            }

            /// <summary>
            /// Loading also only calls Initialize. The source element and data are ignored.
            /// </summary>
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                // If Activated has already run, the flag makes this call do nothing.
                Initialize();
            }

            /// <summary>
            /// Holds the element through a weak reference, so the element is not kept alive by this
            /// object.
            /// </summary>
            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.FrameworkElement rootElement)
            {
                // LookupConverter resolves this reference later, on its first call.
                converterLookupRoot = new global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement>(rootElement);
            }

            /// <summary>
            /// Finds a converter by resource key. It looks in the root element's own resources
            /// first and in the application resources otherwise, and casts the result to
            /// IValueConverter.
            /// </summary>
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // The element's resources are resolved only once. Later lookups go straight to the
                // cached dictionary.
                if (localResources == null)
                {
                    global::Microsoft.UI.Xaml.FrameworkElement rootElement;
                    // TryGetTarget writes the element into rootElement if it is still alive.
                    converterLookupRoot.TryGetTarget(out rootElement);
                    // Caches the root element's resource dictionary for every later call.
                    localResources = rootElement.Resources;
                    // The weak reference is dropped once the dictionary is cached, because it is
                    // no longer needed.
                    converterLookupRoot = null;
                }
                // A key found locally shadows the same key in application resources. For example,
                // a key present in both returns the page's entry, and a key only in App resources
                // falls through to Application.Current.Resources.
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(localResources.ContainsKey(key)
                    ? localResources[key]
                    : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }

            /// <summary>
            /// Returns the display name of the selected audio source. The option != null test is
            /// needed because the parent getter returns true even when SelectedGroupedOption is
            /// null. A null option gives false here, and the caller skips its update.
            /// </summary>
            private bool TryGet_ViewModel_AudioSourceSelection_SelectedGroupedOption_DisplayName(out string val)
            {
                global::Obvoto.Studio.ViewModels.AudioSourcePickerItem option;
                if (TryGet_ViewModel_AudioSourceSelection_SelectedGroupedOption(out option) && option != null)
                {
                    val = option.DisplayName;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// Returns true with a null val when the selection view model exists but has no
            /// selected option. Only a missing selection view model gives false.
            /// </summary>
            private bool TryGet_ViewModel_AudioSourceSelection_SelectedGroupedOption(out global::Obvoto.Studio.ViewModels.AudioSourcePickerItem val)
            {
                global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel selection;
                if (TryGet_ViewModel_AudioSourceSelection(out selection) && selection != null)
                {
                    val = selection.SelectedGroupedOption;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// Reads AudioSourceSelection once the view model is reachable. A null
            /// AudioSourceSelection still returns true, and the next getter handles that null.
            /// </summary>
            private bool TryGet_ViewModel_AudioSourceSelection(out global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel viewModel;
                if (TryGet_ViewModel(out viewModel) && viewModel != null)
                {
                    val = viewModel.AudioSourceSelection;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// The shared base of every view-model path. A null page stops the whole chain here
            /// with false.
            /// </summary>
            private bool TryGet_ViewModel(out global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel val)
            {
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage page;
                if (TryGet_(out page) && page != null)
                {
                    // ViewModel can be null with a true return. Each child getter tests for that.
                    val = page.ViewModel;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// Always returns true, even when dataRoot is null. The page != null test in
            /// TryGet_ViewModel is what catches a missing root.
            /// </summary>
            private bool TryGet_(out global::Obvoto.Studio.Views.Navigation.CaptureDevicePage val)
            {
                val = dataRoot;
                return true;
            }

            /// <summary>
            /// A broken path gives false with val set to false. The caller sees the false return
            /// and leaves its target unchanged instead of treating false as a real value.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_IsPreviewRequested(out bool val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.IsPreviewRequested;
                    return true;
                }
                val = false;
                return false;
            }

            /// <summary>
            /// Shared by every controller-based getter. A missing view model gives false, while a
            /// null AudioVideoController gives true with null, and each child getter rejects that.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController(out global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel viewModel;
                if (TryGet_ViewModel(out viewModel) && viewModel != null)
                {
                    val = viewModel.AudioVideoController;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// Follows the same false-on-broken-path rule as IsPreviewRequested.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_IsFullscreen(out bool val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.IsFullscreen;
                    return true;
                }
                val = false;
                return false;
            }

            /// <summary>
            /// Reads IsCameraHudShown only when the controller is non-null.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_IsCameraHudShown(out bool val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.IsCameraHudShown;
                    return true;
                }
                val = false;
                return false;
            }

            /// <summary>
            /// 0f is only a placeholder for a broken path. Callers check the return value before
            /// they use it.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_AudioVolume(out float val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.AudioVolume;
                    return true;
                }
                val = 0f;
                return false;
            }

            /// <summary>
            /// The mute icon reads this flag together with AudioVolume.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_IsAudioMuted(out bool val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.IsAudioMuted;
                    return true;
                }
                val = false;
                return false;
            }

            /// <summary>
            /// Status is a placeholder on a broken path only. Loading is never passed on, because
            /// callers return early on false.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_Status(out global::Obvoto.Studio.ViewModels.AudioVideoStatus val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.Status;
                    return true;
                }
                // This Loading value is never used for display, since the false return stops the
                // caller first.
                val = global::Obvoto.Studio.ViewModels.AudioVideoStatus.Loading;
                return false;
            }

            /// <summary>
            /// The border thickness is driven by this flag.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_IsRecording(out bool val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.IsRecording;
                    return true;
                }
                val = false;
                return false;
            }

            /// <summary>
            /// Can return true with a null PermissionScreenViewModel. The visibility and
            /// info-screen converters then receive null as their first argument.
            /// </summary>
            private bool TryGet_ViewModel_PermissionScreenViewModel(out global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel viewModel;
                if (TryGet_ViewModel(out viewModel) && viewModel != null)
                {
                    val = viewModel.PermissionScreenViewModel;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// A null AppUsingVideoDevice still returns true, so the converters get null appInfo
            /// rather than skipping.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_AppUsingVideoDevice(out global::Obvoto.BaseClasses.Core.AppInfo.AppInfo val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.AppUsingVideoDevice;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// The selected device must be non-null to reach Name. A null device gives false, and
            /// the in-use tooltip is not rewritten.
            /// </summary>
            private bool TryGet_ViewModel_SelectedVideoDevice_Name(out string val)
            {
                global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel device;
                if (TryGet_ViewModel_SelectedVideoDevice(out device) && device != null)
                {
                    val = device.Name;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// Returns true with null when no device is selected. The Name getter then returns
            /// false.
            /// </summary>
            private bool TryGet_ViewModel_SelectedVideoDevice(out global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel viewModel;
                if (TryGet_ViewModel(out viewModel) && viewModel != null)
                {
                    val = viewModel.SelectedVideoDevice;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// On a broken path this gives the VideoFormat default with false, and the caller does
            /// not use that value.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(out global::Obvoto.Studio.DataTypes.VideoFormat val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel previewInfo;
                if (TryGet_ViewModel_AudioVideoController_Info_VideoPreviewInfo(out previewInfo) && previewInfo != null)
                {
                    val = previewInfo.Format;
                    return true;
                }
                val = default(global::Obvoto.Studio.DataTypes.VideoFormat);
                return false;
            }

            /// <summary>
            /// Steps from Info to VideoPreviewInfo. A null Info gives false here.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_Info_VideoPreviewInfo(out global::Obvoto.Studio.ViewModels.AudioVideoInfo.VideoPreviewInfoViewModel val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel info;
                if (TryGet_ViewModel_AudioVideoController_Info(out info) && info != null)
                {
                    val = info.VideoPreviewInfo;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// The common step for the preview, signal and recording branches below.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_Info(out global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.Info;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// One of the four inputs to the in-use tooltip.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_IsVideoFormatSetByOtherApp(out bool val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (TryGet_ViewModel_AudioVideoController(out controller) && controller != null)
                {
                    val = controller.IsVideoFormatSetByOtherApp;
                    return true;
                }
                val = false;
                return false;
            }

            /// <summary>
            /// Both the recording icon and the resolution text depend on this flag. A broken signal
            /// path stops both.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(out bool val)
            {
                global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel signalInfo;
                if (TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo(out signalInfo) && signalInfo != null)
                {
                    val = signalInfo.HasSignal;
                    return true;
                }
                val = false;
                return false;
            }

            /// <summary>
            /// Steps from Info to InputSignalInfo, and returns true with null if the info object
            /// exists but has no signal info.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo(out global::Obvoto.Studio.ViewModels.InputSignalInfoViewModel val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel info;
                if (TryGet_ViewModel_AudioVideoController_Info(out info) && info != null)
                {
                    val = info.InputSignalInfo;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// This is the recording format, not the preview format used by the in-use tooltip.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_Info_RecordingInfo_Format(out global::Obvoto.Studio.DataTypes.VideoFormat val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel recordingInfo;
                if (TryGet_ViewModel_AudioVideoController_Info_RecordingInfo(out recordingInfo) && recordingInfo != null)
                {
                    val = recordingInfo.Format;
                    return true;
                }
                val = default(global::Obvoto.Studio.DataTypes.VideoFormat);
                return false;
            }

            /// <summary>
            /// Steps from Info to RecordingInfo, with the same null rules as the other Info
            /// children.
            /// </summary>
            private bool TryGet_ViewModel_AudioVideoController_Info_RecordingInfo(out global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel val)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoInfo.AudioVideoInfoViewModel info;
                if (TryGet_ViewModel_AudioVideoController_Info(out info) && info != null)
                {
                    val = info.RecordingInfo;
                    return true;
                }
                val = null;
                return false;
            }

            /// <summary>
            /// Builds the level slider's accessible name and tooltip from a localized format string
            /// and the selected audio source name. If the name can't be reached, including when no
            /// option is selected, it returns early and the previous text stays.
            /// </summary>
            private void Invoke_Obvoto_BaseClasses_WinUI_Localization_LocalizedString_M_GetFormatted_1612201017(int phase)
            {
                // The localization key that GetFormatted fills with the display name.
                string key = "Main_PreviewVolumeWithDevice";
                string displayName;
                if (!TryGet_ViewModel_AudioSourceSelection_SelectedGroupedOption_DisplayName(out displayName))
                {
                    return;
                }
                string result = global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString.GetFormatted(key, displayName);
                // Writes only when phase has bit 0, 30 or 31 set. For example, phase 1 gives 1 &
                // mask = 1 and writes, while phase 2 (bit 1 only) gives 0 and skips. Every Invoke
                // method below uses this same mask.
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    // The same string goes to both the accessible name and the tooltip, so screen
                    // readers and hover text match.
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj25, result, null);
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj25, result, null);
                }
            }

            /// <summary>
            /// Reads IsPreviewRequested and sets obj27's tooltip. A broken controller path leaves
            /// the tooltip as it was.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToPreviewToggleTooltip_1384087700(int phase)
            {
                bool isPreviewRequested;
                if (!TryGet_ViewModel_AudioVideoController_IsPreviewRequested(out isPreviewRequested))
                {
                    return;
                }
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToPreviewToggleTooltip(isPreviewRequested);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj27, result, null);
                }
            }

            /// <summary>
            /// Converts the fullscreen flag into a glyph string for obj30.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToFullscreenIcon_630275621(int phase)
            {
                bool isFullscreen;
                if (!TryGet_ViewModel_AudioVideoController_IsFullscreen(out isFullscreen))
                {
                    return;
                }
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToFullscreenIcon(isFullscreen);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj30, result, null);
                }
            }

            /// <summary>
            /// Maps IsCameraHudShown to the glyph shown on obj32.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToCameraHudToggleGlyph_2230179468(int phase)
            {
                bool isCameraHudShown;
                if (!TryGet_ViewModel_AudioVideoController_IsCameraHudShown(out isCameraHudShown))
                {
                    return;
                }
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToCameraHudToggleGlyph(isCameraHudShown);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj32, result, null);
                }
            }

            /// <summary>
            /// Uses the same flag as the preview tooltip method but targets obj34. Both must run to
            /// keep icon and tooltip in agreement.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToPreviewToggleGlyph_1384087700(int phase)
            {
                bool isPreviewRequested;
                if (!TryGet_ViewModel_AudioVideoController_IsPreviewRequested(out isPreviewRequested))
                {
                    return;
                }
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToPreviewToggleGlyph(isPreviewRequested);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj34, result, null);
                }
            }

            /// <summary>
            /// The glyph depends on two values. If either the volume or the mute flag can't be
            /// read, the method returns before calling the converter, and obj36 keeps its old
            /// glyph.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToVolumeMuteIcon_989942193(int phase)
            {
                float audioVolume;
                if (!TryGet_ViewModel_AudioVideoController_AudioVolume(out audioVolume))
                {
                    return;
                }
                bool isAudioMuted;
                if (!TryGet_ViewModel_AudioVideoController_IsAudioMuted(out isAudioMuted))
                {
                    return;
                }
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToVolumeMuteIcon(audioVolume, isAudioMuted);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj36, result, null);
                }
            }

            /// <summary>
            /// Sets the player's Opacity from the controller status. Status is a value type, so a
            /// reachable controller always supplies a real status.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToVideoPlayerOpacity_1523675148(int phase)
            {
                global::Obvoto.Studio.ViewModels.AudioVideoStatus status;
                if (!TryGet_ViewModel_AudioVideoController_Status(out status))
                {
                    return;
                }
                double result = global::Obvoto.Studio.Ui.Converters.Converter.ToVideoPlayerOpacity(status);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(obj43, result);
                }
            }

            /// <summary>
            /// Chooses the border thickness of obj44 from whether recording is active.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_IsRecordingToBorderThickness_2139393419(int phase)
            {
                bool isRecording;
                if (!TryGet_ViewModel_AudioVideoController_IsRecording(out isRecording))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Thickness result = global::Obvoto.Studio.Ui.Converters.Converter.IsRecordingToBorderThickness(isRecording);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_BorderThickness(obj44, result);
                }
            }

            /// <summary>
            /// Combines the permission screen view model with the status to set obj45's Visibility.
            /// The permission screen may be null with a true return, and the converter receives it
            /// as is.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToPlaybackOverlayVisibility1_2973665026(int phase)
            {
                global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel permissionScreen;
                if (!TryGet_ViewModel_PermissionScreenViewModel(out permissionScreen))
                {
                    return;
                }
                global::Obvoto.Studio.ViewModels.AudioVideoStatus status;
                if (!TryGet_ViewModel_AudioVideoController_Status(out status))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility result = global::Obvoto.Studio.Ui.Converters.Converter.ToPlaybackOverlayVisibility(permissionScreen, status);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj45, result);
                }
            }

            /// <summary>
            /// Needs three inputs. The controller is fetched again even though a successful Status
            /// read already passed through it, because the converter takes the controller object
            /// itself.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(int phase)
            {
                global::Obvoto.Studio.ViewModels.InfoScreens.NoAudioVideoPermissionsScreenViewModel permissionScreen;
                if (!TryGet_ViewModel_PermissionScreenViewModel(out permissionScreen))
                {
                    return;
                }
                global::Obvoto.Studio.ViewModels.AudioVideoStatus status;
                if (!TryGet_ViewModel_AudioVideoController_Status(out status))
                {
                    return;
                }
                global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel controller;
                if (!TryGet_ViewModel_AudioVideoController(out controller))
                {
                    return;
                }
                // The converter returns any object, and it is placed straight into obj53's
                // Content.
                object result = global::Obvoto.Studio.Ui.Converters.Converter.ToInfoScreen(permissionScreen, status, controller);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj53, result, null);
                }
            }

            /// <summary>
            /// Needs four inputs: the app using the device, the device name, the preview format and
            /// the other-app flag. Any unreachable link returns early, and obj55 keeps its previous
            /// tooltip and name.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTooltip_3880372755(int phase)
            {
                global::Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo;
                if (!TryGet_ViewModel_AudioVideoController_AppUsingVideoDevice(out appInfo))
                {
                    return;
                }
                string deviceName;
                if (!TryGet_ViewModel_SelectedVideoDevice_Name(out deviceName))
                {
                    return;
                }
                global::Obvoto.Studio.DataTypes.VideoFormat format;
                // Uses the preview format. The resolution text further down uses the recording
                // format instead.
                if (!TryGet_ViewModel_AudioVideoController_Info_VideoPreviewInfo_Format(out format))
                {
                    return;
                }
                bool isSetByOtherApp;
                if (!TryGet_ViewModel_AudioVideoController_IsVideoFormatSetByOtherApp(out isSetByOtherApp))
                {
                    return;
                }
                // appInfo may be null here, because its getter returns true for a null
                // AppUsingVideoDevice.
                string result = global::Obvoto.Studio.Ui.Converters.Converter.GetVideoInUseTooltip(appInfo, deviceName, format, isSetByOtherApp);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj55, result, null);
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(obj55, result, null);
                }
            }

            /// <summary>
            /// Picks the recording button glyph from whether an input signal is present.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_ToRecordingFlowButtonIcon_2325564179(int phase)
            {
                bool hasSignal;
                if (!TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(out hasSignal))
                {
                    return;
                }
                string result = global::Obvoto.Studio.Ui.Converters.Converter.ToRecordingFlowButtonIcon(hasSignal);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj59, result, null);
                }
            }

            /// <summary>
            /// Both the recording format and the signal flag must be reachable. If either is not,
            /// obj60's text stays unchanged.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_LocalizeResolution_4252739309(int phase)
            {
                global::Obvoto.Studio.DataTypes.VideoFormat format;
                if (!TryGet_ViewModel_AudioVideoController_Info_RecordingInfo_Format(out format))
                {
                    return;
                }
                bool hasSignal;
                if (!TryGet_ViewModel_AudioVideoController_Info_InputSignalInfo_HasSignal(out hasSignal))
                {
                    return;
                }
                string result = global::Obvoto.Studio.Ui.Converters.Converter.LocalizeResolution(format, hasSignal);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj60, result, null);
                }
            }

            /// <summary>
            /// Writes the name of the app using the video device into obj64. A null appInfo is
            /// passed through to the converter.
            /// </summary>
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseAppName_2363866518(int phase)
            {
                global::Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo;
                if (!TryGet_ViewModel_AudioVideoController_AppUsingVideoDevice(out appInfo))
                {
                    return;
                }
                string result = global::Obvoto.Studio.Ui.Converters.Converter.GetVideoInUseAppName(appInfo);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj64, result, null);
                }
            }

            /// <summary>
            /// Runs every queued function binding with the given phase, then leaves an empty queue.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                // Takes the current queue before iterating.
                global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> pending = PendingFunctionBindings;
                // A fresh dictionary replaces the queue first, so a binding queued while the old
                // ones run goes into the new dictionary. It does not modify the one being
                // enumerated, which would otherwise throw during foreach. Because the queue is
                // keyed by string, a binding queued twice under the same key runs only once.
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                // Delegates run in dictionary enumeration order, which is not guaranteed, so no
                // Invoke method should rely on another having run first.
                foreach (InvokeFunctionDelegate function in pending.Values)
                {
                    // Each delegate receives the same phase, so the bit-0/30/31 mask in every
                    // Invoke method decides whether its element is written.
                    function.Invoke(phase);
                }
            }
        }
    }
}
