/*
 * Connects the OBS settings page's elements to binding objects and reads the values those elements
 * show. The page-level binder uses the page as its data root. It stores each control that Connect
 * hands it by numeric id and registers four input controls with its tracking helper. It reads
 * ViewModel state through chains of TryGet_ accessors that stop at the first null link. The
 * per-row binder serves a template of DiffRow items and copies each row's Label, Backup and
 * CurrentlyText into three text blocks. In both binders, SetDataRoot picks the source, Update
 * pushes it with NOT_PHASED, and an initialized flag limits Initialize to a single Update.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage.Pickers;
using Windows.Storage;
using Microsoft.UI.Xaml.Controls.Primitives;
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Animations;
using CommunityToolkit.WinUI.Collections;
using CommunityToolkit.WinUI.Controls;
using Obvoto.BaseClasses.WinUI.Navigation;
using Obvoto.WaveLink.Models.Obs;
using Obvoto.WaveLink.ViewModels.Obs;
using WinRT;

namespace Obvoto.WaveLink.Views.Settings
{
    /// <summary>
    /// OBS settings page for connection and restore.
    /// </summary>
    public sealed partial class ObsSettingsView : Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class ObsSettingsView_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ObsSettingsView.IObsSettingsView_Bindings
        {
            /// <summary>
            /// The page this binder reads from. Only SetDataRoot assigns it, Update passes it to
            /// Update_, and TryGet_ hands it to every accessor chain below.
            /// </summary>
            global::Obvoto.WaveLink.Views.Settings.ObsSettingsView dataRoot;
            /// <summary>
            /// True once Update has run. Initialize checks it so that repeated Activated or Loading
            /// calls do not refresh again, and StopTracking resets it to false.
            /// </summary>
            bool initialized;
            /// <summary>
            /// Equal to int.MinValue, so only the sign bit is set and it never overlaps a low phase
            /// bit such as 1 &lt;&lt; 0. A test of the form (phase &amp; (mask | NOT_PHASED)) != 0
            /// therefore passes for this value whatever the mask.
            /// </summary>
            const int NOT_PHASED = -2147483648;
            /// <summary>
            /// A single bit, 1 &lt;&lt; 30, distinct from both NOT_PHASED and the low phase bits.
            /// </summary>
            const int DATA_CHANGED = 1073741824;
            /// <summary>
            /// Element references filled by Connect, one per connection id, with the id matching
            /// the number in the field name. Each stays null until Connect receives its id.
            /// </summary>
            global::Microsoft.UI.Xaml.Controls.TextBlock obj14;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj15;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj16;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj17;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj18;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj19;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj20;
            global::Microsoft.UI.Xaml.Controls.Button obj21;
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj22;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj34;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj35;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj36;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj37;
            global::Microsoft.UI.Xaml.Controls.Border obj38;
            global::Microsoft.UI.Xaml.Controls.Button obj39;
            global::Microsoft.UI.Xaml.Controls.Button obj40;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj41;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj42;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj43;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj44;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj45;
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj46;
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj52;
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj58;
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj64;
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj69;
            global::Microsoft.UI.Xaml.Controls.Button obj75;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj76;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj77;
            global::Microsoft.UI.Xaml.Controls.Grid obj78;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj79;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj80;
            global::Microsoft.UI.Xaml.Controls.Border obj81;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj82;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj83;
            global::Microsoft.UI.Xaml.Controls.ToggleSwitch obj84;
            global::Microsoft.UI.Xaml.Controls.TextBox obj85;
            global::Microsoft.UI.Xaml.Controls.PasswordBox obj86;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj87;
            global::Microsoft.UI.Xaml.Controls.Button obj88;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj89;
            global::Microsoft.UI.Xaml.Controls.ProgressRing obj90;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj91;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj92;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj93;
            global::Microsoft.UI.Xaml.Controls.Button obj94;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj95;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj96;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj97;
            global::Microsoft.UI.Xaml.Controls.StackPanel obj98;
            global::Microsoft.UI.Xaml.Controls.InfoBar obj99;
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater obj100;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj101;
            global::Microsoft.UI.Xaml.Controls.Button obj102;
            global::Microsoft.UI.Xaml.Controls.ComboBox obj103;
            global::Microsoft.UI.Xaml.Controls.Button obj104;
            global::Microsoft.UI.Xaml.Controls.TextBlock obj105;
            global::Microsoft.UI.Xaml.Controls.Button obj107;
            global::Microsoft.UI.Xaml.Controls.Button obj108;
            /// <summary>
            /// Created in the constructor with a reference back to this binder. StopTracking and
            /// SetDataRoot both call its ReleaseAllListeners, and Connect passes it the four
            /// controls registered for two-way listening.
            /// </summary>
            ObsSettingsView_obj1_BindingsTracking bindingsTracking;
            Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new Dictionary<string, InvokeFunctionDelegate>();

            /// <summary>
            /// Builds the tracking helper at construction, so bindingsTracking is never null when
            /// Connect, StopTracking or SetDataRoot reach it.
            /// </summary>
            public ObsSettingsView_obj1_Bindings()
            {
                this.bindingsTracking = new ObsSettingsView_obj1_BindingsTracking(this);
            }

            /// <summary>
            /// Stores the element for a connection id in the matching field, converting target with
            /// the WinRT As&lt;T&gt; helper to the declared control type.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                // Ids not listed here, for example 23 or 106, fall to the default branch and
                // return without touching any field, so an id that this binder does not know has
                // no effect.
                switch(connectionId)
                {
                    case 14:
                    {
                        // As<T> gives the field its exact control type, so later updates can set
                        // control properties without further casts.
                        this.obj14 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 15:
                    {
                        this.obj15 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 16:
                    {
                        this.obj16 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 17:
                    {
                        this.obj17 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 18:
                    {
                        this.obj18 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 19:
                    {
                        this.obj19 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 20:
                    {
                        this.obj20 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 21:
                    {
                        this.obj21 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    case 22:
                    {
                        this.obj22 = target.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>();
                    }
                    break;
                    // The order of cases has no effect on which branch runs; id 108 is matched
                    // exactly like the others.
                    case 108:
                    {
                        this.obj108 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    case 34:
                    {
                        this.obj34 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 35:
                    {
                        this.obj35 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 36:
                    {
                        this.obj36 = target.As<global::Microsoft.UI.Xaml.Controls.InfoBar>();
                    }
                    break;
                    case 37:
                    {
                        this.obj37 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 38:
                    {
                        this.obj38 = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                    }
                    break;
                    case 39:
                    {
                        this.obj39 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    case 40:
                    {
                        this.obj40 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    case 41:
                    {
                        this.obj41 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 42:
                    {
                        this.obj42 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 43:
                    {
                        this.obj43 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 44:
                    {
                        this.obj44 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 45:
                    {
                        this.obj45 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 46:
                    {
                        this.obj46 = target.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>();
                    }
                    break;
                    case 52:
                    {
                        this.obj52 = target.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>();
                    }
                    break;
                    case 58:
                    {
                        this.obj58 = target.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>();
                    }
                    break;
                    case 64:
                    {
                        this.obj64 = target.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>();
                    }
                    break;
                    case 69:
                    {
                        this.obj69 = target.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>();
                    }
                    break;
                    case 75:
                    {
                        this.obj75 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    case 76:
                    {
                        this.obj76 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 77:
                    {
                        this.obj77 = target.As<global::Microsoft.UI.Xaml.Controls.InfoBar>();
                    }
                    break;
                    case 78:
                    {
                        this.obj78 = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                    }
                    break;
                    case 79:
                    {
                        this.obj79 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 80:
                    {
                        this.obj80 = target.As<global::Microsoft.UI.Xaml.Controls.InfoBar>();
                    }
                    break;
                    case 81:
                    {
                        this.obj81 = target.As<global::Microsoft.UI.Xaml.Controls.Border>();
                    }
                    break;
                    case 82:
                    {
                        this.obj82 = target.As<global::Microsoft.UI.Xaml.Controls.InfoBar>();
                    }
                    break;
                    case 83:
                    {
                        this.obj83 = target.As<global::Microsoft.UI.Xaml.Controls.InfoBar>();
                    }
                    break;
                    case 84:
                    {
                        // The toggle switch, text box, password box and combo box at ids 84, 85,
                        // 86 and 103 are the only controls Connect also registers with
                        // bindingsTracking, each through its own RegisterTwoWayListener_ method.
                        this.obj84 = target.As<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>();
                        // Registration must follow the assignment because it receives the field
                        // that was just stored.
                        this.bindingsTracking.RegisterTwoWayListener_84(this.obj84);
                    }
                    break;
                    case 85:
                    {
                        this.obj85 = target.As<global::Microsoft.UI.Xaml.Controls.TextBox>();
                        this.bindingsTracking.RegisterTwoWayListener_85(this.obj85);
                    }
                    break;
                    case 86:
                    {
                        this.obj86 = target.As<global::Microsoft.UI.Xaml.Controls.PasswordBox>();
                        this.bindingsTracking.RegisterTwoWayListener_86(this.obj86);
                    }
                    break;
                    case 87:
                    {
                        this.obj87 = target.As<global::Microsoft.UI.Xaml.Controls.InfoBar>();
                    }
                    break;
                    case 88:
                    {
                        this.obj88 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    case 89:
                    {
                        this.obj89 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 90:
                    {
                        this.obj90 = target.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>();
                    }
                    break;
                    case 91:
                    {
                        this.obj91 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 92:
                    {
                        this.obj92 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 93:
                    {
                        this.obj93 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 94:
                    {
                        this.obj94 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    case 95:
                    {
                        this.obj95 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 96:
                    {
                        this.obj96 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 97:
                    {
                        this.obj97 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 98:
                    {
                        this.obj98 = target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>();
                    }
                    break;
                    case 99:
                    {
                        this.obj99 = target.As<global::Microsoft.UI.Xaml.Controls.InfoBar>();
                    }
                    break;
                    case 100:
                    {
                        this.obj100 = target.As<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>();
                    }
                    break;
                    case 101:
                    {
                        this.obj101 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 102:
                    {
                        this.obj102 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    case 103:
                    {
                        this.obj103 = target.As<global::Microsoft.UI.Xaml.Controls.ComboBox>();
                        this.bindingsTracking.RegisterTwoWayListener_103(this.obj103);
                    }
                    break;
                    case 104:
                    {
                        this.obj104 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    case 105:
                    {
                        this.obj105 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 107:
                    {
                        this.obj107 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    }
                    break;
                    default:
                    {
                        return;
                    }
                }
            }
            /// <summary>
            /// Returns null for every id, so no element in this binder supplies a nested connector.
            /// </summary>
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            /// <summary>
            /// Runs Update only on the first call after construction or after StopTracking. Later
            /// calls return without refreshing, because initialized is then true.
            /// </summary>
            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Pushes the current data root through Update_ with NOT_PHASED, which marks a full
            /// refresh rather than a single phase, then records that initialization has happened.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                // Set after Update_ returns. If Update_ throws, the flag stays false and the next
                // Initialize tries again.
                this.initialized = true;
            }
            /// <summary>
            /// Drops every listener held by bindingsTracking and clears initialized, so the next
            /// Initialize, Activated or Loading call performs a fresh Update.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            /// <summary>
            /// Throws ArgumentException for any id, since this binder has no elements it can
            /// disconnect after unloading.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            /// <summary>
            /// Replaces the data root and reports whether it did so. A null argument returns false
            /// and keeps the old dataRoot.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before the null check. Even a null argument, which
                // changes nothing else, leaves bindingsTracking with no listeners.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = newDataRoot.As<global::Obvoto.WaveLink.Views.Settings.ObsSettingsView>();
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Window activation just runs Initialize, so it refreshes only when initialized is
            /// false.
            /// </summary>
            public void Activated(object obj, Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                this.Initialize();
            }
            /// <summary>
            /// Works the same way as Activated. Two Loading events in a row produce at most one
            /// Update.
            /// </summary>
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                this.Initialize();
            }

            /// <summary>
            /// Reads ViewModel.ShowFeatureDescription. When the page or its ViewModel is null, for
            /// example before SetDataRoot has supplied a page, it returns false with val set to
            /// false.
            /// </summary>
            private bool TryGet_ViewModel_ShowFeatureDescription(out System.Boolean val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.ShowFeatureDescription;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// Middle link of every chain; reads the page's ViewModel property. It returns true
            /// even when ViewModel itself is null, so callers repeat the null check on the value
            /// they get.
            /// </summary>
            private bool TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel val)
            {
                // TryGet_ always succeeds, so this reaches the false branch only when dataRoot is
                // null.
                if(this.TryGet_(out global::Obvoto.WaveLink.Views.Settings.ObsSettingsView nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.ViewModel;
                    return true;
                }
                val = default(global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel);
                return false;
            }
            /// <summary>
            /// Root of every chain. It returns true unconditionally, including while dataRoot is
            /// still null, and leaves null handling to each caller's nullableVal check.
            /// </summary>
            private bool TryGet_(out global::Obvoto.WaveLink.Views.Settings.ObsSettingsView val)
            {
                val = this.dataRoot;
                return true;
            }

            /// <summary>
            /// Uses the same two-link path as the other boolean readers. A null page or ViewModel
            /// yields false for both the return value and val.
            /// </summary>
            private bool TryGet_ViewModel_IsNormalPhase(out System.Boolean val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.IsNormalPhase;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// IsRestoreActive is read directly from the ViewModel; nothing here combines it with
            /// IsNormalPhase or CurrentRestorePhase.
            /// </summary>
            private bool TryGet_ViewModel_IsRestoreActive(out System.Boolean val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.IsRestoreActive;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// IsComputing follows the same two-link path and falls back to false.
            /// </summary>
            private bool TryGet_ViewModel_IsComputing(out System.Boolean val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.IsComputing;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// IsDiffPreview is a plain ViewModel read with a false fallback, like its neighbours.
            /// </summary>
            private bool TryGet_ViewModel_IsDiffPreview(out System.Boolean val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.IsDiffPreview;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// IsApplyingOrComplete is read as one ViewModel property. It is not derived here from
            /// IsRestoreComplete or CurrentRestorePhase.
            /// </summary>
            private bool TryGet_ViewModel_IsApplyingOrComplete(out System.Boolean val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.IsApplyingOrComplete;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// Three links deep. TryGet_ gives the page, TryGet_ViewModel gives its ViewModel, and
            /// TryGet_ViewModel_ActiveRestoreViewModel gives its ActiveRestoreViewModel.
            /// HasFailures is read only if all three are non-null. For example, a set page and
            /// ViewModel with a null ActiveRestoreViewModel gives false and val false.
            /// </summary>
            private bool TryGet_ViewModel_ActiveRestoreViewModel_HasFailures(out System.Boolean val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.HasFailures;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// Returns true whenever the ViewModel exists, even if ActiveRestoreViewModel is null.
            /// That is why each RestoreViewModel reader checks nullableVal before reading a
            /// property.
            /// </summary>
            private bool TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.ActiveRestoreViewModel;
                    return true;
                }
                val = default(global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel);
                return false;
            }
            /// <summary>
            /// IsRestoreComplete comes from the page ViewModel, not from ActiveRestoreViewModel, so
            /// it can be read while no restore view model exists.
            /// </summary>
            private bool TryGet_ViewModel_IsRestoreComplete(out System.Boolean val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.IsRestoreComplete;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// Integer readers fall back to 0 and false when the restore view model or an earlier
            /// link is missing.
            /// </summary>
            private bool TryGet_ViewModel_ActiveRestoreViewModel_SlotChangeCount(out System.Int32 val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.SlotChangeCount;
                    return true;
                }
                val = default(System.Int32);
                return false;
            }
            private bool TryGet_ViewModel_ActiveRestoreViewModel_MixerChangeCount(out System.Int32 val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.MixerChangeCount;
                    return true;
                }
                val = default(System.Int32);
                return false;
            }
            /// <summary>
            /// DisabledSlotCount and DisabledSlotNames are read separately, so nothing here checks
            /// that the count matches the names.
            /// </summary>
            private bool TryGet_ViewModel_ActiveRestoreViewModel_DisabledSlotCount(out System.Int32 val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.DisabledSlotCount;
                    return true;
                }
                val = default(System.Int32);
                return false;
            }
            /// <summary>
            /// The string reader falls back to null when any link is missing.
            /// </summary>
            private bool TryGet_ViewModel_ActiveRestoreViewModel_DisabledSlotNames(out System.String val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.DisabledSlotNames;
                    return true;
                }
                val = default(System.String);
                return false;
            }
            /// <summary>
            /// HasChanges is taken as-is from the restore view model; nothing here derives it from
            /// TotalChanges.
            /// </summary>
            private bool TryGet_ViewModel_ActiveRestoreViewModel_HasChanges(out System.Boolean val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.HasChanges;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// TotalChanges is read directly. Nothing here sums SlotChangeCount, MixerChangeCount
            /// or any other count.
            /// </summary>
            private bool TryGet_ViewModel_ActiveRestoreViewModel_TotalChanges(out System.Int32 val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.TotalChanges;
                    return true;
                }
                val = default(System.Int32);
                return false;
            }
            /// <summary>
            /// HasRecreateRows and HasMembershipRows use the same three-link path with a false
            /// fallback.
            /// </summary>
            private bool TryGet_ViewModel_ActiveRestoreViewModel_HasRecreateRows(out System.Boolean val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.HasRecreateRows;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            private bool TryGet_ViewModel_ActiveRestoreViewModel_HasMembershipRows(out System.Boolean val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.HasMembershipRows;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// The desktop, mixer and mic readers below differ only in the property they read from
            /// the restore view model.
            /// </summary>
            private bool TryGet_ViewModel_ActiveRestoreViewModel_HasDesktopChanges(out System.Boolean val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.HasDesktopChanges;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            private bool TryGet_ViewModel_ActiveRestoreViewModel_HasMixerChanges(out System.Boolean val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.HasMixerChanges;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            private bool TryGet_ViewModel_ActiveRestoreViewModel_HasMicChanges(out System.Boolean val)
            {
                if(this.TryGet_ViewModel_ActiveRestoreViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.RestoreViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.HasMicChanges;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// Unlike the other readers, the fallback is the named value ObsRestorePhase.Normal
            /// rather than default, so a missing ViewModel reports the Normal phase along with
            /// false.
            /// </summary>
            private bool TryGet_ViewModel_CurrentRestorePhase(out global::Obvoto.WaveLink.ViewModels.Obs.ObsRestorePhase val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.CurrentRestorePhase;
                    return true;
                }
                val = global::Obvoto.WaveLink.ViewModels.Obs.ObsRestorePhase.Normal;
                return false;
            }
            /// <summary>
            /// Version is a reference type, so the fallback here is null.
            /// </summary>
            private bool TryGet_ViewModel_PendingUpdateVersion(out System.Version val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.PendingUpdateVersion;
                    return true;
                }
                val = default(System.Version);
                return false;
            }
            /// <summary>
            /// IsConnected follows the same two-link path as IsNormalPhase and falls back to false.
            /// </summary>
            private bool TryGet_ViewModel_IsConnected(out System.Boolean val)
            {
                if(this.TryGet_ViewModel(out global::Obvoto.WaveLink.ViewModels.Obs.ObsPageViewModel nullableVal) && nullableVal!=null)
                {
                    val = nullableVal.IsConnected;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
        }
        private partial class ObsSettingsView_obj71_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ObsSettingsView.IObsSettingsView_Bindings
        {
            /// <summary>
            /// Stores the row template's elements by id. Id 71 is the root panel, held only weakly,
            /// and 72 to 74 are the three text blocks that Update_Label, Update_Backup and
            /// Update_CurrentlyText write. Any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 71:
                    {
                        // Held in a WeakReference, so this binder does not keep the panel alive,
                        // and the Target read in ProcessBindings can come back null.
                        this.obj71 = new System.WeakReference(target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>());
                    }
                    break;
                    case 72:
                    {
                        this.obj72 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 73:
                    {
                        this.obj73 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    case 74:
                    {
                        this.obj74 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    }
                    break;
                    default:
                    {
                        return;
                    }
                }
            }
            /// <summary>
            /// Returns null for every id, so the row template has no nested connector.
            /// </summary>
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            /// <summary>
            /// Binds one item for a given phase. Phase 0 also makes the item the data root,
            /// detaches DataContextChangedHandler once, and marks the binder initialized. Every
            /// phase then calls Update_ with the bit 1 &lt;&lt; phase, and nextPhase is always left
            /// at -1.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Only the first phase does setup; later phases go straight to Update_.
                if((phase)==(0))
                {
                    nextPhase = -1;
                    // SetDataRoot ignores a null item and keeps the previous dataRoot.
                    this.SetDataRoot(item);
                    // removedDataContextHandler makes the unsubscribe happen once per binder,
                    // however many items are processed later. From then on, rows arrive through
                    // ProcessBindings instead of the panel's DataContext.
                    if(!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        // Reads the panel from its weak reference. If the panel has been
                        // collected, the handler is not removed, but the flag is still set, so no
                        // retry occurs.
                        global::Microsoft.UI.Xaml.Controls.StackPanel element71 = (global::Microsoft.UI.Xaml.Controls.StackPanel)this.obj71.Target;
                        if(element71 != null)
                        {
                            element71.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    // Setting initialized here keeps a later Initialize from running a second full
                    // Update for this item.
                    this.initialized = true;
                }
                // The phase number becomes a single bit. Phase 0 gives 1 << 0 = 1, which matches
                // the bit-0 test in Update_, so the three texts are written. Phase 1 gives 2, and
                // 2 & (1 | int.MinValue) is 0, so nothing is written in that pass.
                this.Update_(item.As<global::Obvoto.WaveLink.Models.Obs.DiffRow>(), 1 << (int)phase);
            }
            /// <summary>
            /// Has no body, so reusing a container leaves the fields and dataRoot as they were.
            /// </summary>
            public void Recycle()
            {
                // NoOp
            }
            /// <summary>
            /// Adapter for ContainerContentChanging. It forwards the item, index and phase from the
            /// event arguments and returns the resulting nextPhase, which is always -1.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                this.ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            /// <summary>
            /// Resets by calling Recycle, which does nothing.
            /// </summary>
            public void ResetTemplate()
            {
                this.Recycle();
            }
            /// <summary>
            /// Runs Update only while initialized is false. After ProcessBindings phase 0 or an
            /// earlier Update, it returns immediately.
            /// </summary>
            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Full refresh of the current row using NOT_PHASED. With a null dataRoot, Update_
            /// writes nothing, but initialized still becomes true.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }
            /// <summary>
            /// Has no body, so unlike the page binder it leaves initialized unchanged.
            /// </summary>
            public void StopTracking()
            {
                // NoOp
            }
            /// <summary>
            /// Throws ArgumentException for any id, the same as the page binder.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            /// <summary>
            /// Unlike the page binder's SetDataRoot, this releases nothing before switching. A null
            /// argument returns false and keeps the old row.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                if (newDataRoot != null)
                {
                    this.dataRoot = newDataRoot.As<global::Obvoto.WaveLink.Models.Obs.DiffRow>();
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Runs only while the handler is attached to the root panel. A non-null new
            /// DataContext becomes the row and triggers a full Update, while a null one is ignored
            /// and nothing is refreshed.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Writes all three texts only when the row is non-null and the phase carries bit 0 or
            /// NOT_PHASED. Each Update_ helper repeats the same test, so each stays correct if
            /// called on its own.
            /// </summary>
            private void Update_(global::Obvoto.WaveLink.Models.Obs.DiffRow obj, int phase)
            {
                if (obj != null)
                {
                    // With NOT_PHASED, int.MinValue & (1 | int.MinValue) is int.MinValue, which is
                    // nonzero, so a full Update writes the row. With phase bit 2, the result is 0
                    // and the row is skipped.
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        this.Update_Label(obj.Label, phase);
                        this.Update_Backup(obj.Backup, phase);
                        this.Update_CurrentlyText(obj.CurrentlyText, phase);
                    }
                }
            }
            /// <summary>
            /// Sends Label to text block 72 through the page's shared XamlBindingSetters helper,
            /// passing null as the last argument.
            /// </summary>
            private void Update_Label(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj72, obj, null);
                }
            }
            /// <summary>
            /// Backup goes to text block 73 using the same setter and phase test.
            /// </summary>
            private void Update_Backup(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj73, obj, null);
                }
            }
            /// <summary>
            /// CurrentlyText goes to text block 74, the last of the three. A null string is passed
            /// to the setter unchanged.
            /// </summary>
            private void Update_CurrentlyText(global::System.String obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj74, obj, null);
                }
            }
        }
    }
}
