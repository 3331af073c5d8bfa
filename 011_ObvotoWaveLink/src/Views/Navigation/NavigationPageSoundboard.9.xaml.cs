/*
 * Wires the soundboard page's XAML elements to typed fields and pushes view-model values into two
 * of them as text. Connect runs once per element with a numeric id; it stores the cast element
 * and, for six editable controls, hands it to bindingsTracking for two-way listening. SetDataRoot
 * stores the page, and Initialize, Activated or Loading then run one full Update pass;
 * StopTracking clears the initialized flag so that a later Initialize runs the pass again. Values
 * are read through nested TryGet helpers that step from the page to its view model to the selected
 * pad or intro option, and each returns false with a default when a link is missing.
 * LookupConverter finds converters in the root element's resources first and the application's
 * resources second.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Models.MixingTable;
using Obvoto.WaveLink.Views.Resources;
using Obvoto.WaveLink.Views.Controls;
using Obvoto.WaveLink.Views.Soundboard;
using WinRT;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

namespace Obvoto.WaveLink.Views.Navigation
{
    partial class NavigationPageSoundboard
    {
        private partial class NavigationPageSoundboard_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, INavigationPageSoundboard_Bindings
        {
            /// <summary>
            /// Starts empty for each bindings object and maps a string key to an
            /// InvokeFunctionDelegate; none of the methods shown here add or read entries.
            /// </summary>
            private Dictionary<string, NavigationPageSoundboard_obj1_Bindings.InvokeFunctionDelegate> PendingFunctionBindings = new();

            /// <summary>
            /// The tracking helper is given this instance, so the listeners it registers later can
            /// refer back to the same bindings object whose fields Connect fills.
            /// </summary>
            public NavigationPageSoundboard_obj1_Bindings()
            {
                this.bindingsTracking = new NavigationPageSoundboard_obj1_BindingsTracking(this);
            }

            /// <summary>
            /// Called once per connected element, and it must run before Update, because the Invoke
            /// methods write through fields such as obj20 and obj23 that are only assigned here.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                // Ids run from 13 to 174 with gaps, and each case fits one element type; for
                // example id 22 stores a Slider and id 65 stores a ComboBox.
                switch (connectionId)
                {
                case 13:
                    // As<T> casts the incoming WinRT object to the type this id is expected to
                    // carry, so the field holds the projected control type rather than a plain
                    // object.
                    this.obj13 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                    break;
                case 14:
                    this.obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 15:
                    this.obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                    break;
                case 16:
                    this.obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                    break;
                case 17:
                    this.obj17 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 18:
                    this.obj18 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 19:
                    this.obj19 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 20:
                    // obj20 is the TextBlock whose Text the SoundCountText invoke method sets from
                    // the sound count and the selected count.
                    this.obj20 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 21:
                    // AppBarToggleButton under id 21 is one of the six ids that also get a two-way
                    // listener; the others are 22, 65, 73, 75 and 92.
                    this.obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.AppBarToggleButton>(target);
                    // The listener is registered right after the field is assigned, so the tracker
                    // listens on the exact element instance that XAML passed in, not on an older
                    // one.
                    this.bindingsTracking.RegisterTwoWayListener_21(this.obj21);
                    break;
                case 22:
                    this.obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                    // Slider 22 gets a two-way listener, while the other sliders (55, 59, 61) are
                    // only stored, so only this one is registered for changes flowing back from
                    // the control.
                    this.bindingsTracking.RegisterTwoWayListener_22(this.obj22);
                    break;
                case 23:
                    // obj23 is the TextBlock that FormatPercent writes to, filled from the view
                    // model's MasterVolume.
                    this.obj23 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 24:
                    this.obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 25:
                    this.obj25 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(target);
                    break;
                case 26:
                    this.obj26 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                    break;
                case 28:
                    this.obj28 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 29:
                    this.obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    break;
                case 30:
                    this.obj30 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 31:
                    this.obj31 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 32:
                    this.obj32 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 33:
                    this.obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 34:
                    this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 36:
                    this.obj36 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 37:
                    this.obj37 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 39:
                    this.obj39 = global::WinRT.CastExtensions.As<global::Obvoto.WaveLink.Views.Soundboard.EmojiPickerView>(target);
                    break;
                case 40:
                    this.obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 41:
                    this.obj41 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 42:
                    this.obj42 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 43:
                    this.obj43 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Image>(target);
                    break;
                case 45:
                    this.obj45 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 46:
                    this.obj46 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    break;
                case 47:
                    this.obj47 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 48:
                    this.obj48 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 49:
                    this.obj49 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 50:
                    this.obj50 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                    break;
                case 51:
                    this.obj51 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                    break;
                case 52:
                    this.obj52 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                    break;
                case 53:
                    this.obj53 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.RadioButton>(target);
                    break;
                case 55:
                    this.obj55 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                    break;
                case 56:
                    this.obj56 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.NumberBox>(target);
                    break;
                case 57:
                    this.obj57 = global::WinRT.CastExtensions.As<global::Obvoto.WaveLink.Views.Soundboard.WaveformTrimEditor>(target);
                    break;
                case 59:
                    this.obj59 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                    break;
                case 61:
                    this.obj61 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                    break;
                case 62:
                    this.obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 63:
                    this.obj63 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 65:
                    this.obj65 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                    // ComboBox 65 is registered for two-way tracking, so changes to it can be
                    // picked up by bindingsTracking as well as set from it.
                    this.bindingsTracking.RegisterTwoWayListener_65(this.obj65);
                    break;
                case 69:
                    this.obj69 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                    break;
                case 73:
                    this.obj73 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                    // Toggle switches 73 and 75 are each registered separately, so each toggle
                    // gets its own listener.
                    this.bindingsTracking.RegisterTwoWayListener_73(this.obj73);
                    break;
                case 75:
                    this.obj75 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(target);
                    this.bindingsTracking.RegisterTwoWayListener_75(this.obj75);
                    break;
                case 77:
                    this.obj77 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.DropDownButton>(target);
                    break;
                case 78:
                    this.obj78 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Viewbox>(target);
                    break;
                case 79:
                    this.obj79 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 80:
                    this.obj80 = global::WinRT.CastExtensions.As<global::Obvoto.WaveLink.Views.Resources.InputChannelIcon>(target);
                    break;
                case 82:
                    this.obj82 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    break;
                case 83:
                    this.obj83 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 84:
                    this.obj84 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.HyperlinkButton>(target);
                    break;
                case 85:
                    this.obj85 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 86:
                    this.obj86 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 87:
                    this.obj87 = global::WinRT.CastExtensions.As<global::Obvoto.WaveLink.Views.Soundboard.SoundboardIntroDemo>(target);
                    break;
                case 88:
                    this.obj88 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 89:
                    this.obj89 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                    break;
                case 90:
                    this.obj90 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 92:
                    this.obj92 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBox>(target);
                    // TextBox 92 is registered for two-way tracking, but TextBox 69 above is only
                    // stored.
                    this.bindingsTracking.RegisterTwoWayListener_92(this.obj92);
                    break;
                case 94:
                    this.obj94 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.DropDownButton>(target);
                    break;
                case 95:
                    this.obj95 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 96:
                    this.obj96 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Viewbox>(target);
                    break;
                case 97:
                    this.obj97 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 98:
                    this.obj98 = global::WinRT.CastExtensions.As<global::Obvoto.WaveLink.Views.Resources.InputChannelIcon>(target);
                    break;
                case 100:
                    this.obj100 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    break;
                case 101:
                    this.obj101 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 102:
                    this.obj102 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 103:
                    this.obj103 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 105:
                    this.obj105 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 106:
                    this.obj106 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 107:
                    this.obj107 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(target);
                    break;
                case 162:
                    this.obj162 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target);
                    break;
                case 163:
                    this.obj163 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 164:
                    this.obj164 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 165:
                    this.obj165 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 166:
                    this.obj166 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 167:
                    this.obj167 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 170:
                    this.obj170 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 171:
                    this.obj171 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 172:
                    this.obj172 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 173:
                    this.obj173 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 174:
                    this.obj174 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                // Ids without a case, such as 27, 35 or 38, fall through here and are ignored, so
                // their elements get no field and no listener.
                default:
                    break;
                }
            }
 
            /// <summary>
            /// GetBindingConnector returns null for every connection id and target, so no element
            /// gets a separate binding connector from this object.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            /// <summary>
            /// Initialize runs the first Update pass unless one has already run.
            /// </summary>
            public void Initialize()
            {
                // Guarded by the initialized flag so that repeated Activated or Loading calls run
                // at most one pass until StopTracking clears the flag again.
                if (!this.initialized)
                {
                    Update();
                }
            }
 
            /// <summary>
            /// Update runs a full, unphased Update pass over the data root.
            /// </summary>
            public void Update()
            {
                // Passing NOT_PHASED makes every Invoke method's phase mask test pass, because
                // NOT_PHASED is one of the bits each of them checks before writing to its
                // TextBlock.
                this.Update_(this.dataRoot, NOT_PHASED);
                // The flag is set only after Update_ returns, so if the pass throws, initialized
                // stays false and the next Initialize tries again.
                this.initialized = true;
            }

            public void StopTracking()
            {
                // Listeners are released before the flag is cleared; the next Initialize then runs
                // a full Update pass again.
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // Throws ArgumentException for every connection id, so callers must not rely on
                // disconnecting individual elements through this object.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
 
            /// <summary>
            /// SetDataRoot will set the target data source of this object to be the supplied reference.
            /// </summary>
            public bool SetDataRoot(object newDataRoot) 
            {
                // Listeners are released even when the new root is null, so a null call stops
                // tracking but keeps the previous dataRoot.
                this.bindingsTracking.ReleaseAllListeners();
                // A null root returns false and leaves dataRoot as it was, while any non-null root
                // is cast and accepted, returning true.
                if (newDataRoot != null)
                {
                    // As<T> turns the object into the page type, which TryGet_ later reads as the
                    // start of every value path.
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard>(newDataRoot);
                    return true;
                }
                return false;
            }
 
            /// <summary>
            /// The window activation arguments are ignored, and activation only makes sure the
            /// first Update pass has run.
            /// </summary>
            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                Initialize();
            }

            /// <summary>
            /// Loading also goes to Initialize, so whichever of Activated or Loading arrives first
            /// runs the pass and the other finds initialized already true.
            /// </summary>
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                Initialize();
            }

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.FrameworkElement rootElement)
            {
                // Held as a WeakReference so that this object alone does not keep the root element
                // alive before the first converter lookup.
                this.converterLookupRoot = new global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement>(rootElement);
            }

            /// <summary>
            /// Looks up a converter by resource key, checking the root element's resources first
            /// and the application's resources second.
            /// </summary>
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(global::System.String key)
            {
                // The first call resolves the weak reference and caches the root's Resources, and
                // the reference is then dropped so later calls read only localResources.
                if (localResources == null)
                {
                    converterLookupRoot.TryGetTarget(out global::Microsoft.UI.Xaml.FrameworkElement root);
                    localResources = root.Resources;
                    converterLookupRoot = null;
                }

                // The local dictionary is checked first, so a converter with the same key in the
                // root's resources overrides one in the application resources.
                if (localResources.ContainsKey(key))
                    return (global::Microsoft.UI.Xaml.Data.IValueConverter)localResources[key];

                // A key missing from the local dictionary is looked up in
                // Application.Current.Resources, and whatever is found is cast to IValueConverter.
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Microsoft.UI.Xaml.Application.Current.Resources[key];
            }

            /// <summary>
            /// Returns the view model's SoundCount as an int, or false with 0 when there is no page
            /// or no view model.
            /// </summary>
            private bool TryGet_ViewModel_SoundCount(out int val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                // Both conditions are needed, because TryGet_ViewModel can return true with a null
                // view model when the page's ViewModel is null.
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (int) ptarget.SoundCount;
                    return true;
                }
                
                val = 0;
                return false;
            }

            /// <summary>
            /// Gets the page from TryGet_, and the 'as Page != null' test fails when the page is
            /// null, which makes the method return false with null.
            /// </summary>
            private bool TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel val)
            {
                global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard ptarget;
                if (TryGet_(out ptarget) && ptarget as global::Microsoft.UI.Xaml.Controls.Page != null)
                {

                    // Returns true even when ViewModel is null, so every caller checks ptarget for
                    // null before reading a property.
                    val = (global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel)ptarget.ViewModel;
                    return true;
                }
                
                val = null;
                return false;
            }

            /// <summary>
            /// Always returns true, even when dataRoot is null; the null check happens in
            /// TryGet_ViewModel instead.
            /// </summary>
            private bool TryGet_(out global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard val)
            {
                
                val = (global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard) this.dataRoot;
                return true;
            }
            /// <summary>
            /// SelectedCount is read only when the view model exists; otherwise the result is false
            /// with 0, which makes SoundCountText return early.
            /// </summary>
            private bool TryGet_ViewModel_SelectedCount(out int val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (int) ptarget.SelectedCount;
                    return true;
                }
                
                val = 0;
                return false;
            }
            /// <summary>
            /// MasterVolume is cast to int here, and that int is the only argument passed to
            /// FormatPercent.
            /// </summary>
            private bool TryGet_ViewModel_MasterVolume(out int val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (int) ptarget.MasterVolume;
                    return true;
                }
                
                val = 0;
                return false;
            }
            /// <summary>
            /// IsMuted follows the same pattern, with false as the default when the view model is
            /// missing.
            /// </summary>
            private bool TryGet_ViewModel_IsMuted(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.IsMuted;
                    return true;
                }
                
                val = false;
                return false;
            }
            private bool TryGet_ViewModel_IsConfigOpen(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.IsConfigOpen;
                    return true;
                }
                
                val = false;
                return false;
            }
            /// <summary>
            /// Two links deep: page to view model to selected pad; a missing pad gives false and a
            /// null FileName.
            /// </summary>
            private bool TryGet_ViewModel_SelectedPad_FileName(out string val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (string) ptarget.FileName;
                    return true;
                }
                
                val = null;
                return false;
            }

            /// <summary>
            /// Returns true with a null val when the view model has no SelectedPad, and the helpers
            /// for single pad properties catch that with their own null check.
            /// </summary>
            private bool TryGet_ViewModel_SelectedPad(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel)ptarget.SelectedPad;
                    return true;
                }
                
                val = null;
                return false;
            }
            /// <summary>
            /// IsFileMissing defaults to false when no pad is selected, so "no pad" and "file
            /// present" give the same value but differ in the return flag.
            /// </summary>
            private bool TryGet_ViewModel_SelectedPad_IsFileMissing(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.IsFileMissing;
                    return true;
                }
                
                val = false;
                return false;
            }
            private bool TryGet_ViewModel_SelectedPad_HasDuration(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.HasDuration;
                    return true;
                }
                
                val = false;
                return false;
            }
            /// <summary>
            /// DurationSeconds falls back to 0d with a false result, so callers can tell a missing
            /// pad from a real zero duration only by the return value.
            /// </summary>
            private bool TryGet_ViewModel_SelectedPad_DurationSeconds(out double val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (double) ptarget.DurationSeconds;
                    return true;
                }
                
                val = 0d;
                return false;
            }
            private bool TryGet_ViewModel_SelectedPad_HasImage(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.HasImage;
                    return true;
                }
                
                val = false;
                return false;
            }
            /// <summary>
            /// ImageSourceName and ImagePath below both read from the selected pad and return null
            /// when it is missing.
            /// </summary>
            private bool TryGet_ViewModel_SelectedPad_ImageSourceName(out string val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (string) ptarget.ImageSourceName;
                    return true;
                }
                
                val = null;
                return false;
            }
            private bool TryGet_ViewModel_SelectedPad_ImagePath(out string val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (string) ptarget.ImagePath;
                    return true;
                }
                
                val = null;
                return false;
            }
            private bool TryGet_ViewModel_GlobalHotkeysEnabled(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.GlobalHotkeysEnabled;
                    return true;
                }
                
                val = false;
                return false;
            }
            /// <summary>
            /// HotkeyDisplayString is returned as it is, so a null string on the pad comes back as
            /// null with true.
            /// </summary>
            private bool TryGet_ViewModel_SelectedPad_HotkeyDisplayString(out string val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (string) ptarget.HotkeyDisplayString;
                    return true;
                }
                
                val = null;
                return false;
            }
            /// <summary>
            /// With no selected pad the mode falls back to default(SoundPadPlaybackMode), the enum
            /// value whose number is zero, and the method returns false.
            /// </summary>
            private bool TryGet_ViewModel_SelectedPad_Mode(out global::Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundPadPlaybackMode val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (global::Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundPadPlaybackMode) ptarget.Mode;
                    return true;
                }
                
                val = default(global::Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundPadPlaybackMode);
                return false;
            }
            private bool TryGet_ViewModel_IsPreviewPlaying(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.IsPreviewPlaying;
                    return true;
                }
                
                val = false;
                return false;
            }
            private bool TryGet_ViewModel_SelectedPad_IsPlaying(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.IsPlaying;
                    return true;
                }
                
                val = false;
                return false;
            }
            /// <summary>
            /// PreviewProgress is read from the view model, not from the selected pad; the pad's
            /// own progress comes from the PlaybackProgress helper below.
            /// </summary>
            private bool TryGet_ViewModel_PreviewProgress(out double val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (double) ptarget.PreviewProgress;
                    return true;
                }
                
                val = 0d;
                return false;
            }
            private bool TryGet_ViewModel_SelectedPad_PlaybackProgress(out double val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel ptarget;
                if (TryGet_ViewModel_SelectedPad(out ptarget) && ptarget != null)
                {
                    val = (double) ptarget.PlaybackProgress;
                    return true;
                }
                
                val = 0d;
                return false;
            }
            private bool TryGet_ViewModel_IsPreviewActive(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.IsPreviewActive;
                    return true;
                }
                
                val = false;
                return false;
            }
            /// <summary>
            /// Returns the ActiveToast view model object itself; it is null when the view model has
            /// no active toast, but the method still returns true.
            /// </summary>
            private bool TryGet_ViewModel_ActiveToast(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardToastViewModel val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardToastViewModel)ptarget.ActiveToast;
                    return true;
                }
                
                val = null;
                return false;
            }
            private bool TryGet_ViewModel_CanCreateChannel(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.CanCreateChannel;
                    return true;
                }
                
                val = false;
                return false;
            }
            private bool TryGet_ViewModel_IntroConfirmCreates(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.IntroConfirmCreates;
                    return true;
                }
                
                val = false;
                return false;
            }
            /// <summary>
            /// Kind comes from the selected intro option, two links below the page, the same depth
            /// as the selected pad helpers.
            /// </summary>
            private bool TryGet_ViewModel_SelectedIntroOption_Kind(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionKind val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel ptarget;
                if (TryGet_ViewModel_SelectedIntroOption(out ptarget) && ptarget != null)
                {
                    val = (global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionKind) ptarget.Kind;
                    return true;
                }
                
                // When there is no option the fallback is the named member MixesChannelsHeader
                // rather than default(), and the method returns false.
                val = global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionKind.MixesChannelsHeader;
                return false;
            }
            /// <summary>
            /// Returns true with a null val when SelectedIntroOption is null, and the Name and
            /// HasChannelIcon helpers then return false with their defaults.
            /// </summary>
            private bool TryGet_ViewModel_SelectedIntroOption(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel)ptarget.SelectedIntroOption;
                    return true;
                }
                
                val = null;
                return false;
            }
            private bool TryGet_ViewModel_SelectedIntroOption_Name(out string val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel ptarget;
                if (TryGet_ViewModel_SelectedIntroOption(out ptarget) && ptarget != null)
                {
                    val = (string) ptarget.Name;
                    return true;
                }
                
                val = null;
                return false;
            }
            private bool TryGet_ViewModel_SelectedIntroOption_HasChannelIcon(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel ptarget;
                if (TryGet_ViewModel_SelectedIntroOption(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.HasChannelIcon;
                    return true;
                }
                
                val = false;
                return false;
            }
            private bool TryGet_ViewModel_IsIntroAfterRemoval(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.IsIntroAfterRemoval;
                    return true;
                }
                
                val = false;
                return false;
            }
            /// <summary>
            /// LastKnownOutputInputName is read straight from the view model and may come back null
            /// with true.
            /// </summary>
            private bool TryGet_ViewModel_LastKnownOutputInputName(out string val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (string) ptarget.LastKnownOutputInputName;
                    return true;
                }
                
                val = null;
                return false;
            }
            private bool TryGet_ViewModel_HasMultiSelection(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardViewModel ptarget;
                if (TryGet_ViewModel(out ptarget) && ptarget != null)
                {
                    val = (bool) ptarget.HasMultiSelection;
                    return true;
                }
                
                val = false;
                return false;
            }
            /// <summary>
            /// Needs both counts; if either helper returns false, the method returns before the
            /// setter, so the TextBlock keeps whatever text it had.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SoundCountText_1849730328(int phase)
            {
                int value;
                if (!TryGet_ViewModel_SoundCount(out value))
                    return;
                global::System.Int32 gc_attr_p0;
                if (!TryGet_ViewModel_SelectedCount(out gc_attr_p0))
                    return;
                // Calls the page's static SoundCountText with the total as the first argument and
                // the selected count as the second; the argument order matters.
                global::System.String result = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.SoundCountText(value, gc_attr_p0);
                // Writes only when the phase has bit 0, NOT_PHASED or DATA_CHANGED set; a full
                // Update passes NOT_PHASED, so the write takes place.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The result goes to obj20 through the shared setter, with null as its third
                    // argument.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj20, result, null);
                }
            }
            /// <summary>
            /// FormatPercent depends on one value only, so a missing view model returns early and
            /// obj23 keeps its previous text.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_FormatPercent_2256588435(int phase)
            {
                int gc_attr_p0;
                if (!TryGet_ViewModel_MasterVolume(out gc_attr_p0))
                    return;
                // MasterVolume is passed as an int to the page's static FormatPercent, and the
                // string it returns is what obj23 shows.
                global::System.String result = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.FormatPercent(gc_attr_p0);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The same phase test as SoundCountText decides whether obj23's Text is
                    // replaced.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj23, result, null);
                }
            }
        }
    }
}
