/*
 * Binds data templates in this resource dictionary to camera-setting view models, such as frame
 * presets, tilt and pan, and keeps the templates' controls in step with them. A bindings object
 * gets its template elements through Connect, takes a view model as its data root through
 * DataContextChanged or through ProcessBindings from a list container, and then runs Update_,
 * which writes each model property into a control when the phase bit passed in matches that
 * property's mask. A paired tracking object holds the bindings object only by weak reference and
 * subscribes to PropertyChanged on the data root and on nested models, so a change re-runs just
 * the matching update method with DATA_CHANGED. Two-way bindings go the other way: a
 * property-changed callback on the ComboBoxEx SelectedIndex or the NumberBox Value writes back
 * into the model, but only after the bindings are initialized. Connect must run before any update,
 * because the update methods use the element fields it fills.
 */
namespace Obvoto.Studio.Ui
{
    using System;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Markup;
    using BaseClasses.Core;
    using Microsoft.UI.Xaml.Automation.Peers;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Media;
    using Microsoft.UI.Xaml.Media.Animation;
    using Microsoft.UI.Xaml.Media.Imaging;
    using Microsoft.UI.Xaml.Navigation;
    using Microsoft.UI.Xaml.Shapes;
    using Windows.UI.Text;
    #pragma warning disable 
    
    [global::WinRT.WinRTRuntimeClassName("Windows.Foundation.Collections.IMap`2<Object, Object>")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplatesWinRTTypeDetails))]
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// Instances of this class track the binding expressions (x:Bind and
        /// Binding) in the XAML file.
        ///
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj131_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// Used to storing tracking information and handling updates.
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class CameraSettingsTemplates_obj131_BindingsTracking
            {
                /// Event handler for inner object's dependency or property change callback.
                ///
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // The tracker reaches its bindings object through a weak reference; a null
                    // result means that object is gone, and the event is ignored.
                    CameraSettingsTemplates.CameraSettingsTemplates_obj131_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of any other type leaves referencedObj null, so the handler
                        // returns without refreshing anything.
                        Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel referencedObj = sender as Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel;
                        // If there's a null propName, then we evaluate all the bindings from this tracking
                        if (string.IsNullOrEmpty(propName))
                        {
                            // An empty or null property name means every property may have
                            // changed, so the single tracked property, DisplayName, is re-read
                            // here.
                            if (referencedObj != null)
                            {
                                bindings.Update_DisplayName(referencedObj.DisplayName, DATA_CHANGED);
                            }
                            return ;
                        }
                        // DisplayName is the only name handled; any other property name falls
                        // through the switch with no effect.
                        switch(propName)
                        {
                            case "DisplayName":
                            {
                                if (referencedObj != null)
                                {
                                    // DATA_CHANGED marks this as a model-driven refresh rather
                                    // than a container phase or a full update.
                                    bindings.Update_DisplayName(referencedObj.DisplayName, DATA_CHANGED);
                                }
                            }
                            break;
                        }
                    }
                }
                /// Update the listeners to the PropertyChanged event of any components we're currently listening to.
                public void UpdateChildListeners_(Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel obj)
                {
                    // Moves the PropertyChanged subscription from the current data root to obj; it
                    // runs only while the bindings object is still alive.
                    CameraSettingsTemplates.CameraSettingsTemplates_obj131_Bindings bindings = this.TryGetBindingObject();
                    if(bindings != null)
                    {
                        if ( bindings.dataRoot != null )
                        {
                            // Unsubscribing first keeps the handler from being attached twice when
                            // the same model is passed again.
                            bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                        }
                        // With a null obj the old root is only detached; the dataRoot field keeps
                        // pointing at it.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
            }
        }
        /// Instances of this class track the binding expressions (x:Bind and
        /// Binding) in the XAML file.
        ///
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj127_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The FramePresetsViewModel shown by the template; SetDataRoot replaces it and the
            /// tracker's UpdateChildListeners_ also writes it.
            /// </summary>
            private Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel dataRoot;
            
            /// <summary>
            /// Becomes true after the first full Update or phase-0 pass;
            /// UpdateTwoWay_128_SelectedIndex checks it, so changes to the combo box during setup
            /// are not written into the model.
            /// </summary>
            private bool initialized = false;
            
            /// <summary>
            /// Bit 31 marks a full update outside container phasing; every mask in the update
            /// methods includes it, so Update() refreshes all bindings.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            
            /// <summary>
            /// Bit 30 marks a refresh caused by a model PropertyChanged event; masks that omit it,
            /// as for Presets, are skipped on such refreshes.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            
            /// <summary>
            /// Dictionary searched first by LookupConverter; it is set only through
            /// SetConverterLookupRoot.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources = null;
            
            /// <summary>
            /// Makes sure the DataContextChanged handler is removed only once, on the first phase-0
            /// pass, after which the container drives updates.
            /// </summary>
            private bool removedDataContextHandler = false;
            
            /// <summary>
            /// The template's root Grid is held weakly and only used to remove the
            /// DataContextChanged handler; obj128 is the presets combo box and obj129 the Border
            /// whose visibility follows IsDirty.
            /// </summary>
            private global::System.WeakReference obj127; 
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj128; 
            private global::Microsoft.UI.Xaml.Controls.Border obj129; 
            /// Used to storing tracking information and handling updates.
            ///
            private CameraSettingsTemplates_obj127_BindingsTracking bindingsTracking;
            
            /// <summary>
            /// The tracker gets a weak reference back to this object, so its event subscriptions do
            /// not keep the bindings alive.
            /// </summary>
            public CameraSettingsTemplates_obj127_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj127_BindingsTracking(this);
            }

            // IComponentConnector
            // 
            public void Connect(int connectionId, object target)
            {
                // Maps each connection id to its element field; ids other than 127, 128 and 129
                // are ignored. Id 128 also hooks the SelectedIndex callback that drives the
                // two-way binding.
                switch(connectionId)
                {
                    case 127:
                        this.obj127 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target));
                        break;
                    case 128:
                        this.obj128 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                        bindingsTracking.RegisterTwoWayListener_128(this.obj128);
                        break;
                    case 129:
                        this.obj129 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        break;
                    default:
                        break;
                }
                return;
            }

            // IComponentConnector2
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element in this template needs its own connector, so null is returned for
                // every id.
                return null;
            }

            // IDataTemplateExtension
            // 
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // Only a non-null data context triggers a full update; with null, SetDataRoot
                // still releases all listeners but keeps the old dataRoot, and nothing is
                // refreshed.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // Adapts the container event to the int-phase overload; that overload sets
                // nextPhase to -1 in every case, so no later phase is requested.
                int nextPhase = -1; 
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;               
            }
            public void ResetTemplate()
            {
                // Resetting the template only releases listeners; dataRoot and initialized are
                // left as they are.
                Recycle();
            }

            // IDataTemplateComponent
            // 
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                // Returning -1 tells the caller that no further phase needs processing for this
                // item.
                nextPhase = -1; 
                // Phase 0 is the first pass for an item: it installs the item as data root and
                // marks the bindings initialized.
                if(phase == 0)
                {
                    nextPhase = -1; 
                    SetDataRoot(item);
                    // From here on the container delivers items through this method, so the
                    // DataContextChanged route is removed to avoid a second update for each item.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.Grid element = obj127.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true; 
                }
                // The phase becomes one bit: phase 0 gives 1, which matches the (1 << 0) bit in
                // every mask, so all bindings are written; phase 1 gives 2, which matches no mask,
                // so nothing is written.
                Update_(global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel>(item), 1 << phase); 
            }

            /// <summary>
            /// Resets the CameraSettingsTemplates_obj127_Bindings.
            /// </summary>
            /// <remarks>
            /// Use this method in UWP to prepare the CameraSettingsTemplates_obj127_Bindings for being placed back into the pool.
            /// </remarks>
            public void Recycle()
            {
                // Detaches from the data root and the cached AudioVideoState so a pooled template
                // no longer reacts to the old item.
                bindingsTracking.ReleaseAllListeners();
            }
            public void Initialize()
            {
                // Runs the full update only if neither Update nor a phase-0 pass has happened yet.
                if(!initialized)
                {
                    Update();
                }
            }
            /// <summary>
            /// Update all bindings.
            /// </summary>
            public void Update()
            {
                // NOT_PHASED passes every mask, so every property, including Presets, is re-read
                // from dataRoot.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Clearing initialized also stops two-way writes until the next Update or phase-0
                // pass.
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no elements that can be unloaded, so any id is rejected.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before the root changes, so the old model stops raising
                // updates; Update_ later subscribes to the new one.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel>(newDataRoot);
                    // True tells DataContextChangedHandler to run a full update; false (null
                    // input) leaves dataRoot unchanged.
                    return true;
                }
                return false;
            }
            // IDataTemplateComponent
            
            public void SetConverterLookupRoot(Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                localResources = resources;
            }

            // IValueConverterLookup
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // A key in the local dictionary wins; otherwise the converter is taken from the
                // application-wide resources.
                return (global::Microsoft.UI.Xaml.Data.IValueConverter)(localResources.ContainsKey(key) ? localResources[key]:global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }

            // Update methods.
            // 
            // Update method for 'obj' in 'Update_'
            // 
            private void Update_(Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel obj, int phase)
            {
                // Runs before the null check, so a null model still detaches the old root's
                // listener.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Example: a DATA_CHANGED pass (bit 30) matches this mask and the last one,
                    // but not the Presets mask, so the item list is only replaced on phase 0 or a
                    // full update.
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_AudioVideoState(obj.AudioVideoState, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    {
                        // ItemsSource is set before SelectedIndex, so the index refers to the new
                        // list of presets.
                        this.Update_Presets(obj.Presets, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // SelectedIndex and IsDirty share one mask and are refreshed together.
                        this.Update_SelectedIndex(obj.SelectedIndex, phase);
                        this.Update_IsDirty(obj.IsDirty, phase);
                    }
                }
            }
            // Update method for 'AudioVideoState' in 'Update_'
            // 
            private void Update_AudioVideoState(Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                // Moves the nested PropertyChanged subscription to this AudioVideoState, so later
                // IsModifyingSettingsAllowed changes reach the combo box.
                bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if (obj != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            // Update method for 'IsModifyingSettingsAllowed' in 'Update_AudioVideoState'
            // 
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                // The combo box is enabled only while the audio/video state allows settings to be
                // modified.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj128, obj);
            }
            // Update method for 'Presets' in 'Update_'
            // 
            private void Update_Presets(global::System.Collections.ObjectModel.ObservableCollection<Obvoto.Studio.ViewModels.Settings.Camera.FramePresetOptionViewModel> obj, int phase)
            {
                // Setting ItemsSource lets the combo box follow additions and removals in the
                // ObservableCollection; replacing the Presets instance itself is not tracked,
                // since PropertyChanged_ has no Presets case.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj128, obj, null);
            }
            // Update method for 'SelectedIndex' in 'Update_'
            // 
            private void Update_SelectedIndex(int obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj128, obj);
            }
            // Update method for 'IsDirty' in 'Update_'
            // 
            private void Update_IsDirty(bool obj, int phase)
            {
                // The Border's visibility comes from IsDirty through the converter stored under
                // "BoolToVisibleConverter".
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj129, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
            }
            // Update two way method for 'SelectedIndex' in 'UpdateTwoWay_128'
            // 
            private void UpdateTwoWay_128_SelectedIndex()
            {
                // Skips the write-back before initialization or without a data root, so selections
                // made while the control is being populated do not reach the model.
                if (initialized && dataRoot != null)
                {
                    // When the model raises PropertyChanged for SelectedIndex,
                    // Update_SelectedIndex writes the same value back to the combo box.
                    dataRoot.SelectedIndex = obj128.SelectedIndex;
                }
            }

            /// Used to storing tracking information and handling updates.
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj127_BindingsTracking
            {
                /// <summary>
                /// Weak, so the event handlers below do not keep the bindings object and its
                /// controls alive.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj127_Bindings> weakRefToBindingObj; 
                
                /// <summary>
                /// The AudioVideoState currently subscribed to;
                /// UpdateChildListeners_AudioVideoState compares against it to avoid double
                /// subscriptions.
                /// </summary>
                private Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;
                
                /// Constructor for CameraSettingsTemplates_obj127_BindingsTracking.
                ///
                public CameraSettingsTemplates_obj127_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj127_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj127_Bindings>(obj);
                }
                
                /// <summary>
                /// Returns the bindings object, or null once it has been collected; in that case
                /// the weak reference is cleared and all listeners are released.
                /// </summary>
                public CameraSettingsTemplates.CameraSettingsTemplates_obj127_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj127_Bindings bindings = null; 
                    if( weakRefToBindingObj != null )
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings); 
                        if (bindings == null)
                        {
                            weakRefToBindingObj = null;
                            // ReleaseAllListeners calls back into TryGetBindingObject through
                            // UpdateChildListeners_, but weakRefToBindingObj is already null then,
                            // so that call returns null at once instead of recursing.
                            ReleaseAllListeners();
                        }
                    }
                    return bindings; 
                }
                
                /// <summary>
                /// Detaches from both the data root and the nested AudioVideoState; the second step
                /// works from the cache, so it runs even when the bindings object is gone.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }
                /// Event handler for inner object's dependency or property change callback.
                ///
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj127_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not a FramePresetsViewModel leaves referencedObj null
                        // and nothing is refreshed.
                        Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel referencedObj = sender as Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel;
                        // If there's a null propName, then we evaluate all the bindings from this tracking
                        if (string.IsNullOrEmpty(propName))
                        {
                            // An empty name refreshes AudioVideoState, SelectedIndex and IsDirty,
                            // but not Presets, which only follows phase 0 or a full update.
                            if (referencedObj != null)
                            {
                                // Besides updating IsEnabled, this re-points the nested listener
                                // if the AudioVideoState instance changed.
                                bindings.Update_AudioVideoState(referencedObj.AudioVideoState, DATA_CHANGED);
                                bindings.Update_SelectedIndex(referencedObj.SelectedIndex, DATA_CHANGED);
                                bindings.Update_IsDirty(referencedObj.IsDirty, DATA_CHANGED);
                            }
                            return ;
                        }
                        // Each known name refreshes only its own binding; other names are ignored.
                        switch(propName)
                        {
                            case "AudioVideoState":
                            {
                                if (referencedObj != null)
                                {
                                    bindings.Update_AudioVideoState(referencedObj.AudioVideoState, DATA_CHANGED);
                                }
                            }
                            break;
                            case "SelectedIndex":
                            {
                                if (referencedObj != null)
                                {
                                    bindings.Update_SelectedIndex(referencedObj.SelectedIndex, DATA_CHANGED);
                                }
                            }
                            break;
                            case "IsDirty":
                            {
                                if (referencedObj != null)
                                {
                                    bindings.Update_IsDirty(referencedObj.IsDirty, DATA_CHANGED);
                                }
                            }
                            break;
                        }
                    }
                }
                /// Update the listeners to the PropertyChanged event of any components we're currently listening to.
                public void UpdateChildListeners_(Obvoto.Studio.ViewModels.Settings.Camera.FramePresetsViewModel obj)
                {
                    // Same pattern as the other trackers: unsubscribe from the current root, then
                    // subscribe to obj if it is not null.
                    CameraSettingsTemplates.CameraSettingsTemplates_obj127_Bindings bindings = this.TryGetBindingObject();
                    if(bindings != null)
                    {
                        if ( bindings.dataRoot != null )
                        {
                            bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // Keeps dataRoot and the subscribed object the same, so the next call
                            // removes the right handler.
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                
                /// Event handler for inner object's dependency or property change callback.
                ///
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Handles changes raised by the nested AudioVideoState rather than by the data
                    // root.
                    CameraSettingsTemplates.CameraSettingsTemplates_obj127_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // AudioVideoState is typed by interface, so any implementation raising
                        // PropertyChanged is accepted.
                        Obvoto.Studio.ViewModels.IAudioVideoState referencedObj = sender as Obvoto.Studio.ViewModels.IAudioVideoState;
                        // If there's a null propName, then we evaluate all the bindings from this tracking
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (referencedObj != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(referencedObj.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                            return ;
                        }
                        switch(propName)
                        {
                            case "IsModifyingSettingsAllowed":
                            {
                                if (referencedObj != null)
                                {
                                    bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(referencedObj.IsModifyingSettingsAllowed, DATA_CHANGED);
                                }
                            }
                            break;
                        }
                    }
                }
                /// Update the listeners to the PropertyChanged event of any components we're currently listening to.
                public void UpdateChildListeners_AudioVideoState(Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    // Example: passing the same instance twice leaves the subscription as it is;
                    // passing null detaches it and clears the cache.
                    if (obj != cache_AudioVideoState)
                    {
                        if( cache_AudioVideoState != null )
                        {
                            cache_AudioVideoState.PropertyChanged -= PropertyChanged_AudioVideoState;
                            cache_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            // The cache is set before subscribing, so the next call can detach
                            // this exact object.
                            cache_AudioVideoState = obj;
                            obj.PropertyChanged += PropertyChanged_AudioVideoState;
                        }
                    }
                }
                /// <summary>
                /// Hooks the SelectedIndex dependency property of the combo box; each change goes
                /// through the weak reference and is dropped once the bindings object is gone.
                /// </summary>
                public void RegisterTwoWayListener_128(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (sender, prop) =>
                    {
                        CameraSettingsTemplates.CameraSettingsTemplates_obj127_Bindings bindings = this.TryGetBindingObject();
                        if(bindings != null)
                        {
                            bindings.UpdateTwoWay_128_SelectedIndex();
                        }
                    });
                }
            }
        }
        /// Instances of this class track the binding expressions (x:Bind and
        /// Binding) in the XAML file.
        ///
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class CameraSettingsTemplates_obj133_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The TiltSettingViewModel shown by this template; it plays the same role as dataRoot
            /// in the frame-presets bindings.
            /// </summary>
            private Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel dataRoot;
            
            /// <summary>
            /// Gates UpdateTwoWay_134_Value so NumberBox changes during setup are not written into
            /// the model.
            /// </summary>
            private bool initialized = false;
            
            /// <summary>
            /// Bit 31 marks a full update that passes every mask.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            
            /// <summary>
            /// Bit 30 marks a refresh caused by the model's PropertyChanged; ValueFormatter and the
            /// header icon ignore it.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            
            /// <summary>
            /// Ensures the DataContextChanged handler is removed only on the first phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;
            
            /// <summary>
            /// The root DeviceSetting is held weakly, so the update methods check it is still alive
            /// before writing to it; obj134 is the NumberBox for the value.
            /// </summary>
            private global::System.WeakReference obj133; 
            private global::Microsoft.UI.Xaml.Controls.NumberBox obj134; 
            /// Used to storing tracking information and handling updates.
            ///
            private CameraSettingsTemplates_obj133_BindingsTracking bindingsTracking;
            
            /// <summary>
            /// The tracker holds only a weak reference back to this bindings object.
            /// </summary>
            public CameraSettingsTemplates_obj133_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj133_BindingsTracking(this);
            }

            // IComponentConnector
            // 
            public void Connect(int connectionId, object target)
            {
                // Id 133 is the DeviceSetting root and id 134 the NumberBox, which also gets the
                // Value callback for the two-way binding; other ids are ignored.
                switch(connectionId)
                {
                    case 133:
                        this.obj133 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    case 134:
                        this.obj134 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.NumberBox>(target);
                        bindingsTracking.RegisterTwoWayListener_134(this.obj134);
                        break;
                    default:
                        break;
                }
                return;
            }

            // IComponentConnector2
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No nested connectors exist, so null is returned for every id.
                return null;
            }

            // IDataTemplateExtension
            // 
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null data context only releases listeners; the old dataRoot stays and no
                // update runs.
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotImplementedException();
            }
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // nextPhase is set to -1 by the overload, so no later phase is requested.
                int nextPhase = -1; 
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;               
            }
            public void ResetTemplate()
            {
                // Only releases listeners; dataRoot and initialized are kept.
                Recycle();
            }

            // IDataTemplateComponent
            // 
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1; 
                // First pass for an item: install the data root, drop the DataContextChanged route
                // and mark initialized.
                if(phase == 0)
                {
                    nextPhase = -1; 
                    SetDataRoot(item);
                    // Removing the handler once keeps the container pass and DataContextChanged
                    // from both updating the same item.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Ui.DeviceSetting element = obj133.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    this.initialized = true; 
                }
                // Phase 0 becomes mask bit 1 and updates everything; higher phases give bits that
                // no mask here includes.
                Update_(global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel>(item), 1 << phase); 
            }

            /// <summary>
            /// Resets the CameraSettingsTemplates_obj133_Bindings.
            /// </summary>
            /// <remarks>
            /// Use this method in UWP to prepare the CameraSettingsTemplates_obj133_Bindings for being placed back into the pool.
            /// </remarks>
            public void Recycle()
            {
                // Detaches from the tilt model so a pooled template stops reacting to it.
                bindingsTracking.ReleaseAllListeners();
            }
            public void Initialize()
            {
                // Runs a full update only if nothing has initialized the bindings yet.
                if(!initialized)
                {
                    Update();
                }
            }
            /// <summary>
            /// Update all bindings.
            /// </summary>
            public void Update()
            {
                // A full refresh of every binding from the current dataRoot.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Stops model-driven refreshes and, by clearing initialized, two-way writes too.
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element here can be unloaded, so any id is rejected.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            public bool SetDataRoot(object newDataRoot)
            {
                // The old root is detached before the new one is stored; a null input returns
                // false and keeps the old root.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            // Update methods.
            // 
            // Update method for 'obj' in 'Update_'
            // 
            private void Update_(Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel obj, int phase)
            {
                // Runs even for a null model, so a null item only detaches the old root's
                // listener.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // IsEnabled follows phase 0, full updates and model changes.
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_IsEnabled(obj.IsEnabled, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    {
                        // The formatter is applied only on phase 0 or a full update;
                        // PropertyChanged_ has no case for ValueFormatter.
                        this.Update_ValueFormatter(obj.ValueFormatter, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // The limits and the value are written in the order Maximum, Minimum,
                        // Value. Value is written after the new limits are in place.
                        this.Update_MaxValue(obj.MaxValue, phase);
                        this.Update_MinValue(obj.MinValue, phase);
                        this.Update_Value(obj.Value, phase);
                    }
                }
                // Runs outside the null check, so the header icon is set on phase 0 or a full
                // update even when the model is null; the glyph is a fixed string, not a model
                // value.
                this.Update_Obvoto_Icons_ObvotoIcons_ArrowVertical_Outlined_L("\uEA61", phase);
            }
            // Update method for 'Obvoto_Icons_ObvotoIcons_ArrowVertical_Outlined_L' in 'Update_'
            // 
            private void Update_Obvoto_Icons_ObvotoIcons_ArrowVertical_Outlined_L(string obj, int phase)
            {
                // Looks the DeviceSetting up again through the weak reference and skips the write
                // if it has been collected.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    if ((obj133.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(obj133.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
            }
            // Update method for 'IsEnabled' in 'Update_'
            // 
            private void Update_IsEnabled(bool obj, int phase)
            {
                // Drives the DeviceSetting's IsSettingEnabled rather than the NumberBox directly.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    if ((obj133.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj133.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
            }
            // Update method for 'ValueFormatter' in 'Update_'
            // 
            private void Update_ValueFormatter(Obvoto.Studio.ViewModels.Settings.Camera.Base.CameraUnitNumberFormatter obj, int phase)
            {
                // The null third argument is passed through unchanged to the setter, as with
                // ItemsSource.
                if((phase & ((1 << 0) | NOT_PHASED )) != 0)
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_NumberFormatter(obj134, obj, null);
            }
            // Update method for 'MaxValue' in 'Update_'
            // 
            private void Update_MaxValue(int obj, int phase)
            {
                // Maximum of the NumberBox, from the model's integer limit.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(obj134, obj);
            }
            // Update method for 'Value' in 'Update_'
            // 
            private void Update_Value(int obj, int phase)
            {
                // The model's integer value is written into the NumberBox, whose Value is a
                // double.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj134, obj);
            }
            // Update method for 'MinValue' in 'Update_'
            // 
            private void Update_MinValue(int obj, int phase)
            {
                // Minimum of the NumberBox, from the model's integer limit.
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Minimum(obj134, obj);
            }
            // Update two way method for 'Value' in 'UpdateTwoWay_134'
            // 
            private void UpdateTwoWay_134_Value()
            {
                // Skips the write-back before initialization or without a data root, so values
                // pushed while the box is set up do not return to the model.
                if (initialized && dataRoot != null)
                {
                    // The cast truncates toward zero: 2.7 becomes 2 and -2.7 becomes -2. If the
                    // model then raises PropertyChanged for Value, Update_Value shows the integer
                    // in the box.
                    dataRoot.Value = (int)obj134.Value;
                }
            }

            /// Used to storing tracking information and handling updates.
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj133_BindingsTracking
            {
                /// <summary>
                /// Weak, so the model and control subscriptions do not keep the bindings object
                /// alive.
                /// </summary>
                private global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj133_Bindings> weakRefToBindingObj; 
                
                /// Constructor for CameraSettingsTemplates_obj133_BindingsTracking.
                ///
                public CameraSettingsTemplates_obj133_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj133_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj133_Bindings>(obj);
                }
                
                /// <summary>
                /// Returns null once the bindings object has been collected, after clearing the
                /// weak reference and releasing listeners.
                /// </summary>
                public CameraSettingsTemplates.CameraSettingsTemplates_obj133_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj133_Bindings bindings = null; 
                    if( weakRefToBindingObj != null )
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings); 
                        if (bindings == null)
                        {
                            weakRefToBindingObj = null;
                            // The nested UpdateChildListeners_ call finds the weak reference
                            // already null and returns, so this does not recurse.
                            ReleaseAllListeners();
                        }
                    }
                    return bindings; 
                }
                
                /// <summary>
                /// Only the data root is observed here; no nested model is subscribed.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
                /// Event handler for inner object's dependency or property change callback.
                ///
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj133_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // Senders of other types leave referencedObj null and trigger nothing.
                        Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel referencedObj = sender as Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel;
                        // If there's a null propName, then we evaluate all the bindings from this tracking
                        if (string.IsNullOrEmpty(propName))
                        {
                            // An empty name refreshes IsEnabled and the three numbers, Maximum
                            // first and Value last, but not ValueFormatter or the icon.
                            if (referencedObj != null)
                            {
                                bindings.Update_IsEnabled(referencedObj.IsEnabled, DATA_CHANGED);
                                bindings.Update_MaxValue(referencedObj.MaxValue, DATA_CHANGED);
                                bindings.Update_MinValue(referencedObj.MinValue, DATA_CHANGED);
                                bindings.Update_Value(referencedObj.Value, DATA_CHANGED);
                            }
                            return ;
                        }
                        // Each known name refreshes only its own binding; a single change such as
                        // MaxValue does not re-apply Value.
                        switch(propName)
                        {
                            case "IsEnabled":
                            {
                                if (referencedObj != null)
                                {
                                    bindings.Update_IsEnabled(referencedObj.IsEnabled, DATA_CHANGED);
                                }
                            }
                            break;
                            case "MaxValue":
                            {
                                if (referencedObj != null)
                                {
                                    bindings.Update_MaxValue(referencedObj.MaxValue, DATA_CHANGED);
                                }
                            }
                            break;
                            case "Value":
                            {
                                if (referencedObj != null)
                                {
                                    bindings.Update_Value(referencedObj.Value, DATA_CHANGED);
                                }
                            }
                            break;
                            case "MinValue":
                            {
                                if (referencedObj != null)
                                {
                                    bindings.Update_MinValue(referencedObj.MinValue, DATA_CHANGED);
                                }
                            }
                            break;
                        }
                    }
                }
                /// Update the listeners to the PropertyChanged event of any components we're currently listening to.
                public void UpdateChildListeners_(Obvoto.Studio.ViewModels.Settings.Camera.TiltSettingViewModel obj)
                {
                    // Swaps the PropertyChanged subscription from the current root to obj while
                    // the bindings object is alive.
                    CameraSettingsTemplates.CameraSettingsTemplates_obj133_Bindings bindings = this.TryGetBindingObject();
                    if(bindings != null)
                    {
                        // Unsubscribing first prevents a second attachment when the same model is
                        // passed again.
                        if ( bindings.dataRoot != null )
                        {
                            bindings.dataRoot.PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Hooks the NumberBox Value dependency property; each change reaches the bindings
                /// object through the weak reference and becomes UpdateTwoWay_134_Value.
                /// </summary>
                public void RegisterTwoWayListener_134(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (sender, prop) =>
                    {
                        CameraSettingsTemplates.CameraSettingsTemplates_obj133_Bindings bindings = this.TryGetBindingObject();
                        if(bindings != null)
                        {
                            bindings.UpdateTwoWay_134_Value();
                        }
                    });
                }
            }
        }
        /// Instances of this class track the binding expressions (x:Bind and
        /// Binding) in the XAML file.
        ///
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj136_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            /// <summary>
            /// The PanSettingViewModel shown by this template; its fields match those of the tilt
            /// bindings, with the pan model as data root.
            /// </summary>
            private Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel dataRoot;
            
            /// <summary>
            /// Set once bindings are first applied; used like the other initialized fields to gate
            /// write-back.
            /// </summary>
            private bool initialized = false;
            
            /// <summary>
            /// Bit 31 marks a full update outside container phasing.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            
            /// <summary>
            /// Bit 30 marks a refresh caused by a model PropertyChanged event.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            
            /// <summary>
            /// Ensures the DataContextChanged handler is removed only on the first phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;
            
            /// <summary>
            /// The template root is held weakly; obj137 is the NumberBox for the pan value.
            /// </summary>
            private global::System.WeakReference obj136; 
            private global::Microsoft.UI.Xaml.Controls.NumberBox obj137; 
            /// Used to storing tracking information and handling updates.
            ///
            private CameraSettingsTemplates_obj136_BindingsTracking bindingsTracking;
            
            /// <summary>
            /// Creates the tracker with a weak reference back to this bindings object, as in the
            /// other bindings classes.
            /// </summary>
            public CameraSettingsTemplates_obj136_Bindings()
            {
                this.bindingsTracking = new CameraSettingsTemplates_obj136_BindingsTracking(this);
            }
        }
    }
}
