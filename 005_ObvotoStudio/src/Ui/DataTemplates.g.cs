namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj78_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                    if (phase == 0)
                    {
                        // Phase: 0
                        
                        nextPhase = -1;

                        SetDataRoot(item);
                        
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            if (((global::Microsoft.UI.Xaml.Controls.Expander)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                            {
                                ((global::Microsoft.UI.Xaml.FrameworkElement)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup).DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                    }
                Update_((global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel) item, 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            // IDataTemplateComponent

            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                
                initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel)newDataRoot;
                    return true;
                }
                return false;
            }

            // Update methods.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_HasLock(obj.HasLock, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_ShowDivider(obj.ShowDivider, phase);
                        Update_IsExpanded(obj.IsExpanded, phase);
                        Update_IsLockEnabled(obj.IsLockEnabled, phase);
                        Update_IsLocked(obj.IsLocked, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_RestoreDefaultsCommand(obj.RestoreDefaultsCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_Settings(obj.Settings, phase);
                    }
                }
            }
            
            // Update method for 'HasLock' property.
            private void Update_HasLock(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.Expander)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasLock(obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                }
            }
            
            
            // Update method for 'ShowDivider' property.
            private void Update_ShowDivider(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.Expander)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                }
            }
            
            
            
            // Update method for 'IsExpanded' property.
            private void Update_IsExpanded(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.Expander)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                }
            }
            
            
            
            // Update method for 'IsLockEnabled' property.
            private void Update_IsLockEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.Expander)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLockEnabled(obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                }
            }
            
            
            
            // Update method for 'IsLocked' property.
            private void Update_IsLocked(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.Expander)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLocked(obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                }
            }
            
            
            // Update method for 'RestoreDefaultsCommand' property.
            private void Update_RestoreDefaultsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.Expander)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj, null);
                }
            }
            
            
            // Update method for 'Settings' property.
            private void Update_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_Settings(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (true)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(obj79, obj, null);
                    }
                }
            }

            private void UpdateTwoWay_78_IsExpanded()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.IsExpanded = ((global::Microsoft.UI.Xaml.Controls.Expander)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup).IsExpanded;
                }
            }
            private void UpdateTwoWay_78_IsLocked()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.IsLocked = ((global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup)obj78.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup).IsLocked;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class CameraSettingsTemplates_obj78_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates_obj78_Bindings> weakRefToBindingObj; 

                public CameraSettingsTemplates_obj78_BindingsTracking(CameraSettingsTemplates_obj78_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj78_Bindings>(obj);
                }

                public CameraSettingsTemplates_obj78_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj78_Bindings bindingObject = null;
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
                    UpdateChildListeners_(null);
UpdateChildListeners_Settings(null);
                }

                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj78_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel nonNullSender = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel;

                        if(string.IsNullOrEmpty(propName))
                        {
                            if (nonNullSender != null)
                            {
                                bindings.Update_ShowDivider(nonNullSender.ShowDivider, DATA_CHANGED);
                                bindings.Update_IsExpanded(nonNullSender.IsExpanded, DATA_CHANGED);
                                bindings.Update_IsLockEnabled(nonNullSender.IsLockEnabled, DATA_CHANGED);
                                bindings.Update_IsLocked(nonNullSender.IsLocked, DATA_CHANGED);
                                bindings.Update_Settings(nonNullSender.Settings, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "ShowDivider":
                                    if (nonNullSender != null)
                                    {
                                        bindings.Update_ShowDivider(nonNullSender.ShowDivider, DATA_CHANGED);
                                    }
                                    break;
                                case "IsExpanded":
                                    if (nonNullSender != null)
                                    {
                                        bindings.Update_IsExpanded(nonNullSender.IsExpanded, DATA_CHANGED);
                                    }
                                    break;
                                case "IsLockEnabled":
                                    if (nonNullSender != null)
                                    {
                                        bindings.Update_IsLockEnabled(nonNullSender.IsLockEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsLocked":
                                    if (nonNullSender != null)
                                    {
                                        bindings.Update_IsLocked(nonNullSender.IsLocked, DATA_CHANGED);
                                    }
                                    break;
                                case "Settings":
                                    if (nonNullSender != null)
                                    {
                                        bindings.Update_Settings(nonNullSender.Settings, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel obj)
                {
                    CameraSettingsTemplates_obj78_Bindings bindings = TryGetBindingObject();
                    if (bindings!= null)
                    {
                        if (bindings.dataRoot != null)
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

                private global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> cache_Settings = null;

                public void PropertyChanged_Settings(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                public void CollectionChanged_Settings(global::System.Object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                public void UpdateChildListeners_Settings(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Studio.ViewModels.Settings.SettingItemViewModel> obj)
                {
                    if (obj != cache_Settings)
                    {
                        if (cache_Settings != null)
                        {
                            cache_Settings.PropertyChanged -= PropertyChanged_Settings;
                            cache_Settings.CollectionChanged -= CollectionChanged_Settings;
                            cache_Settings = null;
                        }
                        if (obj != null)
                        {
                            cache_Settings = obj;
                            obj.PropertyChanged += PropertyChanged_Settings;
                            obj.CollectionChanged += CollectionChanged_Settings;
                        }
                    }
                }

                public void RegisterTwoWayListener_78(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Expander.IsExpandedProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback( 
                    (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) => 
                    {
                        var bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_78_IsExpanded();
                        }
                }
                    ) );
                    sourceObject.RegisterPropertyChangedCallback(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup.IsLockedProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback( 
                    (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) => 
                    {
                        var bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_78_IsLocked();
                        }
                }
                    ) );
                }
            };
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [WinRT.WinRTExposedTypeAttribute(typeof(WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj81_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            private global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel dataRoot;

            private bool initialized = false;
            
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            

            private bool removedDataContextHandler = false;

            private global::System.WeakReference obj81;
            private global::Microsoft.UI.Xaml.Controls.Slider obj82;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj83;

            private CameraSettingsTemplates_obj81_BindingsTracking bindingsTracking;
            public CameraSettingsTemplates_obj81_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj81_BindingsTracking(this);

            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 81:
                        {
                            this.obj81 = new global::System.WeakReference((global::Obvoto.Studio.Ui.DeviceSetting)target);
                        }
                        break;
                    case 82:
                        {
                            this.obj82 = (global::Microsoft.UI.Xaml.Controls.Slider)target;
                            bindingsTracking.RegisterTwoWayListener_82(this.obj82);
                        }
                        break;
                    case 83:
                        {
                            this.obj83 = (global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior)target;
                        }
                        break;
                    default:
                        break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                Recycle();
            }
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                    if (phase == 0)
                    {
                        // Phase: 0
                        
                        nextPhase = -1;

                        SetDataRoot(item);
                        
                        if (!removedDataContextHandler)
                        {
                            removedDataContextHandler = true;
                            if (((global::Microsoft.UI.Xaml.Controls.UserControl)obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                            {
                                ((global::Microsoft.UI.Xaml.FrameworkElement)obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting).DataContextChanged -= DataContextChangedHandler;
                            }
                        }
                        initialized = true;
                    }
                Update_((global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel) item, 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            // IDataTemplateComponent

            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                Update_(dataRoot, NOT_PHASED);
                
                initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel)newDataRoot;
                    return true;
                }
                return false;
            }


            // ======== Evaluation functions ========

            private bool TryGet_SliderValue(out double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel evaluatedObj;
                if(TryGet_(out evaluatedObj) && evaluatedObj != null)
                {
                    val = evaluatedObj.SliderValue;
                    return true;
                }
                val = default(double);
                return false;
            }

            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel val)
            {
                val = dataRoot;
                return true;
            }

            private bool TryGet_MinValue(out double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel evaluatedObj;
                if(TryGet_(out evaluatedObj) && evaluatedObj != null)
                {
                    val = evaluatedObj.MinValue;
                    return true;
                }
                val = default(double);
                return false;
            }

            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel evaluatedObj;
                if(TryGet_(out evaluatedObj) && evaluatedObj != null)
                {
                    val = evaluatedObj.UiUnit;
                    return true;
                }
                val = default(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT);
                return false;
            }

            private bool TryGet_Cast_Root_To_TintSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel evaluatedObj;
                if(TryGet_(out evaluatedObj) && evaluatedObj != null)
                {
                    val = (global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel)(evaluatedObj);
                    return true;
                }
                val = null;
                return false;
            }

            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                double x;
                if(!TryGet_SliderValue(out x))
                {
                    return;
                }
                double y;
                if(!TryGet_MinValue(out y))
                {
                    return;
                }
                global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT z;
                if(!TryGet_UiUnit(out z))
                {
                    return;
                }
                var val = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(x, y, z);

                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.UserControl)obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting, val, null);
                }
            }

            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586(int phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel x;
                if(!TryGet_Cast_Root_To_TintSettingViewModel(out x))
                {
                    return;
                }
                var val = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(x);

                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj82, val, null);
                }
            }

            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            private void CompleteUpdate(int phase)
            {
                var propertyFunctions = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var fn in propertyFunctions.Values)
                {
                    fn(phase);
                }
            }

            // Update methods.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Cast_Root_To_TintSettingViewModel(obj, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                Update_Obvoto_Icons_ObvotoIcons_Tint_Outlined_L((global::System.String) "\uF048", phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586(phase);
                CompleteUpdate(phase);
            }

            // Update method for '<Icon="{StaticResource ObvotoIcons.Tint_Outlined_L}"' property.
            private void Update_Obvoto_Icons_ObvotoIcons_Tint_Outlined_L(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.UserControl)obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                }
            }

            // Update method for 'SliderValue' property.
            private void Update_SliderValue(System.Double obj, int phase)
            {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }

            // Update method for 'MinValue' property.
            private void Update_MinValue(System.Double obj, int phase)
            {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }

            // Update method for 'UiUnit' property.
            private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
            {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }

            // Change function method for 'typeof(SliderDisplayFormat).Format((Root As TintSettingViewModel).SliderValue, (Root As TintSettingViewModel).MinValue, (Root As TintSettingViewModel).UiUnit)' property.
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            
            
            
            // Update method for 'StepValueCommand' property.
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.UserControl)obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                }
            }

            // Update method for 'ApplyTypedValueCommand' property.
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && (global::Microsoft.UI.Xaml.Controls.UserControl)obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                }
            }
            
            // Update method for 'IsEnabled' property.
            private void Update_IsEnabled(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj81.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }

            // Update method for 'SliderStepSize' property.
            private void Update_SliderStepSize(System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (true)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(obj82, obj);
                    }
                }
            }
            
            
            // Update method for 'TintSettingViewModel' property.
            private void Update_Cast_Root_To_TintSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.TintSettingViewModel obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586(phase);
                }
            }

            // Change function method for 'SliderDisplayFormat.ThumbToolTipConverterFor((Root As TintSettingViewModel))' property.
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586(int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_2085046586;
                }
            }
            
            // Update method for 'SliderMaximum' property.
            private void Update_SliderMaximum(System.Double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (true)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj82, obj);
                    }
                }
            }
        }
    }
}
