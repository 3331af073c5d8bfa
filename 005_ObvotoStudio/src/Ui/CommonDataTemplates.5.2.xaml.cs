/*
 * Keeps recording settings view models and the controls inside data templates in step, in both
 * directions. Each template's bindings object receives its controls through Connect and takes a
 * view model as its data root, either from DataContextChanged or from a list container's phases.
 * It then pushes values into the controls through Update_ and its per-property helpers. A nested
 * tracking object holds the bindings object only weakly and subscribes to PropertyChanged and
 * CollectionChanged on the root and on each object along a bound path. On a change it calls back
 * into the matching helper with DATA_CHANGED, while combo box selections travel the other way
 * through a SelectedItem callback.
 */
#pragma warning disable CS0105
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Ui.InfoScreens;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Settings.Recording;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;

#pragma warning restore CS0105

namespace Obvoto.Studio.Ui;

public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    private partial class CommonDataTemplates_obj50_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
    {
        private partial class CommonDataTemplates_obj50_BindingsTracking
        {
            /// <summary>
            /// Swaps the subscriptions on the max framerate collection. When a different collection
            /// arrives, PropertyChanged and CollectionChanged are both removed from the cached one
            /// before the new one is cached and subscribed, so a collection is not subscribed
            /// twice. Passing the cached instance again changes nothing, and passing null only
            /// unsubscribes.
            /// </summary>
            public void UpdateChildListeners_MaxFramerates(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate>> obj)
            {
                if (obj != cache_MaxFramerates)
                {
                    if (cache_MaxFramerates != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_MaxFramerates).PropertyChanged -= PropertyChanged_MaxFramerates;
                        ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_MaxFramerates).CollectionChanged -= CollectionChanged_MaxFramerates;
                        cache_MaxFramerates = null;
                    }
                    if (obj != null)
                    {
                        cache_MaxFramerates = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_MaxFramerates;
                        ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_MaxFramerates;
                    }
                }
            }
            /// <summary>
            /// Its only effect comes through TryGetBindingObject, which releases the cached
            /// listeners once the bindings object has been collected. A change inside the selected
            /// framerate item is not pushed to any control.
            /// </summary>
            public void PropertyChanged_SelectedMaxFramerate(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                TryGetBindingObject();
            }
            /// <summary>
            /// Follows the same swap rule as the collection, but only PropertyChanged is tracked,
            /// because a single item raises no collection events.
            /// </summary>
            public void UpdateChildListeners_SelectedMaxFramerate(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingMaxFramerate> obj)
            {
                if (obj != cache_SelectedMaxFramerate)
                {
                    if (cache_SelectedMaxFramerate != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_SelectedMaxFramerate).PropertyChanged -= PropertyChanged_SelectedMaxFramerate;
                        cache_SelectedMaxFramerate = null;
                    }
                    if (obj != null)
                    {
                        cache_SelectedMaxFramerate = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_SelectedMaxFramerate;
                    }
                }
            }
            /// <summary>
            /// Hooks the combo box's SelectedItem dependency property so that a user's choice is
            /// written back through UpdateTwoWay_51_SelectedItem. The lambda reaches the bindings
            /// only through the weak reference, so a collected bindings object is skipped rather
            /// than kept alive by the control's callback.
            /// </summary>
            public void RegisterTwoWayListener_51(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (sender, prop) =>
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj50_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.UpdateTwoWay_51_SelectedItem();
                    }
                });
            }
        }
    }

    /// <summary>
    /// Binds a RecordingFormatSettingViewModel to a DeviceSetting and its inner controls: a
    /// ComboBoxEx listing EncodingFormats with a two-way SelectedItem, a
    /// ComboBoxItemDisabledStyleSelector given the ShouldDisableEncoder predicate, and a TextBlock
    /// given OpenHelpLinkCommand. The DeviceSetting's IsSettingEnabled follows
    /// CapturePage.AudioVideoController.IsModifyingSettingsAllowed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
    private class CommonDataTemplates_obj55_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
    {
        /// <summary>
        /// Holds the view model whose values are pushed into the controls. SetDataRoot and
        /// UpdateChildListeners_ both replace it, but neither clears it on null, so after a null
        /// data context the previous view model stays here, unsubscribed.
        /// </summary>
        private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel dataRoot = null;

        /// <summary>
        /// Becomes true once a full Update or a phase 0 pass has run, and StopTracking clears it.
        /// While it is false, Initialize runs a full Update and the combo box's write-back to the
        /// view model is suppressed.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// Phase flags are bit masks. 1 &lt;&lt; 31 is the sign bit, int.MinValue, and marks a full
        /// update outside list phases; it passes both property groups in Update_.
        /// </summary>
        private const int NOT_PHASED = (1 << 31);

        /// <summary>
        /// Marks an update raised by a PropertyChanged event. It passes the mask for the values
        /// that are tracked for changes (the CapturePage chain, EncodingFormats and
        /// SelectedEncodingFormat) but not the mask for ShouldDisableEncoder or
        /// OpenHelpLinkCommand.
        /// </summary>
        private const int DATA_CHANGED = (1 << 30);

        /// <summary>
        /// Guards the one-time removal of DataContextChangedHandler in ProcessBindings.
        /// </summary>
        private bool removedDataContextHandler;

    
        /// <summary>
        /// The DeviceSetting root is held weakly, so the bindings do not keep the element alive.
        /// Each use checks Target and skips the work once the element is gone.
        /// </summary>
        private global::System.WeakReference obj55;

        /// <summary>
        /// The inner controls are held strongly and set only through Connect. The Update_ helpers
        /// pass these fields to the setters without checking them here.
        /// </summary>
        private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj56;

        private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector obj57;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj59;

        /// <summary>
        /// Owns the event subscriptions and is created in the constructor with a weak reference
        /// back to this object.
        /// </summary>
        private CommonDataTemplates_obj55_BindingsTracking bindingsTracking;

        public CommonDataTemplates_obj55_Bindings()
        {
            bindingsTracking = new CommonDataTemplates_obj55_BindingsTracking(this);
        }
    
        /// <summary>
        /// Receives each named element by its connection id and ignores ids not listed. The combo
        /// box also gets its SelectedItem callback here, so the two-way binding exists from the
        /// moment the control is connected.
        /// </summary>
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 55:
                {
                    obj55 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                }
                case 56:
                {
                    obj56 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
                    bindingsTracking.RegisterTwoWayListener_56(obj56);
                    break;
                }
                case 57:
                {
                    obj57 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector>(target);
                    break;
                }
                case 59:
                {
                    obj59 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                }
            }
        }
    
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // No child connector exists for these bindings, so null is returned for every id.
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }
    
        /// <summary>
        /// A non-null new data context becomes the root, and a full Update pushes all values. A
        /// null context still releases the listeners in SetDataRoot but runs no update, which
        /// leaves the old root in place and no longer listened to.
        /// </summary>
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if(SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            throw new global::System.NotImplementedException();
        }
    
        /// <summary>
        /// Adapts list container phases: args.Phase is cast to int, and the out nextPhase, which is
        /// always -1, is returned so no further phase is requested.
        /// </summary>
        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }
    
        /// <summary>
        /// Recycling only drops subscriptions; the data root and the control references stay until
        /// the next ProcessBindings.
        /// </summary>
        public void ResetTemplate()
        {
            Recycle();
        }
    
        /// <summary>
        /// Phase 0 installs the item as the data root, detaches DataContextChangedHandler from the
        /// root element the first time, and marks the bindings initialized before any value is
        /// pushed. The phase is then turned into a bit: phase 0 gives 1 &lt;&lt; 0 = 1, which
        /// passes both groups in Update_ and sets all five values. Phase 1 gives 2, which passes
        /// neither group, so only the root subscription is refreshed.
        /// </summary>
        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == (0))
            {
                nextPhase = -1;
                SetDataRoot(item);
                if (!removedDataContextHandler)
                {
    
                    removedDataContextHandler = true;
                    // From here on the container's item, not DataContextChanged, sets the data
                    // root. The flag keeps this removal to a single attempt.
                    if ( obj55.Target is global::Obvoto.Studio.Ui.DeviceSetting element55 && element55 is not null)
                    {
                         element55.DataContextChanged -= DataContextChangedHandler;
                    }
                }
                initialized = true;
            }
            Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel>(item), 1 << (int)phase);
        }
    
        public void Recycle()
        {
            bindingsTracking.ReleaseAllListeners();
        }
    
        /// <summary>
        /// Runs a full update only the first time, or again after StopTracking.
        /// </summary>
        public void Initialize()
        {
            if (!initialized)
            {
                Update();
            }
        }
    
        /// <summary>
        /// Pushes every value from dataRoot with NOT_PHASED. Update_ calls each
        /// UpdateChildListeners_ as it walks down, so this also resubscribes the root and each
        /// tracked object along the paths.
        /// </summary>
        public void Update()
        {
            Update_(dataRoot, NOT_PHASED);
            initialized = true;
        }
    
        /// <summary>
        /// Drops the subscriptions and clears initialized, so the next Initialize performs a full
        /// Update again.
        /// </summary>
        public void StopTracking()
        {
            bindingsTracking.ReleaseAllListeners();
            initialized = false;
        }

        /// <summary>
        /// No element of this template can be unloaded, so any request to disconnect one is
        /// rejected with ArgumentException.
        /// </summary>
        public void DisconnectUnloadedObject(int connectionId)
        {
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        /// <summary>
        /// Listeners are released before the root changes, so no handler stays attached to the old
        /// view model. The result tells callers whether an update is worth running: true for a
        /// non-null root, and false otherwise, in which case dataRoot is left as it was.
        /// </summary>
        public bool SetDataRoot(global::System.Object newDataRoot)
        {
            bindingsTracking.ReleaseAllListeners();
            if (newDataRoot != null)
            {
                dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel>(newDataRoot);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Walks the root's bound properties. UpdateChildListeners_ runs first, even for a phase
        /// that sets nothing, so a non-null root is always subscribed. A null root pushes no values
        /// and leaves the controls as they were.
        /// </summary>
        private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_(obj);
            if (obj != null)
            {
                // Values in this group are kept live by listeners, so DATA_CHANGED is accepted
                // too. EncodingFormats is applied before SelectedEncodingFormat, so the combo box
                // already holds its items when the selection is set.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_CapturePage(obj.CapturePage, phase);
                    Update_EncodingFormats(obj.EncodingFormats, phase);
                    Update_SelectedEncodingFormat(obj.SelectedEncodingFormat, phase);
                }
                // ShouldDisableEncoder and OpenHelpLinkCommand are set only on a full or phase 0
                // update. DATA_CHANGED does not pass this mask and PropertyChanged_ has no case
                // for them, so later changes to these properties do not reach the controls until
                // the next Update.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    Update_ShouldDisableEncoder(obj.ShouldDisableEncoder, phase);
                    Update_OpenHelpLinkCommand(obj.OpenHelpLinkCommand, phase);
                }
            }
        }

        /// <summary>
        /// Each link of CapturePage.AudioVideoController.IsModifyingSettingsAllowed has its own
        /// listener. Replacing CapturePage, replacing its AudioVideoController or changing the flag
        /// re-walks the path from that link down. A null link stops the walk and leaves
        /// IsSettingEnabled at its last value.
        /// </summary>
        private void Update_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_CapturePage(obj);
            if (obj != null)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_CapturePage_AudioVideoController(obj.AudioVideoController, phase);
                }
            }
        }

        private void Update_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_CapturePage_AudioVideoController(obj);
            if (obj != null)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                }
            }
        }

        /// <summary>
        /// Writes the flag to DeviceSetting.IsSettingEnabled only while the weakly held root
        /// element still exists.
        /// </summary>
        private void Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(bool obj, int phase)
        {
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                if (obj55.Target is global::Obvoto.Studio.Ui.DeviceSetting element55)
                {
                    XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element55, obj);
                }
            }
        }

        /// <summary>
        /// The collection is subscribed before ItemsSource is set. CollectionChanged on the list
        /// leads only to TryGetBindingObject, so ItemsSource is set again only when the
        /// EncodingFormats property itself is reported changed.
        /// </summary>
        private void Update_EncodingFormats(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat>> obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_EncodingFormats(obj);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj56, obj, null);
            }
        }

        /// <summary>
        /// If setting this value changes the combo box's SelectedItem, the callback registered in
        /// Connect writes the resulting selection back through UpdateTwoWay_56_SelectedItem.
        /// </summary>
        private void Update_SelectedEncodingFormat(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat> obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_SelectedEncodingFormat(obj);
            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(obj56, obj, null);
            }
        }

        private void Update_ShouldDisableEncoder(global::System.Func<global::System.Object, global::System.Boolean> obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxItemDisabledStyleSelector_ShouldDisablePredicate(obj57, obj, null);
            }
        }

        private void Update_OpenHelpLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
        {
            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
            {
                XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(obj59, obj, null);
            }
        }
        /// <summary>
        /// Carries the selection from the combo box back to the view model. It runs only when
        /// initialized is set and a root is present, so a selection change raised while a first
        /// Update is still running is not written back. SelectedItem is cast directly: null passes
        /// through as a cleared selection, while an item of any other type would throw
        /// InvalidCastException.
        /// </summary>
        private void UpdateTwoWay_56_SelectedItem() 
        {
            if (initialized && dataRoot != null)
            {
                dataRoot.SelectedEncodingFormat = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat>)((global::Microsoft.UI.Xaml.Controls.Primitives.Selector)obj56).SelectedItem;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private class CommonDataTemplates_obj55_BindingsTracking
        {
            /// <summary>
            /// The reference is weak so that subscriptions on long-lived view models do not keep
            /// the bindings object, and through it the controls, alive.
            /// </summary>
            private global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings> weakRefToBindingObj;

            /// <summary>
            /// Each cache holds the object currently subscribed at one link of a path. Comparing
            /// the incoming object against it keeps each handler attached at most once.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_CapturePage = null;
            private global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel cache_CapturePage_AudioVideoController = null;
            private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat>> cache_EncodingFormats = null;
            private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat> cache_SelectedEncodingFormat = null;

            public CommonDataTemplates_obj55_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings obj)
            {
                weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings>(obj);
            }

            /// <summary>
            /// Resolves the bindings object. If it has been collected, the method drops the weak
            /// reference and releases the listeners, so the first event after collection detaches
            /// the cached subscriptions; later calls return null without further work.
            /// </summary>
            public global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings TryGetBindingObject()
            {
                global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings target = null;
                if (weakRefToBindingObj != null)
                {
                    weakRefToBindingObj.TryGetTarget(out target);
                    if (target == null)
                    {
                        weakRefToBindingObj = null;
                        ReleaseAllListeners();
                    }
                }
                return target;
            }
            
            /// <summary>
            /// Passing null to each updater unsubscribes that link. The root updater goes through
            /// the bindings object, while the others use the caches.
            /// </summary>
            public void ReleaseAllListeners()
            {
                UpdateChildListeners_(null);
                UpdateChildListeners_CapturePage(null);
                UpdateChildListeners_CapturePage_AudioVideoController(null);
                UpdateChildListeners_EncodingFormats(null);
                UpdateChildListeners_SelectedEncodingFormat(null);
            }
            /// <summary>
            /// Handles changes on the root view model. A null or empty property name is taken as
            /// all properties changed and refreshes the three tracked paths. A named property
            /// refreshes only its own path, and unknown names are ignored. A sender of another type
            /// updates nothing.
            /// </summary>
            public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel;
                    if (string.IsNullOrEmpty(propName))
                    {
                        if (obj != null)
                        {
                            bindings.Update_CapturePage(obj.CapturePage, DATA_CHANGED);
                            bindings.Update_EncodingFormats(obj.EncodingFormats, DATA_CHANGED);
                            bindings.Update_SelectedEncodingFormat(obj.SelectedEncodingFormat, DATA_CHANGED);
                        }
                        return;
                    }
                    switch(propName)
                    {
                        case "CapturePage":
                        {
                            if (obj != null)
                            {
                                bindings.Update_CapturePage(obj.CapturePage, DATA_CHANGED);
                            }
                            break;
                        }
                        case "EncodingFormats":
                        {
                            if (obj != null)
                            {
                                bindings.Update_EncodingFormats(obj.EncodingFormats, DATA_CHANGED);
                            }
                            break;
                        }
                        case "SelectedEncodingFormat":
                        {
                            if (obj != null)
                            {
                                bindings.Update_SelectedEncodingFormat(obj.SelectedEncodingFormat, DATA_CHANGED);
                            }
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Unlike the cached links, the root's previous object is read from bindings.dataRoot.
            /// The handler is removed before it is added, so calling this again with the same view
            /// model, as each Update does, leaves a single subscription. Null only unsubscribes and
            /// keeps dataRoot, and a collected bindings object makes the call do nothing.
            /// </summary>
            public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingFormatSettingViewModel obj)
            {
                global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    if (bindings.dataRoot != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                    }
                    if (obj != null)
                    {
                        bindings.dataRoot = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                    }
                }
            }
            /// <summary>
            /// Reacts only when AudioVideoController is replaced or all properties are reported
            /// changed, then re-walks the path from that controller down.
            /// </summary>
            public void PropertyChanged_CapturePage(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;
                    if (string.IsNullOrEmpty(propName))
                    {
                        if (obj != null)
                        {
                            bindings.Update_CapturePage_AudioVideoController(obj.AudioVideoController, DATA_CHANGED);
                        }
                        return;
                    }
                    if (propName == "AudioVideoController")
                    {
                        if (obj != null)
                        {
                            bindings.Update_CapturePage_AudioVideoController(obj.AudioVideoController, DATA_CHANGED);
                        }
                    }
                }
            }
            public void UpdateChildListeners_CapturePage(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
            {
                if (obj != cache_CapturePage)
                {
                    if (cache_CapturePage != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage).PropertyChanged -= PropertyChanged_CapturePage;
                        cache_CapturePage = null;
                    }
                    if (obj != null)
                    {
                        cache_CapturePage = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_CapturePage;
                    }
                }
            }
            /// <summary>
            /// Pushes the new IsModifyingSettingsAllowed value with DATA_CHANGED, which passes the
            /// helper's mask, so the DeviceSetting's enabled state follows the flag live.
            /// </summary>
            public void PropertyChanged_CapturePage_AudioVideoController(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                    if (string.IsNullOrEmpty(propName))
                    {
                        if (obj != null)
                        {
                            bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                        }
                        return;
                    }
                    if (propName == "IsModifyingSettingsAllowed")
                    {
                        if (obj != null)
                        {
                            bindings.Update_CapturePage_AudioVideoController_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
                        }
                    }
                }
            }
            public void UpdateChildListeners_CapturePage_AudioVideoController(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj)
            {
                if (obj != cache_CapturePage_AudioVideoController)
                {
                    if (cache_CapturePage_AudioVideoController != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_CapturePage_AudioVideoController).PropertyChanged -= PropertyChanged_CapturePage_AudioVideoController;
                        cache_CapturePage_AudioVideoController = null;
                    }
                    if (obj != null)
                    {
                        cache_CapturePage_AudioVideoController = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_CapturePage_AudioVideoController;
                    }
                }
            }
            /// <summary>
            /// These handlers act only through the cleanup in TryGetBindingObject. Item changes or
            /// collection changes in EncodingFormats are not pushed to any control.
            /// </summary>
            public void PropertyChanged_EncodingFormats(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                TryGetBindingObject();
            }
            public void CollectionChanged_EncodingFormats(global::System.Object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                TryGetBindingObject();
            }
            /// <summary>
            /// Tracks both PropertyChanged and CollectionChanged on the list, removing each from
            /// the old cached list before the new list is subscribed.
            /// </summary>
            public void UpdateChildListeners_EncodingFormats(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat>> obj)
            {
                if (obj != cache_EncodingFormats)
                {
                    if (cache_EncodingFormats != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_EncodingFormats).PropertyChanged -= PropertyChanged_EncodingFormats;
                        ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_EncodingFormats).CollectionChanged -= CollectionChanged_EncodingFormats;
                        cache_EncodingFormats = null;
                    }
                    if (obj != null)
                    {
                        cache_EncodingFormats = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_EncodingFormats;
                        ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_EncodingFormats;
                    }
                }
            }
            public void PropertyChanged_SelectedEncodingFormat(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                TryGetBindingObject();
            }
            /// <summary>
            /// Only PropertyChanged is tracked on the selected item, using the same swap rule as
            /// the other cached links.
            /// </summary>
            public void UpdateChildListeners_SelectedEncodingFormat(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.EncodingFormat> obj)
            {
                if (obj != cache_SelectedEncodingFormat)
                {
                    if (cache_SelectedEncodingFormat != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_SelectedEncodingFormat).PropertyChanged -= PropertyChanged_SelectedEncodingFormat;
                        cache_SelectedEncodingFormat = null;
                    }
                    if (obj != null)
                    {
                        cache_SelectedEncodingFormat = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_SelectedEncodingFormat;
                    }
                }
            }
            /// <summary>
            /// The callback is registered on the control itself and is not removed by
            /// ReleaseAllListeners, so it outlives recycling. It reaches the bindings only through
            /// the weak reference.
            /// </summary>
            public void RegisterTwoWayListener_56(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
            {
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (sender, prop) =>
                {
                    global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj55_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.UpdateTwoWay_56_SelectedItem();
                    }
                });
            }
        }
    }
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
    private partial class CommonDataTemplates_obj61_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
    {
        /// <summary>
        /// Holds a RecordingQualitySettingViewModel as the root for a DeviceSetting that contains a
        /// Slider and a TextBlock. SetDataRoot replaces it, and a null data context leaves the
        /// previous view model here.
        /// </summary>
        private global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel dataRoot = null;

        /// <summary>
        /// Set by a full Update or a phase 0 pass and cleared by StopTracking; while it is false,
        /// Initialize runs a full Update.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// The sign-bit flag for a full update outside list phases, equal to int.MinValue.
        /// </summary>
        private const int NOT_PHASED = (1 << 31);

        /// <summary>
        /// Marks updates raised by property change events rather than by a full update or a list
        /// phase.
        /// </summary>
        private const int DATA_CHANGED = (1 << 30);

        private bool removedDataContextHandler;

    
        /// <summary>
        /// The DeviceSetting root is held weakly, and its Target is checked before use.
        /// </summary>
        private global::System.WeakReference obj61;

        /// <summary>
        /// The slider is held strongly once connected, and its two-way listener is registered with
        /// the tracker at the same moment.
        /// </summary>
        private global::Microsoft.UI.Xaml.Controls.Slider obj62;

        private global::Microsoft.UI.Xaml.Controls.TextBlock obj64;

        private CommonDataTemplates_obj61_BindingsTracking bindingsTracking;

        private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

        public CommonDataTemplates_obj61_Bindings()
        {
            bindingsTracking = new CommonDataTemplates_obj61_BindingsTracking(this);
        }
    
        /// <summary>
        /// Stores each element by its connection id and ignores any id not listed. Connection of
        /// the slider also registers its two-way listener, so write-back is available before any
        /// value is pushed.
        /// </summary>
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 61:
                {
                    obj61 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                    break;
                }
                case 62:
                {
                    obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                    bindingsTracking.RegisterTwoWayListener_62(obj62);
                    break;
                }
                case 64:
                {
                    obj64 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                }
            }
        }
    
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // No child connector exists for these bindings, so null is returned for every id.
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }
    
        /// <summary>
        /// A non-null new data context becomes the root and triggers a full Update. A null one only
        /// releases listeners and keeps the old root.
        /// </summary>
        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            if(SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        public bool ProcessBinding(uint phase)
        {
            throw new global::System.NotImplementedException();
        }
    
        /// <summary>
        /// Casts args.Phase to int and returns nextPhase, which is always -1, so the container
        /// requests no further phase.
        /// </summary>
        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }
    
        /// <summary>
        /// Only drops subscriptions; the root and the controls stay until the next item arrives.
        /// </summary>
        public void ResetTemplate()
        {
            Recycle();
        }
    
        /// <summary>
        /// Follows the same phase rule as the format bindings. Phase 0 sets the root, detaches
        /// DataContextChangedHandler once and marks the bindings initialized, then 1 &lt;&lt; phase
        /// is passed on; for example, phase 0 becomes 1 and phase 2 becomes 4.
        /// </summary>
        public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
        {
            nextPhase = -1;
            if (phase == (0))
            {
                nextPhase = -1;
                SetDataRoot(item);
                if (!removedDataContextHandler)
                {
    
                    removedDataContextHandler = true;
                    // From here on the container's item, not DataContextChanged, sets the data
                    // root.
                    if ( obj61.Target is global::Obvoto.Studio.Ui.DeviceSetting element61 && element61 is not null)
                    {
                         element61.DataContextChanged -= DataContextChangedHandler;
                    }
                }
                initialized = true;
            }
            Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel>(item), 1 << (int)phase);
        }
    
        public void Recycle()
        {
            bindingsTracking.ReleaseAllListeners();
        }
    
        public void Initialize()
        {
            // Runs a full update only when nothing has initialized the bindings yet, or after
            // StopTracking.
            if (!initialized)
            {
                Update();
            }
        }
    
        public void Update()
        {
            // NOT_PHASED passes every group, so every bound value is pushed from the current root.
            Update_(dataRoot, NOT_PHASED);
            initialized = true;
        }
    
        public void StopTracking()
        {
            // Clearing initialized makes the next Initialize run a full Update.
            bindingsTracking.ReleaseAllListeners();
            initialized = false;
        }

        public void DisconnectUnloadedObject(int connectionId)
        {
            // No element of this template can be unloaded, so every disconnect request throws
            // ArgumentException.
            throw new global::System.ArgumentException("No unloadable elements to disconnect.");
        }

        public bool SetDataRoot(global::System.Object newDataRoot)
        {
            // Releases the listeners before the root changes; returns true only for a non-null
            // root, and otherwise leaves dataRoot as it was.
            bindingsTracking.ReleaseAllListeners();
            if (newDataRoot != null)
            {
                dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.RecordingQualitySettingViewModel>(newDataRoot);
                return true;
            }
            return false;
        }
    }
}
