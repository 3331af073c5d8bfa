#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
    
        private partial class CameraSettingsTemplates_obj62_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            // Update methods for each path node used in binding steps.
            private void Update_SliderStepSize(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj63, obj);
                }
            }
        
            
            private void Update_Cast_Root_To_BrightnessSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj, int phase)
            {
                if(obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243(phase);
                }
            }
            
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243(int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_3923174243;
                }
            }
        
            private void Update_SliderMaximum(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj63, obj);
                }
            }
        
            private void Update_SliderPosition(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj63, obj);
                }
            }
        
            private void Update_SliderMinimum(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj63, obj);
                }
            }
        
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj64, obj);
                }
            }

            private void UpdateTwoWay_63_Value()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SliderPosition = this.obj63.Value;
                }
            }
        
        
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj62_BindingsTracking
            {
                global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj62_Bindings> weakRefToBindingObj;
                
                public CameraSettingsTemplates_obj62_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj62_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj62_Bindings>(obj);
                }
                
                public CameraSettingsTemplates.CameraSettingsTemplates_obj62_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj62_Bindings bindingObject = null;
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
                
                // Release all the tracking listeners.
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }

                
                // IPropertyChange_dataRoot.PropertyChanged implementation
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj62_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel data = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_SliderValue(data.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(data.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(data.UiUnit, DATA_CHANGED);
                                bindings.Update_AudioVideoState(data.AudioVideoState, DATA_CHANGED);
                                bindings.Update_SliderStepSize(data.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(data.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(data.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(data.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(data.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "SliderValue":
                                    if (data != null)
                                    {
                                        bindings.Update_SliderValue(data.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (data != null)
                                    {
                                        bindings.Update_MinValue(data.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (data != null)
                                    {
                                        bindings.Update_UiUnit(data.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "AudioVideoState":
                                    if (data != null)
                                    {
                                        bindings.Update_AudioVideoState(data.AudioVideoState, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (data != null)
                                    {
                                        bindings.Update_SliderStepSize(data.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (data != null)
                                    {
                                        bindings.Update_SliderMaximum(data.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (data != null)
                                    {
                                        bindings.Update_SliderPosition(data.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (data != null)
                                    {
                                        bindings.Update_SliderMinimum(data.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (data != null)
                                    {
                                        bindings.Update_SliderDefaultPosition(data.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                // IPropertyChange_dataRoot.PropertyChanged subscription management
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.BrightnessSettingViewModel obj)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj62_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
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

        
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;
                
                // IPropertyChange_AudioVideoState.PropertyChanged implementation
                public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj62_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.IAudioVideoState data = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "IsModifyingSettingsAllowed":
                                    if (data != null)
                                    {
                                        bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(data.IsModifyingSettingsAllowed, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                // IPropertyChange_AudioVideoState.PropertyChanged subscription management
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    if (obj != cache_AudioVideoState)
                    {
                        if (cache_AudioVideoState != null)
                        {
                            cache_AudioVideoState.PropertyChanged -= PropertyChanged_AudioVideoState;
                            cache_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            cache_AudioVideoState = obj;
                            obj.PropertyChanged += PropertyChanged_AudioVideoState;
                        }
                    }
                }

        
                // Event handler for property change on the tracked object.
                public void RegisterTwoWayListener_63(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    (sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (s, p) =>
                    {
                        CameraSettingsTemplates.CameraSettingsTemplates_obj62_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_63_Value();
                        }
                    });
                }

            }


            private delegate void InvokeFunctionDelegate(int phase);
        }


        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj66_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICameraSettingsTemplates_Bindings
        {
            private global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
        
            private bool removedDataContextHandler = false;
        
            private global::System.WeakReference obj66;
            private global::Microsoft.UI.Xaml.Controls.Slider obj67;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj68;
            private CameraSettingsTemplates_obj66_BindingsTracking bindingsTracking;
            private global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj66_Bindings.InvokeFunctionDelegate> PendingFunctionBindings;
        
            public CameraSettingsTemplates_obj66_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj66_BindingsTracking(this);
                this.PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj66_Bindings.InvokeFunctionDelegate>();
            }
        
            // IComponentConnector Implementations
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 66:
                        this.obj66 = new global::System.WeakReference((global::Obvoto.Studio.Ui.DeviceSetting)global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    case 67:
                        this.obj67 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                        bindingsTracking.RegisterTwoWayListener_67(obj67);
                        break;
                    case 68:
                        this.obj68 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        break;
                    default:
                        break;
                }
            }
            
            // IDataTemplateComponent implementation
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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
            
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if(removedDataContextHandler == false)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.UserControl element0 = obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if(element0 != null)
                        {
                            element0.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel>(item), 1 << phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                if(!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                this.Update_(dataRoot, NOT_PHASED);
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

            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel>(newDataRoot);
                    
                    return true;
                }
                return false;
            }
        
            private bool TryGet_SliderValue(out double val)
            {
                if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj)
                    && obj != null)
                {
                    val = obj.SliderValue;
                    return true;
                }
                val = default;
                return false;
            }
        
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel val)
            {
                val = this.dataRoot;
                return true;
            }
        
            private bool TryGet_MinValue(out double val)
            {
                if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj)
                    && obj != null)
                {
                    val = obj.MinValue;
                    return true;
                }
                val = default;
                return false;
            }
        
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj)
                    && obj != null)
                {
                    val = obj.UiUnit;
                    return true;
                }
                val = default;
                return false;
            }
        
            private bool TryGet_Cast_Root_To_VibrancySettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel val)
            {
                if (TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj)
                    && (global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel)obj is global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj2)
                {
                    val = obj2;
                    return true;
                }
                else{
                    val = null;
                    return false;
                }
            }
        
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if(TryGet_SliderValue(out var sliderValue)
                    && TryGet_MinValue(out var minValue)
                    && TryGet_UiUnit(out var uiUnit))
                {
                    string format = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(sliderValue, minValue, uiUnit);
                    if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0
                        && (obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element0)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(element0, format, null);
                    }
                }
            }
        
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829(int phase)
            {
                if(TryGet_Cast_Root_To_VibrancySettingViewModel(out var source))
                {
                    global::Microsoft.UI.Xaml.Data.IValueConverter valueConverter = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(source);
                    if((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj67, valueConverter, null);
                    }
                }
            }
            
            private void CompleteUpdate(int phase)
            {
                var oldPendings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, CameraSettingsTemplates_obj66_Bindings.InvokeFunctionDelegate>();
                foreach (var funcBinding in oldPendings.Values)
                {
                    funcBinding(phase);
                }
            }
            
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_SliderValue(obj.SliderValue, phase);
                        this.Update_MinValue(obj.MinValue, phase);
                        this.Update_UiUnit(obj.UiUnit, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_StepValueCommand(obj.StepValueCommand, phase);

                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);

                    }
                    if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_AudioVideoState(obj.AudioVideoState, phase);
                        this.Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_Cast_Root_To_VibrancySettingViewModel(obj, phase);

                    }
                    if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_SliderMaximum(obj.SliderMaximum, phase);
                        this.Update_SliderMinimum(obj.SliderMinimum, phase);
                        this.Update_SliderPosition(obj.SliderPosition, phase);
                        this.Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                this.Update_Obvoto_Icons_ObvotoIcons_Vibrancy_Outlined_L("\uF06F", phase);
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829(phase);
                CompleteUpdate(phase);
            }
            
            // Update methods for each path node used in binding steps.
            private void Update_Obvoto_Icons_ObvotoIcons_Vibrancy_Outlined_L(string obj, int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    // {x:Bind Obvoto.Icons.ObvotoIcons.Vibrancy_Outlined, Mode=OneTime}
                    if((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element0)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(element0, obj, null);
                    }
                }
            }
        
            
            private void Update_SliderValue(double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
        
            
            private void Update_MinValue(double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
        
            
            private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
            }
            
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
        
            
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<int> obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind StepValueCommand, Mode=OneTime}
                    if((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element0)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(element0, obj, null);
                    }
                }
            }
        
            
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<string> obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // {x:Bind ApplyTypedValueCommand, Mode=OneTime}
                    if((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element0)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(element0, obj, null);
                    }
                }
            }
        
            
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if(obj != null)
                {
                    if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
        
            
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {x:Bind AudioVideoState.IsModifyingSettingsAllowed, Mode=OneWay}
                    if((obj66.Target as global::Obvoto.Studio.Ui.DeviceSetting) is global::Obvoto.Studio.Ui.DeviceSetting element0)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(element0, obj);
                    }
                }
            }
        
            
            private void Update_SliderStepSize(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj67, obj);
                }
            }
        
            
            private void Update_Cast_Root_To_VibrancySettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.VibrancySettingViewModel obj, int phase)
            {
                if(obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829(phase);
                }
            }
            
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829(int phase)
            {
                if((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1451296829;
                }
            }
        
            private void Update_SliderMaximum(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj67, obj);
                }
            }
        
            private void Update_SliderPosition(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj67, obj);
                }
            }
        
            private void Update_SliderMinimum(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj67, obj);
                }
            }
        
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if((phase & ((1 << 31) | DATA_CHANGED | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj68, obj);
                }
            }

            private void UpdateTwoWay_67_Value()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SliderPosition = this.obj67.Value;
                }
            }
        
        
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CameraSettingsTemplates_obj66_BindingsTracking
            {
                global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj66_Bindings> weakRefToBindingObj;
                
                public CameraSettingsTemplates_obj66_BindingsTracking(CameraSettingsTemplates.CameraSettingsTemplates_obj66_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates.CameraSettingsTemplates_obj66_Bindings>(obj);
                }
                
                public CameraSettingsTemplates.CameraSettingsTemplates_obj66_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates.CameraSettingsTemplates_obj66_Bindings bindingObject = null;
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
                
                // Release all the tracking listeners.
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioVideoState(null);
                }

        
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;
            }
        }
    }
}
