/*
 * Connects the elements of two data templates to their view models: a camera format setting with a
 * device-setting row, an info bar, a drop-down button and a grouped list, and a recording
 * resolution setting with a device-setting row, a combo box and a text block. Connect stores each
 * element by its connection id. A data root then arrives through DataContextChanged or
 * ProcessBindings, and Update_ pushes view-model values through XamlBindingSetters, filtered by a
 * phase bit mask. A weakly linked tracking object subscribes to PropertyChanged and
 * CollectionChanged and routes each change back into the matching Update_ method. SelectedItem
 * callbacks write list and combo box choices back to the view model, but only once the initialized
 * flag is set.
 */
#pragma warning disable

namespace Obvoto.Studio.Ui
{
    using global::System;
    using global::System.Collections.Concurrent;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.ComponentModel;
    using global::System.Numerics;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Threading.Tasks;
    using global::Windows.Foundation;
    using global::Obvoto.BaseClasses.Core.AppInfo;
    using global::Obvoto.BaseClasses.WinUI.Ui;
    using global::Obvoto.BaseClasses.WinUI.Ui.Controls;
    using global::Obvoto.BaseClasses.WinUI.Ui.Resources;
    using global::Obvoto.Studio.Common.Api.Resources.DataTypes.AppInfo;
    using global::Obvoto.Studio.DataTypes;
    using global::Obvoto.Studio.Ui;
    using global::Obvoto.Studio.Ui.Converters;
    using global::Obvoto.Studio.Ui.Resources.Strings;
    using global::Obvoto.Studio.ViewModels;
    using global::Obvoto.Studio.ViewModels.Audio;
    using global::Obvoto.Studio.ViewModels.Display;
    using global::Obvoto.Studio.ViewModels.Hints;
    using global::Obvoto.Studio.ViewModels.Navigation;
    using global::Obvoto.Studio.ViewModels.ProcessInfo;
    using global::Obvoto.Studio.ViewModels.Prompts;
    using global::Obvoto.Studio.ViewModels.Settings.App;
    using global::Obvoto.Studio.ViewModels.Settings.Audio;
    using global::Obvoto.Studio.ViewModels.Settings.Format;
    using global::Obvoto.Studio.ViewModels.Settings.Hotkey;
    using global::Obvoto.Studio.ViewModels.Settings.Recording;
    using global::Obvoto.Studio.ViewModels.Settings.Video;
    using global::Microsoft.UI;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Automation;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Controls.Primitives;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Navigation;
    


    
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// CommonDataTemplates_obj31_Bindings
        /// </summary>
        private partial class CommonDataTemplates_obj31_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Signature for the converter calls that wait in PendingFunctionBindings; each one
            /// receives the phase bits of the pass that runs it, so it can apply the same mask test
            /// as the direct setters.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
            /// <summary>
            /// Process bindings.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                // nextPhase is always left at -1, so the list never asks for a later phase for
                // this item and all bindings are handled in this single call.
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    // Phase 0 is the first call for a container, so this is where the new item
                    // becomes the data root and its old listeners are released.
                    SetDataRoot(item);
                    // Removing DataContextChanged handler after data changed phase.
                    if (!removedDataContextHandler)
                    {
                        // The flag makes the detach run once per bindings object, because later
                        // phase-0 calls for recycled items find the handler already gone. Once
                        // items come through ProcessBindings, a DataContextChanged event would
                        // otherwise trigger a second, redundant full Update.
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.StackPanel element30 = this.obj31.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        if (element30 != null)
                        {
                            element30.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Marking initialized here keeps a later Initialize call from running a second
                    // full Update, and it also enables the two-way write-back from the list's
                    // SelectedItem.
                    initialized = true;
                }
                // The phase number becomes a single bit. Phase 0 gives 1 << 0 = 1, which passes
                // every mask below. Phase 2 gives 4, which fails the masks, so listeners are
                // refreshed but no property is set.
                Update_((global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel) item, 1 << (int)(phase));
            }

            /// <summary>
            /// Recycle - unregister bindings for an element that goes in recycle queue.
            /// </summary>
            public void Recycle()
            {
                // Recycling only drops the view-model subscriptions. The data root and the element
                // fields stay as they are until the next phase-0 call replaces them.
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Initialize.
            /// </summary>
            public void Initialize()
            {
                // This runs the full update only if neither ProcessBindings nor an earlier Update
                // has already initialized the bindings; StopTracking resets this.
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update.
            /// </summary>
            public void Update()
            {
                // NOT_PHASED is bit 31, and every mask in this class includes it, so this pushes
                // every binding, the one-time bindings included.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Clearing initialized means the next Initialize redoes the full push. It also
                // blocks two-way write-back while nothing is tracked.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template registers no unloadable elements, so a call with any connection id
                // throws ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // The old root must be unsubscribed before dataRoot is replaced, because
                // UpdateChildListeners_ detaches whatever dataRoot holds at that moment; in the
                // reverse order the previous view model would keep its handler.
                bindingsTracking.ReleaseAllListeners();

                // A null data context returns false and leaves dataRoot at its previous value, so
                // callers skip the update and the controls keep their last values. A non-null
                // object of any other type throws InvalidCastException in the cast.
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel) newDataRoot;
                    return true;
                }
                
                return false;
            }

            private bool TryGet_AppUsingVideoDevice(out global::Obvoto.BaseClasses.Core.AppInfo.AppInfo val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel root;
                // This fails only when dataRoot is null, because TryGet_ itself always succeeds.
                // That lets the converter calls bail out before the first data root has been set.
                bool result =TryGet_(out root);
                if (result == true && root != null)
                {
                    val = root.AppUsingVideoDevice;
                    return true;
                }

                val = default;
                return false;
            }

            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel val)
            {
                // This always reports success. Null-root handling is left to the property readers,
                // which check root themselves.
                val = this.dataRoot;
                return true;
            }

            /// <summary>
            /// The same pattern as TryGet_AppUsingVideoDevice. It reads the current value straight
            /// from the root rather than from the value passed into Update_, so queued converter
            /// calls see the latest state when CompleteUpdate runs.
            /// </summary>
            private bool TryGet_VideoDeviceName(out global::System.String val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel root;
                bool result =TryGet_(out root);
                if (result == true && root != null)
                {
                    val = root.VideoDeviceName;
                    return true;
                }

                val = default;
                return false;
            }

            private bool TryGet_OtherAppFormat(out global::System.Nullable<global::Obvoto.Studio.DataTypes.VideoFormat> val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel root;
                bool result =TryGet_(out root);
                if (result == true && root != null)
                {
                    val = root.OtherAppFormat;
                    return true;
                }

                val = default;
                return false;
            }

            // MethodCallBindingExpression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTitle_1110152596(int phase)
            {
                global::Obvoto.BaseClasses.Core.AppInfo.AppInfo val15;
                // This runs from CompleteUpdate rather than inline, so the title is computed once
                // per pass even when several source properties changed. With no data root the
                // InfoBar title is left untouched.
                if (!TryGet_AppUsingVideoDevice(out val15))
                {
                    return;
                }

                
                // The converter result is computed before the phase test below, which decides only
                // whether it is written to the InfoBar.
                var result14 = global::Obvoto.Studio.Ui.Converters.Converter.GetVideoInUseTitle(val15);

                // The test matches full updates, property-change notifications and phase 0. For
                // example, a call with phase bit 4 skips the write.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0)
                {
                    // Setting property of target 
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Title((global::Microsoft.UI.Xaml.Controls.InfoBar) (this.obj33) , result14, null);
                }}

            // MethodCallBindingExpression
            private void Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseMessage_340798869(int phase)
            {
                global::Obvoto.BaseClasses.Core.AppInfo.AppInfo val16;
                if (!TryGet_AppUsingVideoDevice(out val16))
                {
                    return;
                }

                global::System.String val17;
                // The message needs all three values, and each getter fails only on a null root.
                // Null device names and empty format values are therefore still passed to
                // GetVideoInUseMessage.
                if (!TryGet_VideoDeviceName(out val17))
                {
                    return;
                }

                global::System.Nullable<global::Obvoto.Studio.DataTypes.VideoFormat> val18;
                if (!TryGet_OtherAppFormat(out val18))
                {
                    return;
                }

                
                // The result lands in InfoBar.Message on the same InfoBar whose title, visibility
                // and IsOpen state the other bindings drive.
                var result15 = global::Obvoto.Studio.Ui.Converters.Converter.GetVideoInUseMessage(val16, val17, val18);

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0)
                {
                    // Setting property of target 
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_Message((global::Microsoft.UI.Xaml.Controls.InfoBar) (this.obj33) , result15, null);
                }}

            private void CompleteUpdate(int phase)
            {
                // The queued converter calls are run from a snapshot. If a call queues more work,
                // that work lands in the fresh collection and waits for the next CompleteUpdate,
                // and the collection being looped over is never modified during the loop.
                var callbacks = PendingFunctionBindings;
                // Create a new collection to avoid issues if we get re-entry
                // on the same pendingFunctionBindings collection.
                PendingFunctionBindings = new ();
                // Entries are keyed by converter name. A converter queued several times in one
                // pass is therefore invoked once, with the phase given to CompleteUpdate.
                foreach (var function in callbacks.Values)
                {
                    function(phase);
                }
            }
            /// <summary>
            /// Update_
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel obj, int phase)
            {
                // Listeners are refreshed before any value is read, so the root and its Options
                // collection are subscribed even in phases that push no values.
                bindingsTracking.UpdateChildListeners_(obj);
                

                // A null root skips the direct setters, but the converter queueing and
                // CompleteUpdate below still run. The converters then find no root and return
                // without writing.
                if (( (obj != null) && ( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 )))
                {
                    this.Update_IsFormatSelectionEnabled(obj.IsFormatSelectionEnabled, phase);
                    this.Update_AppUsingVideoDevice(obj.AppUsingVideoDevice, phase);
                    this.Update_IsVideoInUseByOtherApp(obj.IsVideoInUseByOtherApp, phase);
                    this.Update_VideoDeviceName(obj.VideoDeviceName, phase);
                    this.Update_OtherAppFormat(obj.OtherAppFormat, phase);
                    this.Update_SelectedOption(obj.SelectedOption, phase);
                    this.Update_Options(obj.Options, phase);
                }
                // Both converters are queued unconditionally here, so a full pass refreshes the
                // title and message even when every individual property update skipped queueing
                // them because of a default value.
                Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTitle_1110152596(phase);Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseMessage_340798869(phase);
                // CompleteUpdate must run after every property setter, so the converters see the
                // same root state the other bindings were set from.
                this.CompleteUpdate(phase);
            }
            // Update_ (ViewModels.Settings.Format.CameraFormatSettingViewModel) 
            private void Update_IsFormatSelectionEnabled(global::System.Boolean obj, int phase)
            {
                // {Binding IsFormatSelectionEnabled} for <Obvoto.Studio.Ui.DeviceSetting>
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // Setting property of target {Binding IsFormatSelectionEnabled}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((global::Obvoto.Studio.Ui.DeviceSetting) (this.obj32) , obj);
                }

                // {Binding IsFormatSelectionEnabled} for <Microsoft.UI.Xaml.Controls.DropDownButton>
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // Setting property of target {Binding IsFormatSelectionEnabled}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((global::Microsoft.UI.Xaml.Controls.DropDownButton) (this.obj34) , obj);
                }
            }

            private void Update_AppUsingVideoDevice(global::Obvoto.BaseClasses.Core.AppInfo.AppInfo obj, int phase)
            {
                // The converters are queued only when the value differs from the default AppInfo.
                // A change notification that sets it to the default leaves the title and message
                // as they were, while a full pass queues them anyway.
                if(obj != default(
                        global::Obvoto.BaseClasses.Core.AppInfo.AppInfo))
                {
                    Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTitle_1110152596(phase);Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseMessage_340798869(phase);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTitle_1110152596(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0)
                {
                    // Assigning by fixed key overwrites any entry queued earlier in the same pass
                    // instead of adding a duplicate.
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTitle_1110152596"] = new InvokeFunctionDelegate(Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseTitle_1110152596);
                }
            }

            private void Update_IsVideoInUseByOtherApp(global::System.Boolean obj, int phase)
            {
                if(( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // The bool becomes a Visibility: true gives Visible and false gives Collapsed.
                    // The same bool is also fed to IsOpen below, so a closed info bar is also
                    // collapsed.
                    this.Update_IsVideoInUseByOtherApp_Cast_IsVideoInUseByOtherApp_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                
                // {Binding IsVideoInUseByOtherApp} for <Microsoft.UI.Xaml.Controls.InfoBar>
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // Setting property of target {Binding IsVideoInUseByOtherApp}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen((global::Microsoft.UI.Xaml.Controls.InfoBar) (this.obj33) , obj);
                }
            }
            private void Update_VideoDeviceName(global::System.String obj, int phase)
            {
                // A null device name does not queue the message. A change to null is therefore
                // reflected only on the next full pass or on a change of another message input.
                if(obj != default(
                        global::System.String))
                {
                    Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseMessage_340798869(phase);
                }
            }
            private void Update_OtherAppFormat(global::System.Nullable<global::Obvoto.Studio.DataTypes.VideoFormat> obj, int phase)
            {
                // A Nullable with no value equals its default, so a format cleared to null does
                // not re-queue the message on its own.
                if(obj != default(
                        global::System.Nullable<global::Obvoto.Studio.DataTypes.VideoFormat>))
                {
                    Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseMessage_340798869(phase);
                }
            }

            private void Update_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseMessage_340798869(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0)
                {
                    // This uses the same key as the queueing from AppUsingVideoDevice and
                    // VideoDeviceName, so a notification that touches all three inputs still
                    // yields one GetVideoInUseMessage call.
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseMessage_340798869"] = new InvokeFunctionDelegate(Invoke_Obvoto_Studio_Ui_Converters_Converter_M_GetVideoInUseMessage_340798869);
                }
            }
            /// <summary>
            /// This receives the Visibility already converted from IsVideoInUseByOtherApp and
            /// applies it to the same InfoBar that IsOpen targets.
            /// </summary>
            private void Update_IsVideoInUseByOtherApp_Cast_IsVideoInUseByOtherApp_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                // {Binding IsVideoInUseByOtherApp} for <Microsoft.UI.Xaml.Controls.InfoBar>
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // Setting property of target {Binding IsVideoInUseByOtherApp}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility((global::Microsoft.UI.Xaml.Controls.InfoBar) (this.obj33) , obj);
                }
            }

            /// <summary>
            /// One value drives two controls: it is shown as the drop-down button's content and
            /// selected in the grouped list, so both always show the same option.
            /// </summary>
            private void Update_SelectedOption(global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption obj, int phase)
            {
                // {Binding SelectedOption} for <Microsoft.UI.Xaml.Controls.DropDownButton>
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // Setting property of target {Binding SelectedOption}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content((global::Microsoft.UI.Xaml.Controls.DropDownButton) (this.obj34) , obj, null);
                }

                // {Binding SelectedOption} for <Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView>
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // Setting property of target {Binding SelectedOption}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem((global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView) (this.obj37) , obj, null);
                }
            }
            private void Update_Options(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption> obj, int phase)
            {
                // The collection is resubscribed before it becomes the list's source, so additions
                // and removals reach the tracking object and trigger CompleteUpdate.
                bindingsTracking.UpdateChildListeners_Options(obj);
                // {Binding Options} for <Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView>
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // Setting property of target {Binding Options}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_GroupedListView_ItemSource((global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView) (this.obj37) , obj, null);
                }
            }
            
            private void UpdateTwoWay_37_SelectedItem()
            {
                // Write-back is ignored until the bindings are initialized and a root exists, so a
                // SelectedItem change raised while the template is still connecting does not
                // overwrite the view model.
                if (this.initialized && this.dataRoot != null)
                {
                    // An explicit cast is used, so a null selection clears SelectedOption, and an
                    // item that is not a CameraFormatOption throws InvalidCastException.
                    this.dataRoot.SelectedOption = (global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector) (this.obj37)).SelectedItem;
                }
            }

            /// <summary>
            /// It holds the bindings object only through a weak reference, so event subscriptions
            /// on long-lived view models do not keep the template bindings alive.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            private class CommonDataTemplates_obj31_BindingsTracking
            {
                /// <summary>
                /// Creates a weak reference to the Bindings object, so the object can be collected.
                /// </summary>
                public CommonDataTemplates_obj31_BindingsTracking(CommonDataTemplates_obj31_Bindings obj)
                {
                    // Every handler goes through this reference, so a collected bindings object
                    // makes all handlers inert.
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj31_Bindings>(obj);
                }

                public CommonDataTemplates_obj31_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj31_Bindings bindingObject = null;
                    // Clearing the reference before calling ReleaseAllListeners matters. The
                    // release path calls TryGetBindingObject again, which now sees null and stops
                    // instead of recursing.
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

                public void ReleaseAllListeners()
                {
                    
                    // Passing null detaches the current root and the cached Options collection,
                    // and subscribes nothing new.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_Options(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel;
                        
                        // A null or empty property name means all properties may have changed, so
                        // every path is refreshed with DATA_CHANGED.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsFormatSelectionEnabled(obj.IsFormatSelectionEnabled, DATA_CHANGED);
                                bindings.Update_AppUsingVideoDevice(obj.AppUsingVideoDevice, DATA_CHANGED);
                                bindings.Update_IsVideoInUseByOtherApp(obj.IsVideoInUseByOtherApp, DATA_CHANGED);
                                bindings.Update_VideoDeviceName(obj.VideoDeviceName, DATA_CHANGED);
                                bindings.Update_OtherAppFormat(obj.OtherAppFormat, DATA_CHANGED);
                                bindings.Update_SelectedOption(obj.SelectedOption, DATA_CHANGED);
                                bindings.Update_Options(obj.Options, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Property names that no binding depends on fall to default and change
                            // nothing, although CompleteUpdate below still runs.
                            switch (propName)
                            {
                                case "IsFormatSelectionEnabled":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsFormatSelectionEnabled(obj.IsFormatSelectionEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "AppUsingVideoDevice":
                                    if (obj != null)
                                    {
                                        bindings.Update_AppUsingVideoDevice(obj.AppUsingVideoDevice, DATA_CHANGED);
                                    }
                                    break;
                                case "IsVideoInUseByOtherApp":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsVideoInUseByOtherApp(obj.IsVideoInUseByOtherApp, DATA_CHANGED);
                                    }
                                    break;
                                case "VideoDeviceName":
                                    if (obj != null)
                                    {
                                        bindings.Update_VideoDeviceName(obj.VideoDeviceName, DATA_CHANGED);
                                    }
                                    break;
                                case "OtherAppFormat":
                                    if (obj != null)
                                    {
                                        bindings.Update_OtherAppFormat(obj.OtherAppFormat, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedOption":
                                    if (obj != null)
                                    {
                                        bindings.Update_SelectedOption(obj.SelectedOption, DATA_CHANGED);
                                    }
                                    break;
                                case "Options":
                                    if (obj != null)
                                    {
                                        bindings.Update_Options(obj.Options, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        
                        // This runs for every notification, so converter calls queued by the
                        // update above are executed at once and a mismatched sender only flushes
                        // pending work.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel obj)
                {
                    CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // The previous root loses its handler before a new one is attached, so
                        // switching roots never leaves two view models feeding the same bindings.
                        if(bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        // With a null argument only the unsubscribe happens, and bindings.dataRoot
                        // keeps its old reference.
                        if (obj != null) 
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                public void PropertyChanged_Options(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A property change on the Options collection pushes nothing itself; it
                        // only runs any converter calls waiting in PendingFunctionBindings.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void CollectionChanged_Options(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // Collection changes take the same route: no setter is re-run, because the
                        // list already holds the live collection as its source.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_Options(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption> obj)
                {
                    // Passing the cached collection again does nothing, which keeps repeated
                    // updates from attaching the same handlers twice.
                    if (obj != cache_Options)
                    {
                        if (cache_Options != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_Options).PropertyChanged -= PropertyChanged_Options;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) cache_Options).CollectionChanged -= CollectionChanged_Options;
                            cache_Options = null;
                        }
                        if (obj != null)
                        {
                            cache_Options = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_Options;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged) obj).CollectionChanged += CollectionChanged_Options;
                        }
                    }
                }
                public void RegisterTwoWayListener_37(global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView sourceObject)
                {
                    // The callback reaches the bindings only through the weak reference, so once
                    // they are collected a SelectedItem change does nothing.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        CommonDataTemplates_obj31_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_37_SelectedItem();
                        }
                    });
                }
                /// <summary>
                /// This is set to null once the bindings object is found collected, and from then
                /// on every handler returns at once.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj31_Bindings> weakRefToBindingObj; 
                /// <summary>
                /// The Options collection that currently has this object's PropertyChanged and
                /// CollectionChanged handlers, so they can be removed when the collection is
                /// replaced.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption> cache_Options = default(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatOption>);
            }
        }
        /// <summary>
        /// CommonDataTemplates_obj46_Bindings
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        private partial class CommonDataTemplates_obj46_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// This is the current view model for the recording-resolution template. It is replaced
            /// by SetDataRoot and by UpdateChildListeners_, and read back by the two-way
            /// write-back.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel dataRoot;
            /// <summary>
            /// This gates both Initialize and the SelectedItem write-back, the same way as in the
            /// camera format bindings.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// These are the high bits of the phase mask, kept clear of the low per-phase bits made
            /// by 1 &lt;&lt; phase. NOT_PHASED marks a full update and DATA_CHANGED a change
            /// notification.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj46;
            /// <summary>
            /// The combo box and the text block are held directly, while the root DeviceSetting
            /// sits behind a WeakReference and is checked for collection before each use.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj47;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj49;

            /// <summary>
            /// Created in the constructor with a weak link back to this object, so it can exist
            /// before any element is connected.
            /// </summary>
            private CommonDataTemplates_obj46_BindingsTracking bindingsTracking;

            public CommonDataTemplates_obj46_Bindings()
            {
                // The tracking object must exist before Connect runs, because connection 47
                // registers its two-way listener through it.
                this.bindingsTracking = new CommonDataTemplates_obj46_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                // Each id maps one element to its field. A target of the wrong type throws
                // InvalidCastException in the cast, and unknown ids are ignored.
                switch (connectionId)
                {
                    case 46: // CommonDataTemplates.xaml line 2268:
                        {
                            global::Obvoto.Studio.Ui.DeviceSetting element46 = (global::Obvoto.Studio.Ui.DeviceSetting) (target);
                            this.obj46 = new global::System.WeakReference(element46);
                        }
                        break;
                    case 47: // CommonDataTemplates.xaml line 2323:
                        {
                            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx element47 = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx) (target);
                            this.obj47 = element47;
                            // The SelectedItem callback is attached once, when the combo box is
                            // connected. Selections made before initialization are dropped by
                            // UpdateTwoWay_47_SelectedItem.
                            this.bindingsTracking.RegisterTwoWayListener_47(element47);
                        }
                        break;
                    // Connection 48 has nothing to store, so it is accepted and ignored.
                    case 48: // CommonDataTemplates.xaml line 2337:
                        {
                        }
                        break;
                    case 49: // CommonDataTemplates.xaml line 2286:
                        {
                            global::Microsoft.UI.Xaml.Controls.TextBlock element49 = (global::Microsoft.UI.Xaml.Controls.TextBlock) (target);
                            this.obj49 = element49;
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element in this template exposes a nested binding connector.
                return null; 
            }
            /// <summary>
            /// DataContextChangedHandler
            /// </summary>
            public void DataContextChangedHandler(Microsoft.UI.Xaml.FrameworkElement sender, Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null DataContext returns false, so no update runs and the controls keep what
                // they showed before.
                if (SetDataRoot(args.NewValue)) 
                {
                    Update();
                }
            }

            /// <summary>
            /// ProcessBindings
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // This adapts the list's container event to the four-argument overload. The Phase
                // value is cast to int, and the result is always -1, because no later phase is
                // requested.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// ResetTemplate
            /// </summary>
            public void ResetTemplate()
            {
                // Resetting the template only releases the view-model subscriptions, the same as
                // Recycle.
                this.Recycle();
            }

            
            /// <summary>
            /// Process bindings.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                // This follows the same phase-0 sequence as the camera format bindings, with the
                // DeviceSetting as the element whose DataContextChanged handler is detached.
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // Removing DataContextChanged handler after data changed phase.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // The root element is weakly held, so if it has already been collected the
                        // detach is skipped and initialization continues.
                        global::Obvoto.Studio.Ui.DeviceSetting element46 = this.obj46.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element46 != null)
                        {
                            element46.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // For phase 0 the mask value is 1, which lets both the CapturePage path and the
                // one-time help link command through.
                Update_((global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel) item, 1 << (int)(phase));
            }

            /// <summary>
            /// Recycle - unregister bindings for an element that goes in recycle queue.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Initialize.
            /// </summary>
            public void Initialize()
            {
                // The full update is skipped when ProcessBindings or Update has already set
                // initialized.
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update.
            /// </summary>
            public void Update()
            {
                // NOT_PHASED passes both masks in Update_, so the help link command is pushed here
                // as well.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // After this, Initialize pushes everything again and the combo box write-back is
                // ignored.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element here is registered for unloading, so any id throws ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// SetDataRoot
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Subscriptions on the old root and its nested objects are released before
                // dataRoot is replaced, so the new root starts from a clean set of listeners.
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    this.dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel) newDataRoot;
                    return true;
                }
                
                return false;
            }

            /// <summary>
            /// Update_
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel obj, int phase)
            {
                // The root is subscribed before anything is read, even for a null root, which
                // simply leaves nothing subscribed.
                bindingsTracking.UpdateChildListeners_(obj);
                
                if (obj != null)
                {
                    // The CapturePage path is refreshed on full updates, on change notifications
                    // and in phase 0.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0)
                    {
                        this.Update_CapturePage(obj.CapturePage, phase);
                    }
                    // DATA_CHANGED is absent from this mask, so the help link command acts as a
                    // one-time binding: it is set on the first or a full update and never
                    // re-pushed on a change notification.
                    if ((phase & (NOT_PHASED | (1 << 0) /*0x1 */ )) != 0)
                    {
                        this.Update_OpenHelpLinkCommand(obj.OpenHelpLinkCommand, phase);
                    }
                }
            }
            // Update_ (ViewModels.Settings.Recording.RecordingResolutionSettingViewModel) 
            private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
            {
                // Listeners for the capture page are refreshed first, so later changes to its
                // resolutions, selection or controller reach the tracking object.
                bindingsTracking.UpdateChildListeners_CapturePage(obj);
                
                if (( (obj != null) && ( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 )))
                {
                    // Resolutions is pushed before SelectedResolution, so the selection is applied
                    // against the combo box's new item list. When obj is null, only the listener
                    // update runs and the controls keep their previous values.
                    this.Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                    this.Update_CapturePage_Resolutions(obj.Resolutions, phase);
                    this.Update_CapturePage_SelectedResolution(obj.SelectedResolution, phase);
                }
            }
            // Update_ (ViewModels.Settings.Recording.RecordingResolutionSettingViewModel) (ViewModels.Navigation.CaptureDevicePageViewModel)
            private void Update_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj, int phase)
            {
                // The controller is tracked separately, so a change to IsModifyingSettingsAllowed
                // can be routed here without re-reading the whole capture page.
                bindingsTracking.UpdateChildListeners_CapturePage_AudioVideoController(obj);
                
                if (( (obj != null) && ( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 )))
                {
                    this.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                }
            }
            // Update_ (ViewModels.Settings.Recording.RecordingResolutionSettingViewModel) (ViewModels.Navigation.CaptureDevicePageViewModel) (ViewModels.AudioVideoControllerViewModel)
            private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(global::System.Boolean obj, int phase)
            {
                // The DeviceSetting is read through its weak reference and skipped once collected,
                // so a late notification after the element is gone sets nothing.
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ) && ( (this.obj46.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null ))
                {
                    // Setting property of target {Binding IsModifyingSettingsAllowed}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((global::Obvoto.Studio.Ui.DeviceSetting) (this.obj46.Target as global::Obvoto.Studio.Ui.DeviceSetting) , obj);
                }
            }

            // Update_ (ViewModels.Settings.Recording.RecordingResolutionSettingViewModel) (ViewModels.Navigation.CaptureDevicePageViewModel)
            private void Update_CapturePage_Resolutions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution>> obj, int phase)
            {
                // The collection is tracked before it becomes ItemsSource, so its change
                // notifications reach the tracking object.
                bindingsTracking.UpdateChildListeners_CapturePage_Resolutions(obj);
                
                
                // {Binding Resolutions} for <Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // Setting property of target {Binding Resolutions}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx) (this.obj47) , obj, null);
                }
            }// Update_ (ViewModels.Settings.Recording.RecordingResolutionSettingViewModel) (ViewModels.Navigation.CaptureDevicePageViewModel)
            private void Update_CapturePage_SelectedResolution(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution> obj, int phase)
            {
                // The selected item is tracked as well, so the bindings can follow the currently
                // chosen resolution object.
                bindingsTracking.UpdateChildListeners_CapturePage_SelectedResolution(obj);
                
                
                // {Binding SelectedResolution} for <Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>
                if (( (phase & (NOT_PHASED | DATA_CHANGED | (1 << 0) /*0x1 */ )) != 0 ))
                {
                    // Setting property of target {Binding SelectedResolution}
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx) (this.obj47) , obj, null);
                }
            }
            private void Update_OpenHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                // Phase 0 or a full update sets HtmlLinkCommand on the text block, so the command
                // is wired once per data root.
                if ((phase & (NOT_PHASED | (1 << 0) /*0x1 */ )) != 0)
                {
                    // Setting property of target 
                    global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand((global::Microsoft.UI.Xaml.Controls.TextBlock) (this.obj49) , obj, null);
                }
            }
            
            private void UpdateTwoWay_47_SelectedItem()
            {
                // The selection is written back only after initialization and only when a root
                // exists.
                if (this.initialized && this.dataRoot != null)
                {
                    // A missing capture page means there is no object to receive the selection, so
                    // the change is dropped. An item that is not an EnumViewModel of Resolution
                    // throws InvalidCastException in the cast.
                    if (this.dataRoot.CapturePage != null)
                    {
                        this.dataRoot.CapturePage.SelectedResolution = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution>)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector) (this.obj47)).SelectedItem;
                    }
                }
            }
            

            [global::System.Diagnostics.DebuggerNonUserCode]
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            private partial class CommonDataTemplates_obj46_BindingsTracking
            {
                /// <summary>
                /// Creates a weak reference to the Bindings object, so the object can be collected.
                /// </summary>
                public CommonDataTemplates_obj46_BindingsTracking(CommonDataTemplates_obj46_Bindings obj)
                {
                    // This weak link is the only path from view-model events back to the bindings,
                    // so subscriptions alone never keep them alive.
                    weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj46_Bindings>(obj);
                }

                public CommonDataTemplates_obj46_Bindings TryGetBindingObject()
                {
                    CommonDataTemplates_obj46_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {  
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        // A collected target clears the reference first and then releases every
                        // subscription. The nested TryGetBindingObject calls made during the
                        // release then return null at once.
                        if (bindingObject == null)
                        {   
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                    
                    // The release covers the root, the capture page, its controller, the
                    // resolutions collection and the selected resolution, which are all the
                    // objects these bindings may be subscribed to.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_CapturePage(null);
                    UpdateChildListeners_CapturePage_AudioVideoController(null);
                    UpdateChildListeners_CapturePage_Resolutions(null);
                    UpdateChildListeners_CapturePage_SelectedResolution(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CommonDataTemplates_obj46_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingResolutionSettingViewModel;
                        
                        // A null or empty name refreshes the whole CapturePage path, the only root
                        // property this handler routes.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_CapturePage(obj.CapturePage, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Only CapturePage is routed. Other root property names, including the
                            // help link command, are ignored, which is consistent with that
                            // binding being pushed once.
                            switch (propName)
                            {
                                case "CapturePage":
                                    if (obj != null)
                                    {
                                        bindings.Update_CapturePage(obj.CapturePage, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        
                    }
                }
                /// <summary>
                /// Once set to null after the bindings are found collected, it makes every later
                /// handler call a no-op.
                /// </summary>
                private global::System.WeakReference<CommonDataTemplates_obj46_Bindings> weakRefToBindingObj; 
                /// <summary>
                /// These are the last objects subscribed along each path, kept so each listener
                /// update can detach from the previous object before attaching to a new one.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage = null;
                private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController = null;
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution>> cache_CapturePage_Resolutions = null;
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.Resolution> cache_CapturePage_SelectedResolution = null;
            }
        }
    }
}
