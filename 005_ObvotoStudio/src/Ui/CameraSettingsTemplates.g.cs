#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
#pragma warning disable 169 // not used field
#pragma warning disable 219 // assigned but not used variable
#pragma warning disable 414 // "Private field assigned but its value never used" false warning
#pragma warning disable 612 // 'field' is obsolete
#pragma warning disable 1591 // Missing XML comment for publicly exposed type
#pragma warning disable 8305 // "experimental" interface, don't show warnings for type just because it is being used
#pragma warning disable 8669 // version of a NullableAttribute which supports annotating arrays of reference types
#pragma warning disable 8981 // The name 'param' is lower-cased and may conflict with keywords in other languages.
#pragma warning disable 9193 // "argument does not have a valid candidate entry for the required WinRT IID  Consider adding a [WinRTIIDAttribute] to the argument's WinRT-exposed class or interface: 'Microsoft.UI.Windowing.AppWindow'"
#pragma warning disable 9199 // "Static field/property/event/method or constructor binding for dependency property.  WinUI 3.0 does not support static dependency property system artifacts on exposed types.  Instance binding or a managed-only dependency property can be used instead."
#pragma warning disable CA1416 // "This call site is reachable on all platforms. 'PaintingSurfaceDrawMode' is unsupported on: 'ios', 'maccatalyst', 'tvos'"
#pragma warning disable CS0169 // "The field is never used"

namespace Obvoto.Studio.Ui
{

    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class  CameraSettingsTemplates_obj139_Bindings:
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if ((obj) != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                            this.Update_IsEnabled(obj.IsEnabled, phase);
                    }
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                            this.Update_ValueFormatter(obj.ValueFormatter, phase);
                    }
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                            this.Update_MaxValue(obj.MaxValue, phase);
                        this.Update_MinValue(obj.MinValue, phase);
                        this.Update_Value(obj.Value, phase);
                    }
                }
                this.Update_Obvoto_Icons_ObvotoIcons_ArrowHorizontal_Outlined_L("\uEA57", phase);
            }
            private void Update_Obvoto_Icons_ObvotoIcons_ArrowHorizontal_Outlined_L(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if ((this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon((this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                    }
                }
            }
            private void Update_IsEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((this.obj139.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                    }
                }
            }
            private void Update_ValueFormatter(global::Obvoto.Studio.ViewModels.Settings.Camera.Base.CameraUnitNumberFormatter obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_NumberFormatter(this.obj140, obj, null);
                }
            }
            private void Update_MaxValue(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(this.obj140, obj);
                }
            }
            private void Update_Value(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(this.obj140, obj);
                }
            }
            private void Update_MinValue(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Minimum(this.obj140, obj);
                }
            }
            private void UpdateTwoWay_140_Value()
            {
                    if(initialized && dataRoot != null) {
                        this.dataRoot.Value = (global::System.Int32)this.obj140.Value;
                    }
            }

            /// <summary>
            /// CameraSettingsTemplates_obj139_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class CameraSettingsTemplates_obj139_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates_obj139_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj139_BindingsTracking(CameraSettingsTemplates_obj139_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj139_Bindings>(obj);
                }

                public CameraSettingsTemplates_obj139_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj139_Bindings bindingObject = null;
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
                                    this.UpdateChildListeners_(null);
                                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj139_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel dataRoot = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel;
                        if (global::System.String.IsNullOrEmpty(propName))
                                    {
                                        if ((dataRoot) != null)
                            {
                                        bindings.Update_IsEnabled(dataRoot.IsEnabled, DATA_CHANGED);
                                        bindings.Update_MaxValue(dataRoot.MaxValue, DATA_CHANGED);
                                        bindings.Update_MinValue(dataRoot.MinValue, DATA_CHANGED);
                                        bindings.Update_Value(dataRoot.Value, DATA_CHANGED);
                            }
                                    } else {
                        switch (propName)   {
                                case "IsEnabled":
                                    if ((dataRoot) != null) {
                                                bindings.Update_IsEnabled(dataRoot.IsEnabled, DATA_CHANGED);
                                        }
                                        break;
                                case "MaxValue":
                                    if ((dataRoot) != null) {
                                                bindings.Update_MaxValue(dataRoot.MaxValue, DATA_CHANGED);
                                        }
                                        break;
                                case "Value":
                                    if ((dataRoot) != null) {
                                                bindings.Update_Value(dataRoot.Value, DATA_CHANGED);
                                        }
                                        break;
                                case "MinValue":
                                    if ((dataRoot) != null) {
                                                bindings.Update_MinValue(dataRoot.MinValue, DATA_CHANGED);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                    }
                    }
                }

                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.PanSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj139_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindings.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }

                public void RegisterTwoWayListener_140(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                                {
                                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (sender, prop) =>
                                    {
                                        CameraSettingsTemplates_obj139_Bindings bindings = TryGetBindingObject();
                                        if (bindings != null) {
                                        bindings.UpdateTwoWay_140_Value();
                                        }
                                        return;
                                    });
                    return;
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class  CameraSettingsTemplates_obj142_Bindings:
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            ICameraSettingsTemplates_Bindings
        {
            private global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel dataRoot; 
            private bool initialized = false; 
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;
            private global::System.WeakReference obj142;
            private global::Microsoft.UI.Xaml.Controls.Slider obj143;
            private global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj144;
            private CameraSettingsTemplates_obj142_BindingsTracking bindingsTracking;
            
            public CameraSettingsTemplates_obj142_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj142_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 142:
                        this.obj142 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        break;
                    case 143:
                        this.obj143 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                        this.bindingsTracking.RegisterTwoWayListener_143(this.obj143);
                        break;
                    case 144:
                        this.obj144 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        break;
                }
                return;
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
                
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                        this.Update();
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

                        global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                        
            public void ProcessBindings(global::System.Object item, global::System.Int32 itemIndex, global::System.Int32 phase, out global::System.Int32 nextPhase)
            {
                nextPhase = -1;
                        if (phase == 0)
                        {
                    nextPhase = -1;
                            this.SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                                    var objTarget = this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (objTarget != null)
                        {
                            objTarget.DataContextChanged -=
                                        this.DataContextChangedHandler;
                                }
                            }
                            initialized = true;
                    }
                this.Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel>(item), 1 << phase);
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
                this.Update_(this.dataRoot, NOT_PHASED);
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
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            
                                    private bool TryGet_SliderValue(out double val)
                                    {
                                        global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel valObj;
                                                if (TryGet_(out valObj) && valObj != null)
                                    {
                                            val = valObj.SliderValue;
                                    return true;
                                        }
                                    val = (double)(0);
                                    return false;
                            }
                            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel val)
                            {
                                val = dataRoot;
                            return true;
                            }
                                    private bool TryGet_MinValue(out double val)
                                    {
                                        global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel valObj;
                                                if (TryGet_(out valObj) && valObj != null)
                                    {
                                            val = valObj.MinValue;
                                    return true;
                                        }
                                    val = (double)(0);
                                    return false;
                            }
                                    private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
                                    {
                                        global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel valObj;
                                                if (TryGet_(out valObj) && valObj != null)
                                    {
                                            val = valObj.UiUnit;
                                    return true;
                                        }
                                    val = (global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT)(0);
                                    return false;
                            }
                                    private bool TryGet_Cast_Root_To_ZoomSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel val)
                                    {
                                        global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel valObj;
                                                if (TryGet_(out valObj) && valObj != null)
                                    {
                                            val = valObj;
                                    return true;
                                        }
                                    val = default(global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel);
                                    return false;
                            }

                        private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
                        {
                        if (!TryGet_SliderValue(out var __sliderValue))
                            {
                                    return;
                            }
                        if (!TryGet_MinValue(out var __minValue))
                                    {
                                        return;
                                }
                        if (!TryGet_UiUnit(out var __uiUnit))
                                    {
                                        return;
                                }
                            var __targetValue = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(__sliderValue, __minValue, __uiUnit);

                            if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                            {
                                if ((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                                {
                                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting), __targetValue, null);
                                }
                            }
                        }

                        private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826(int phase)
                        {
                        if (!TryGet_Cast_Root_To_ZoomSettingViewModel(out var __uiSetting))
                            {
                                    return;
                            }
                            var __targetValue = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(__uiSetting);

                            if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                            {
                                global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(this.obj143, __targetValue, null);
                            }
                        }

                private void CompleteUpdate(int phase)
                {
                    var cachedBindings = PendingFunctionBindings;
                    PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

                    foreach (var binding in cachedBindings.Values)
                    {
                        binding(phase);
                    }
                }

                private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj, int phase)
                {
                    this.bindingsTracking.UpdateChildListeners_(obj);
                    if ((obj) != null)
                    {
                        if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                        {
                                this.Update_SliderValue(obj.SliderValue, phase);
                            this.Update_MinValue(obj.MinValue, phase);
                            this.Update_UiUnit(obj.UiUnit, phase);
                        }
                        if((phase & (NOT_PHASED | (1 << 0))) != 0)
                        {
                                this.Update_StepValueCommand(obj.StepValueCommand, phase);
                            this.Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                        }
                        if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                        {
                                this.Update_AudioVideoState(obj.AudioVideoState, phase);
                            this.Update_SliderStepSize(obj.SliderStepSize, phase);
                        }
                        if((phase & (NOT_PHASED | (1 << 0))) != 0)
                        {
                                this.Update_Cast_Root_To_ZoomSettingViewModel(obj, phase);
                        }
                        if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                        {
                                this.Update_SliderMaximum(obj.SliderMaximum, phase);
                            this.Update_SliderMinimum(obj.SliderMinimum, phase);
                            this.Update_SliderPosition(obj.SliderPosition, phase);
                            this.Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                        }
                    }
                    this.Update_Obvoto_Icons_ObvotoIcons_ZoomIn_Outlined_L("\uF0DD", phase);
                    this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                    this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826(phase);
                    this.CompleteUpdate(phase);
                }
                private void Update_Obvoto_Icons_ObvotoIcons_ZoomIn_Outlined_L(global::System.String obj, int phase)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        if ((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                        {
                            global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                        }
                    }
                }
                private void Update_SliderValue(global::System.Double obj, int phase)
                {
                    this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                }
                private void Update_MinValue(global::System.Double obj, int phase)
                {
                    this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                }
                private void Update_UiUnit(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT obj, int phase)
                {
                    this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                }
                private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                        {
                        PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                    }
                }
                private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<System.Int32> obj, int phase)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        if ((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                        {
                            global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                        }
                    }
                }
                private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<System.String> obj, int phase)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        if ((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                        {
                            global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj, null);
                        }
                    }
                }
                private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
                {
                    this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                    if ((obj) != null)
                    {
                        if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                        {
                                this.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                        }
                    }
                }
                private void Update_AudioVideoState_IsModifyingSettingsAllowed(global::System.Boolean obj, int phase)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        if ((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                        {
                            global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled((this.obj142.Target as global::Obvoto.Studio.Ui.DeviceSetting), obj);
                        }
                    }
                }
                private void Update_SliderStepSize(global::System.Double obj, int phase)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(this.obj143, obj);
                    }
                }
                private void Update_Cast_Root_To_ZoomSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj, int phase)
                {
                    if ((obj) != null)
                    {
                        this.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826(phase);
                    }
                }
                private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826(int phase)
                {
                    if((phase & (NOT_PHASED | (1 << 0))) != 0)
                        {
                        PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_1883554826;
                    }
                }
                private void Update_SliderMaximum(global::System.Double obj, int phase)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(this.obj143, obj);
                    }
                }
                private void Update_SliderPosition(global::System.Double obj, int phase)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(this.obj143, obj);
                    }
                }
                private void Update_SliderMinimum(global::System.Double obj, int phase)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(this.obj143, obj);
                    }
                }
                private void Update_SliderDefaultPosition(global::System.Double obj, int phase)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(this.obj144, obj);
                    }
                }
                private void UpdateTwoWay_143_Value()
                {
                    if(initialized && dataRoot != null) {
                        this.dataRoot.SliderPosition = (global::System.Double)this.obj143.Value;
                }
            }

            /// <summary>
            /// CameraSettingsTemplates_obj142_BindingsTracking
            /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
                private partial class CameraSettingsTemplates_obj142_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates_obj142_Bindings> weakRefToBindingObj;
                                        private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState;

                public CameraSettingsTemplates_obj142_BindingsTracking(CameraSettingsTemplates_obj142_Bindings obj)
                    {
                        weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj142_Bindings>(obj);
                }

                public CameraSettingsTemplates_obj142_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj142_Bindings bindingObject = null;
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
                                    this.UpdateChildListeners_(null);
                                    this.UpdateChildListeners_AudioVideoState(null);
                                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj142_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel dataRoot = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel;
                        if (global::System.String.IsNullOrEmpty(propName))
                                    {
                                        if ((dataRoot) != null)
                            {
                                        bindings.Update_SliderValue(dataRoot.SliderValue, DATA_CHANGED);
                                        bindings.Update_MinValue(dataRoot.MinValue, DATA_CHANGED);
                                        bindings.Update_UiUnit(dataRoot.UiUnit, DATA_CHANGED);
                                        bindings.Update_AudioVideoState(dataRoot.AudioVideoState, DATA_CHANGED);
                                        bindings.Update_SliderStepSize(dataRoot.SliderStepSize, DATA_CHANGED);
                                        bindings.Update_SliderMaximum(dataRoot.SliderMaximum, DATA_CHANGED);
                                        bindings.Update_SliderMinimum(dataRoot.SliderMinimum, DATA_CHANGED);
                                        bindings.Update_SliderPosition(dataRoot.SliderPosition, DATA_CHANGED);
                                        bindings.Update_SliderDefaultPosition(dataRoot.SliderDefaultPosition, DATA_CHANGED);
                            }
                                    } else {
                        switch (propName)   {
                                case "SliderValue":
                                    if ((dataRoot) != null) {
                                                bindings.Update_SliderValue(dataRoot.SliderValue, DATA_CHANGED);
                                        }
                                        break;
                                case "MinValue":
                                    if ((dataRoot) != null) {
                                                bindings.Update_MinValue(dataRoot.MinValue, DATA_CHANGED);
                                        }
                                        break;
                                case "UiUnit":
                                    if ((dataRoot) != null) {
                                                bindings.Update_UiUnit(dataRoot.UiUnit, DATA_CHANGED);
                                        }
                                        break;
                                case "AudioVideoState":
                                    if ((dataRoot) != null) {
                                                bindings.Update_AudioVideoState(dataRoot.AudioVideoState, DATA_CHANGED);
                                        }
                                        break;
                                case "SliderStepSize":
                                    if ((dataRoot) != null) {
                                                bindings.Update_SliderStepSize(dataRoot.SliderStepSize, DATA_CHANGED);
                                        }
                                        break;
                                case "SliderMaximum":
                                    if ((dataRoot) != null) {
                                                bindings.Update_SliderMaximum(dataRoot.SliderMaximum, DATA_CHANGED);
                                        }
                                        break;
                                case "SliderPosition":
                                    if ((dataRoot) != null) {
                                                bindings.Update_SliderPosition(dataRoot.SliderPosition, DATA_CHANGED);
                                        }
                                        break;
                                case "SliderMinimum":
                                    if ((dataRoot) != null) {
                                                bindings.Update_SliderMinimum(dataRoot.SliderMinimum, DATA_CHANGED);
                                        }
                                        break;
                                case "SliderDefaultPosition":
                                    if ((dataRoot) != null) {
                                                bindings.Update_SliderDefaultPosition(dataRoot.SliderDefaultPosition, DATA_CHANGED);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                    }
                                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.ZoomSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj142_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindings.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
            }
        }
    }
}
