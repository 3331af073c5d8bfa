/*
 * Connects view-model properties to named controls inside camera-settings data templates and keeps
 * the two in step. Each nested binding class holds the template's elements. It pushes view-model
 * values into them through setter helpers, gated by a phase bitmask: bit 0 for the first container
 * phase, NOT_PHASED for a direct Update call, DATA_CHANGED for change notifications. A tracking
 * helper holds its binding object only through a WeakReference and subscribes to the data root's
 * PropertyChanged. It routes each changed property name to the matching Update_ method and then
 * calls CompleteUpdate. In the frame-settings template, elements in rows that load on demand keep
 * their last values in deferred fields while unloaded, and Connect writes those values back when
 * the rows are realized again.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Storage;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using WinRT;
namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates.
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj106_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            // Update methods for each path node used in binding steps.
            private void Update_Obvoto_Icons_ObvotoIcons_Reset_Outlined_M(string obj, int phase)
            {
                // DATA_CHANGED is not in this mask, so a property notification alone never
                // rewrites the glyph; it is only set on the first container phase or on a direct
                // Update.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj109, obj, null);
                }
            }
            /// <summary>
            /// Pushes the view model's index into the selector obj110; the opposite direction, from
            /// control to view model, goes through UpdateTwoWay_110_SelectedIndex.
            /// </summary>
            private void Update_SelectedSegmentIndex(int obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj110, obj);
                }
            }
            /// <summary>
            /// The status function binding for this preset is queued first, then the dirty marker's
            /// visibility is set; both run for the same phase masks.
            /// </summary>
            private void Update_IsNearDirty(bool obj, int phase)
            {
                // Only queues the function binding for a later call; the status value is not
                // computed here.
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438(phase);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The converter is found by key through LookupConverter and turns the bool
                    // into a Visibility; no parameter or language is passed.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj111, (global::Microsoft.UI.Xaml.Visibility) LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Same pattern as Update_IsNearDirty, for the mid preset's status binding and marker
            /// obj112.
            /// </summary>
            private void Update_IsMidDirty(bool obj, int phase)
            {
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231(phase);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj112, (global::Microsoft.UI.Xaml.Visibility) LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Same pattern as Update_IsNearDirty, for the far preset's status binding and marker
            /// obj113.
            /// </summary>
            private void Update_IsFarDirty(bool obj, int phase)
            {
                Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566(phase);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj113, (global::Microsoft.UI.Xaml.Visibility) LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Queues the invoke delegate under a fixed key rather than calling it now.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438(int phase)
            {
                // CompiledUpdatePerObject
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Assigning through the indexer replaces any earlier entry under the same key,
                    // so several changes in one pass leave a single pending call, not duplicates.
                    PendingFunctionBindings["Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438"] = this.Invoke_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_569096438;
                }
            }
            /// <summary>
            /// Same queuing as above, under the key for the mid preset's status binding.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231(int phase)
            {
                // CompiledUpdatePerObject
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231"] = this.Invoke_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_3088452231;
                }
            }
            /// <summary>
            /// Same queuing as above, under the key for the far preset's status binding.
            /// </summary>
            private void Update_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566(int phase)
            {
                // CompiledUpdatePerObject
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566"] = this.Invoke_Obvoto_Studio_Ui_CameraSettingsTemplates_M_FocusPresetItemStatus_2984086566;
                }
            }
            // TwoWay binding support methods
            // Used to update bound source properties when a change is detected to binding target properties.
            private void UpdateTwoWay_110_SelectedIndex()
            {
                // Before the first update, or while no view model is attached, a SelectedIndex
                // change raised by the control is dropped, so changes during template setup cannot
                // overwrite the view model.
                if(initialized && dataRoot != null)
                {
                    // Reads the control's current SelectedIndex through the Selector cast and
                    // writes it into the view model's SelectedSegmentIndex.
                    dataRoot.SelectedSegmentIndex = ((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)obj110).SelectedIndex;
                }
            }
            /// <summary>
            /// Holds the binding object only through a WeakReference, so the view-model
            /// subscription and the control callback registered here do not keep the binding object
            /// alive. Every entry point resolves it first and does nothing once it has been
            /// collected.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private  class CameraSettingsTemplates_obj106_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj106_Bindings> weakRefToBindingObj;
                public CameraSettingsTemplates_obj106_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj106_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj106_Bindings>(obj);
                }

                /// <summary>
                /// Returns null once the binding object has been collected. On the first such miss
                /// it clears weakRefToBindingObj, so later calls return null at once without
                /// probing, and then calls ReleaseAllListeners.
                /// </summary>
                public CameraSettingsTemplates.CameraSettingsTemplates_obj106_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj106_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Passing null makes UpdateChildListeners_ unsubscribe from the current data root
                /// without subscribing to anything new.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// A null or empty property name means all properties may have changed, so every
                /// tracked property is re-read. Otherwise only the named property is refreshed.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj106_Bindings bindingObject = TryGetBindingObject();
                    if (bindingObject != null)
                    {
                        string propName = e.PropertyName;
                // Cast with "as": a sender of another type gives null, so no property is read, but
                // CompleteUpdate still runs below.
                global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel focusPresetsViewModel = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            // The refresh order here matches the order of the switch cases that
                            // follow.
                            if(focusPresetsViewModel != null)
                            {
                                bindingObject.Update_IsEnabled(focusPresetsViewModel.IsEnabled, DATA_CHANGED);
                                bindingObject.Update_IsDirty(focusPresetsViewModel.IsDirty, DATA_CHANGED);
                                bindingObject.Update_SelectedSegmentIndex(focusPresetsViewModel.SelectedSegmentIndex, DATA_CHANGED);
                                bindingObject.Update_IsNearDirty(focusPresetsViewModel.IsNearDirty, DATA_CHANGED);
                                bindingObject.Update_IsMidDirty(focusPresetsViewModel.IsMidDirty, DATA_CHANGED);
                                bindingObject.Update_IsFarDirty(focusPresetsViewModel.IsFarDirty, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names are matched exactly, case included; a name not listed here
                            // updates nothing.
                            switch(propName)
                            {
                                case "IsEnabled":
                                    if (focusPresetsViewModel != null)
                                    {
                                        bindingObject.Update_IsEnabled(focusPresetsViewModel.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsDirty":
                                    if (focusPresetsViewModel != null)
                                    {
                                        bindingObject.Update_IsDirty(focusPresetsViewModel.IsDirty, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedSegmentIndex":
                                    if (focusPresetsViewModel != null)
                                    {
                                        bindingObject.Update_SelectedSegmentIndex(focusPresetsViewModel.SelectedSegmentIndex, DATA_CHANGED);
                                    }
                                    break;
                                case "IsNearDirty":
                                    if (focusPresetsViewModel != null)
                                    {
                                        bindingObject.Update_IsNearDirty(focusPresetsViewModel.IsNearDirty, DATA_CHANGED);
                                    }
                                    break;
                                case "IsMidDirty":
                                    if (focusPresetsViewModel != null)
                                    {
                                        bindingObject.Update_IsMidDirty(focusPresetsViewModel.IsMidDirty, DATA_CHANGED);
                                    }
                                    break;
                                case "IsFarDirty":
                                    if (focusPresetsViewModel != null)
                                    {
                                        bindingObject.Update_IsFarDirty(focusPresetsViewModel.IsFarDirty, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs once per notification whether or not any case matched, so queued
                        // work is flushed after every change event.
                        bindingObject.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Moves the PropertyChanged subscription from the current dataRoot to obj.
                /// Removing the old handler before adding the new one keeps the binding from
                /// receiving notifications from two view models.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.FocusPresetsViewModel obj)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj106_Bindings bindingObject = TryGetBindingObject();
                    if (bindingObject != null)
                    {
                        // The old root is unsubscribed even when obj is the same instance, so the
                        // re-add below leaves exactly one handler from this tracker.
                        if (bindingObject.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindingObject.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        // With obj null, dataRoot keeps its previous value and nothing is
                        // subscribed.
                        if (obj != null)
                        {
                            bindingObject.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Listens for SelectedIndex changes on the segmented control and forwards each one
                /// to UpdateTwoWay_110_SelectedIndex. The lambda captures only this tracker and
                /// resolves the binding object on each call, so the callback does not keep the
                /// binding object alive.
                /// </summary>
                public void RegisterTwoWayListener_110(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(
                        global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty,
                        (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                            {
                                CameraSettingsTemplates.CameraSettingsTemplates_obj106_Bindings bindingObject = TryGetBindingObject();
                                if (bindingObject != null)
                                {
                                    bindingObject.UpdateTwoWay_110_SelectedIndex();
                                }
                            }
                    );
                }
            }
            /// <summary>
            /// Matches the Invoke_ methods stored in PendingFunctionBindings: each takes the phase
            /// bitmask.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj118_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The frame-settings view model currently bound. SetDataRoot assigns it; a null new
            /// root leaves the old one in place.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel dataRoot;
            /// <summary>
            /// False until a direct Update or phase-0 processing has run; StopTracking sets it back
            /// to false so Initialize will refresh again.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bits 31 and 30 lie above the container phase bits made by 1 &lt;&lt; phase, so phase
            /// 0 (mask 1) never collides with them; 1 &lt;&lt; 31 is int.MinValue.
            /// </summary>
            private const int NOT_PHASED = (int)(1 << 31);
            private const int DATA_CHANGED = (int)(1 << 30);
            /// <summary>
            /// Null until SetConverterLookupRoot runs; LookupConverter reads it without a null
            /// check, so it must be set before any converter lookup.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources = null;
            /// <summary>
            /// Ensures the root's DataContextChanged handler is removed only once, on the first
            /// phase-0 call.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The root DeviceSettingsGroup is held weakly and read through Target on each use, so
            /// its value can be null once it has been collected; the other elements are held
            /// strongly.
            /// </summary>
            private global::System.WeakReference obj118;
            private global::Obvoto.Studio.Ui.FramingFlyoutControl obj119;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj120;
            /// <summary>
            /// Last HasFramePresets value. UpdateUnloadedElement uses it to decide whether row 120
            /// should be loaded or unloaded.
            /// </summary>
            private bool obj120LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj121;
            /// <summary>
            /// Last HasInlineFrameControls value, used the same way for row 121.
            /// </summary>
            private bool obj121LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj122;
            /// <summary>
            /// The deferred fields hold an element's values while it is unloaded:
            /// DisconnectUnloadedObject copies them out, and Connect writes them back when the
            /// element is connected again.
            /// </summary>
            private object obj122ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Visibility obj122VisibilityDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Grid obj123;
            private global::Microsoft.UI.Xaml.Visibility obj123VisibilityDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj124;
            private object obj124ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Visibility obj124VisibilityDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj125;
            private object obj125ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Visibility obj125VisibilityDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentPresenter obj126;
            private object obj126ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Button obj127;
            private bool obj127IsEnabledDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj128;
            private string obj128GlyphDeferredValue;
            /// <summary>
            /// Connection ids waiting for a load-or-unload decision; CompleteUpdate drains the
            /// queue, and only ids 120 and 121 are accepted there.
            /// </summary>
            private System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new System.Collections.Generic.Queue<int>();
            private CameraSettingsTemplates_obj118_BindingsTracking bindingsTracking;
            public CameraSettingsTemplates_obj118_Bindings()
            {
                // The tracker keeps only a weak reference back to this object.
                this.bindingsTracking = new CameraSettingsTemplates_obj118_BindingsTracking(this);
            }
            // IComponentConnector
            public void Connect(int connectionId, object target)
            {
                // Stores each named element as it is realized. Elements inside rows that load on
                // demand get their deferred values applied immediately, so a row that is loaded
                // again shows the values it had when it was unloaded.
                switch (connectionId)
                {
                    case 118:
                        // The two-way listener is registered at once on the target just wrapped,
                        // before any binding update runs.
                        this.obj118 = new global::System.WeakReference((global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) target);
                        {
                         // Reads the target back from the weak reference right after wrapping it,
                         // while the caller's reference still keeps it alive.
                         bindingsTracking.RegisterTwoWayListener_118((global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj118.Target);
                        }
                        break;
                    case 119:
                        this.obj119 = (global::Obvoto.Studio.Ui.FramingFlyoutControl) target;
                        break;
                    case 120:
                        this.obj120 = (global::Microsoft.UI.Xaml.Controls.StackPanel) target;
                        break;
                    case 121:
                        this.obj121 = (global::Microsoft.UI.Xaml.Controls.StackPanel) target;
                        break;
                    case 122:
                        this.obj122 = (global::Microsoft.UI.Xaml.Controls.ContentPresenter) target;
                        // Each setter is guarded by a null check, so a null target leaves the
                        // field null and skips the restore.
                        if(obj122 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj122, obj122ContentDeferredValue, null);
                        }
                        if(obj122 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj122, obj122VisibilityDeferredValue);
                        }
                        break;
                    case 123:
                        this.obj123 = (global::Microsoft.UI.Xaml.Controls.Grid) target;
                        if(obj123 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj123, obj123VisibilityDeferredValue);
                        }
                        break;
                    case 124:
                        this.obj124 = (global::Microsoft.UI.Xaml.Controls.ContentPresenter) target;
                        if(obj124 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj124, obj124ContentDeferredValue, null);
                        }
                        if(obj124 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj124, obj124VisibilityDeferredValue);
                        }
                        break;
                    case 125:
                        this.obj125 = (global::Microsoft.UI.Xaml.Controls.ContentPresenter) target;
                        if(obj125 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj125, obj125ContentDeferredValue, null);
                        }
                        if(obj125 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj125, obj125VisibilityDeferredValue);
                        }
                        break;
                    case 126:
                        this.obj126 = (global::Microsoft.UI.Xaml.Controls.ContentPresenter) target;
                        if(obj126 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(obj126, obj126ContentDeferredValue, null);
                        }
                        break;
                    case 127:
                        this.obj127 = (global::Microsoft.UI.Xaml.Controls.Button) target;
                        if(obj127 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj127, obj127IsEnabledDeferredValue);
                        }
                        break;
                    case 128:
                        this.obj128 = (global::Microsoft.UI.Xaml.Controls.FontIcon) target;
                        if(obj128 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj128, obj128GlyphDeferredValue, null);
                        }
                        break;
                    // Unknown ids are ignored here, whereas DisconnectUnloadedObject and
                    // UpdateUnloadedElement throw for ids they do not know.
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element in this template supplies a nested connector, so null is always
                // returned.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // SetDataRoot releases the listeners even for a null context but returns false
                // then, so Update is skipped and the old dataRoot and control values stay in
                // place.
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // -1 means no further phase is requested for this container.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                // Only listeners are released; dataRoot and the element fields are kept for reuse.
                Recycle();
            }
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // On phase 0 the container supplies the item directly, so the root's
                // DataContextChanged handler is dropped and updates come only from ProcessBindings
                // from then on.
                if(phase == (int)0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // Remove handler for Data context changed for root visual and register for (0) callback.
                    if(!removedDataContextHandler)
                    {
                        removedDataContextHandler  = true;
                        // If the root has been collected the handler cannot be removed, but the
                        // flag is still set, so this is not tried again.
                        var element0 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj118.Target;
                        if(element0 != null)
                        {
                            element0.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // The phase becomes a single bit: phase 0 gives 1 and matches every (1 << 0) test
                // in Update_; phase 1 gives 2 and matches none of them, so only the listener
                // re-subscription and CompleteUpdate take effect. The cast throws if item is not a
                // FrameSettingGroupViewModel; a null item passes.
                Update_((global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel) item, (1 << (int)phase));
            }
            public void Recycle()
            {
                // Unsubscribes from the data root through the tracker; no element state is reset.
                bindingsTracking.ReleaseAllListeners();
            }
            public void Initialize()
            {
                // Skips the refresh when ProcessBindings or Update has already run, so values are
                // not pushed twice.
                if(!initialized)
                {
                    this.Update();
                }
            }
            public void Update()
            {
                // NOT_PHASED passes every mask in Update_, so one-time bindings such as
                // RestoreDefaultsCommand, the on-demand row flags and the flyout's view model are
                // refreshed too. Those never refresh from property notifications, whose
                // DATA_CHANGED bit they do not test.
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // After this, Initialize will run a full Update again because initialized is
                // false.
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Clearing a row also clears the ids listed under it: 120 takes 126 and 127, 127
                // takes 128, 121 takes 122 and 123, and 123 takes 124 and 125. For example, 121
                // saves the content and visibility of 122 and the visibility of 123, then those of
                // 124 and 125. Ids 118, 119 and any others throw.
                switch (connectionId)
                {
                    case 120:
                        // The row panels carry no deferred values, so only their references are
                        // dropped.
                        if(obj120 != null)
                        {
                            obj120 = null;
                        }
                        // The children are processed even when obj120 was already null; their own
                        // null checks make that a no-op.
                        DisconnectUnloadedObject(126);
                        DisconnectUnloadedObject(127);
                        break;
                    case 121:
                        if(obj121 != null)
                        {
                            obj121 = null;
                        }
                        DisconnectUnloadedObject(122);
                        DisconnectUnloadedObject(123);
                        break;
                    case 122:
                        if(obj122 != null)
                        {
                            // The values are saved before the reference is dropped so that Connect
                            // can restore them when the element returns.
                            obj122ContentDeferredValue = obj122.Content;
                            obj122VisibilityDeferredValue = obj122.Visibility;
                            obj122 = null;
                        }
                        break;
                    case 123:
                        if(obj123 != null)
                        {
                            obj123VisibilityDeferredValue = obj123.Visibility;
                            obj123 = null;
                        }
                        DisconnectUnloadedObject(124);
                        DisconnectUnloadedObject(125);
                        break;
                    case 124:
                        if(obj124 != null)
                        {
                            obj124ContentDeferredValue = obj124.Content;
                            obj124VisibilityDeferredValue = obj124.Visibility;
                            obj124 = null;
                        }
                        break;
                    case 125:
                        if(obj125 != null)
                        {
                            obj125ContentDeferredValue = obj125.Content;
                            obj125VisibilityDeferredValue = obj125.Visibility;
                            obj125 = null;
                        }
                        break;
                    case 126:
                        if(obj126 != null)
                        {
                            obj126ContentDeferredValue = obj126.Content;
                            obj126 = null;
                        }
                        break;
                    case 127:
                        if(obj127 != null)
                        {
                            obj127IsEnabledDeferredValue = obj127.IsEnabled;
                            obj127 = null;
                        }
                        DisconnectUnloadedObject(128);
                        break;
                    case 128:
                        if(obj128 != null)
                        {
                            obj128GlyphDeferredValue = obj128.Glyph;
                            obj128 = null;
                        }
                        break;
                    default:
                        throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
            private void UpdateUnloadedElement(int connectionId)
            {
                // Applies the saved load flag for a row: true realizes the row by name through
                // FindName on the root, and false unloads it if loaded and then drops its
                // references.
                switch (connectionId)
                {
                    case 120:
                        if(this.obj120LoadDeferredValue)
                        {
                            var element0 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj118.Target;
                            element0.FindName("FramePresetsRow");
                        }
                        else
                        {
                            if(obj120 != null)
                            {
                                global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj120);
                            }
                            // Runs even when the row was never loaded, which just walks the child
                            // ids with nothing to save.
                            DisconnectUnloadedObject(120);
                        }
                        break;
                    case 121:
                        if(this.obj121LoadDeferredValue)
                        {
                            var element1 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj118.Target;
                            element1.FindName("InlineFrameControlsRow");
                        }
                        else
                        {
                            if(obj121 != null)
                            {
                                global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj121);
                            }
                            // Same as for row 120, cascading through ids 122 to 125.
                            DisconnectUnloadedObject(121);
                        }
                        break;
                    default:
                        // Only the two rows that load on demand are handled; any other queued id
                        // throws here.
                        throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before anything else, so a null root still ends the old
                // subscription.
                this.bindingsTracking.ReleaseAllListeners();
                if(newDataRoot != null)
                {
                    // The cast throws InvalidCastException for an object of another type.
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel) newDataRoot;
                    return true;
                }
                // False tells DataContextChangedHandler to skip Update.
                return false;
            }

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                localResources = resources;
            }
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // Checks the template's local resources first and falls back to the application's
                // resources, so a local key with the same name takes precedence.
                return ((global::Microsoft.UI.Xaml.Data.IValueConverter) (localResources.ContainsKey(key) ? localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]));
            }

            /// <summary>
            /// The phase argument is not used; the queue is drained completely every time.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                while (UnloadedElementsToUpdate.Count > 0)
                {
                    UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
                }
            }
            // Generated methods representing bindings and update methods for each binding.
            // Call each binding's update method if it's phased binding, then call each child bindings Update_ function.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel obj, int phase)
            {
                // Listeners are moved to obj first, so later property changes are routed even
                // before the values below are pushed; a null obj only unsubscribes.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    // The groups alternate between bindings that also follow change notifications
                    // (with DATA_CHANGED) and one-time bindings that refresh only on phase 0 or a
                    // direct Update.
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_ShowDivider(obj.ShowDivider, phase);
                        Update_IsExpanded(obj.IsExpanded, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    {
                        // RestoreDefaultsCommand, HasFramePresets and HasInlineFrameControls are
                        // one-time bindings, so later changes to them in the view model are not
                        // reflected here.
                        Update_RestoreDefaultsCommand(obj.RestoreDefaultsCommand, phase);
                        Update_HasFramePresets(obj.HasFramePresets, phase);
                        // The row flags can load or unload rows here, before the child view models
                        // below are pushed.
                        Update_HasInlineFrameControls(obj.HasInlineFrameControls, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_ZoomSettingVm(obj.ZoomSettingVm, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    {
                        Update_HasPanOrTilt(obj.HasPanOrTilt, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_PanSettingVm(obj.PanSettingVm, phase);
                        Update_TiltSettingVm(obj.TiltSettingVm, phase);
                        Update_FramePresetsVm(obj.FramePresetsVm, phase);
                    }
                }
                // Outside the null check, so a null data root also reaches the flyout control's
                // ViewModel on phase 0 or Update.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_FramingFlyoutControl_ViewModel(obj119, obj, null);
                }
                // A fixed glyph string is passed on every update; the method it calls decides
                // which phases apply it.
                Update_Obvoto_Icons_ObvotoIcons_Crop_Outlined_M("\uEB6B", phase);
                // Drains any queued row decisions after all values have been pushed.
                CompleteUpdate(phase);
            }
            // Update methods for each path node used in binding steps.
            private void Update_ShowDivider(bool obj, int phase)
            {
                // The root is read through the weak reference on every call; if it has been
                // collected, nothing is set.
                var element0 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj118.Target;
                if(element0 != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(element0, obj);
                    }
                }
            }
            private void Update_IsExpanded(bool obj, int phase)
            {
                // Same root lookup; the expander state follows change notifications because
                // DATA_CHANGED is in the mask.
                var element0 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj118.Target;
                if(element0 != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(element0, obj);
                    }
                }
            }
            private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                // Same root lookup; the command is set only on phase 0 or a direct Update.
                var element0 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj118.Target;
                if(element0 != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(element0, obj, null);
                    }
                }
            }
            private void Update_HasFramePresets(bool obj, int phase)
            {
                // The row flag is a one-time binding: the mask excludes DATA_CHANGED.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    // Saved so that UpdateUnloadedElement can apply the same decision later.
                    this.obj120LoadDeferredValue = obj;
                    // True realizes the FramePresetsRow element by name. False unloads it if it is
                    // loaded and then drops the references for ids 120, 126, 127 and 128, saving
                    // their values. If the row was never loaded, obj120 is null, the unload is
                    // skipped and the cascade saves nothing.
                    if(obj)
                    {
                        var element0 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj118.Target;
                        element0.FindName("FramePresetsRow");
                    }
                    else
                    {
                        if(obj120 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj120);
                        }
                        DisconnectUnloadedObject(120);
                    }
                }
            }
            private void Update_HasInlineFrameControls(bool obj, int phase)
            {
                // Same one-time gating as HasFramePresets, for the InlineFrameControlsRow element.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                {
                    this.obj121LoadDeferredValue = obj;
                    // True realizes InlineFrameControlsRow. False unloads it if present and clears
                    // ids 121 to 125, keeping their content and visibility in the deferred fields
                    // for the next Connect.
                    if(obj)
                    {
                        var element0 = (global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj118.Target;
                        element0.FindName("InlineFrameControlsRow");
                    }
                    else
                    {
                        if(obj121 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj121);
                        }
                        DisconnectUnloadedObject(121);
                    }
                }
            }
        }
    }
}
