using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage.Pickers;
using WinRT;

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates: global::Microsoft.UI.Xaml.ResourceDictionary,
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj77_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension
            , global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent
            , global::Microsoft.UI.Xaml.Markup.IComponentConnector
            , CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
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
                        global::Obvoto.Studio.Ui.DeviceSetting element77 = obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element77 != null)
                        {
                            element77.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(item.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel>(), 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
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
                    this.dataRoot = newDataRoot.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel>();
                    return true;
                }
                return false;
            }
            private bool TryGet_SliderValue(out double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel data_root;
                if (TryGet_(out data_root) && data_root is not null)
                {
                    val = data_root.SliderValue;
                    return true;
                }
                else
                {
                    val = 0.0;
                    return false;
                }
            }
            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel val)
            {
                val = this.dataRoot;
 return true;
            }
            private bool TryGet_MinValue(out double val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel data_root;
                if (TryGet_(out data_root) && data_root is not null)
                {
                    val = data_root.MinValue;
                    return true;
                }
                else
                {
                    val = 0.0;
                    return false;
                }
            }
            private bool TryGet_UiUnit(out global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel data_root;
                if (TryGet_(out data_root) && data_root is not null)
                {
                    val = data_root.UiUnit;
                    return true;
                }
                else
                {
                    val = default(global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT);
                    return false;
                }
            }
            private bool TryGet_Cast_Root_To_ContrastSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel val)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel data_root;
                if (TryGet_(out data_root) && data_root is not null)
                {
                    val = data_root;
                    return true;
                }
                else
                {
                    val = default;
                    return false;
                }
            }
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(int phase)
            {
                double value;
                if (!TryGet_SliderValue(out value))
                {
                    return;
                }
                double minValue;
                if (!TryGet_MinValue(out minValue))
                {
                    return;
                }
                global::Obvoto.EGAVDeviceSupport.CAMERA_UI_UNIT unit;
                if (!TryGet_UiUnit(out unit))
                {
                    return;
                }
                var __returnValue = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.Format(value, minValue, unit);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting, __returnValue, null);
                    }
                }
            }
            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_116312279(int phase)
            {
                global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel sliderSetting;
                if (!TryGet_Cast_Root_To_ContrastSettingViewModel(out sliderSetting))
                {
                    return;
                }
                var __returnValue = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.ThumbToolTipConverterFor(sliderSetting);
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj78, __returnValue, null);
                }
            }
            private void CompleteUpdate(int phase)
            {
                var updateFunctions = this.PendingFunctionBindings;
                this.PendingFunctionBindings = new Dictionary<string, InvokeFunctionDelegate>();
                foreach (var updateFunction in updateFunctions.Values)
                {
                    updateFunction.Invoke(phase);
                }
            }
            private delegate void InvokeFunctionDelegate(int phase);
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_SliderValue(obj.SliderValue, phase);
                        Update_MinValue(obj.MinValue, phase);
                        Update_UiUnit(obj.UiUnit, phase);
                    }
                    if ((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        Update_StepValueCommand(obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand(obj.ApplyTypedValueCommand, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_AudioVideoState(obj.AudioVideoState, phase);
                        Update_SliderStepSize(obj.SliderStepSize, phase);
                    }
                    if ((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        Update_Cast_Root_To_ContrastSettingViewModel(obj, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_SliderMaximum(obj.SliderMaximum, phase);
                        Update_SliderMinimum(obj.SliderMinimum, phase);
                        Update_SliderPosition(obj.SliderPosition, phase);
                        Update_SliderDefaultPosition(obj.SliderDefaultPosition, phase);
                    }
                }
                Update_Obvoto_Icons_ObvotoIcons_Contrast_Outlined_L("\uEB61" , phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442(phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_116312279(phase);
CompleteUpdate(phase);
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Contrast_Outlined_L(string obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if ((obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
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
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    this.PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_Format_1145992442;
                }
            }
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<global::System.Int32> obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if ((obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<global::System.String> obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if ((obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
                if(obj != null)
                {
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj77.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            private void Update_SliderStepSize(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(obj78, obj);
                }
            }
            private void Update_Cast_Root_To_ContrastSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel obj, int phase)
            {
                if(obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_116312279(phase);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_116312279(int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    this.PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_116312279"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_ThumbToolTipConverterFor_116312279;
                }
            }
            private void Update_SliderMaximum(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj78, obj);
                }
            }
            private void Update_SliderPosition(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj78, obj);
                }
            }
            private void Update_SliderMinimum(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj78, obj);
                }
            }
            private void Update_SliderDefaultPosition(double obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj79, obj);
                }
            }
            private void UpdateTwoWay_78_Value()
            {
                if (this.initialized)
                {
                    if (this.dataRoot != null)
                    {
                        this.dataRoot.SliderPosition = obj78.Value;
                    }
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj77_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates_obj77_Bindings> weakRefToBindingObj;
                private Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState;
                public CameraSettingsTemplates_obj77_BindingsTracking(CameraSettingsTemplates_obj77_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference< CameraSettingsTemplates_obj77_Bindings >( obj);
                }

                public CameraSettingsTemplates_obj77_Bindings  TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj77_Bindings bindingObject = null;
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
                    UpdateChildListeners_AudioVideoState(null);
                }

                public void PropertyChanged_(global::System.Object  sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj77_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data_root = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel ;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data_root is not null)
                            {
                                bindings.Update_SliderValue(data_root.SliderValue, DATA_CHANGED);
                                bindings.Update_MinValue(data_root.MinValue, DATA_CHANGED);
                                bindings.Update_UiUnit(data_root.UiUnit, DATA_CHANGED);
                                bindings.Update_AudioVideoState(data_root.AudioVideoState, DATA_CHANGED);
                                bindings.Update_SliderStepSize(data_root.SliderStepSize, DATA_CHANGED);
                                bindings.Update_SliderMaximum(data_root.SliderMaximum, DATA_CHANGED);
                                bindings.Update_SliderMinimum(data_root.SliderMinimum, DATA_CHANGED);
                                bindings.Update_SliderPosition(data_root.SliderPosition, DATA_CHANGED);
                                bindings.Update_SliderDefaultPosition(data_root.SliderDefaultPosition, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "SliderValue":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_SliderValue(data_root.SliderValue, DATA_CHANGED);
                                    }
                                    break;
                                case "MinValue":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_MinValue(data_root.MinValue, DATA_CHANGED);
                                    }
                                    break;
                                case "UiUnit":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_UiUnit(data_root.UiUnit, DATA_CHANGED);
                                    }
                                    break;
                                case "AudioVideoState":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_AudioVideoState(data_root.AudioVideoState, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderStepSize":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_SliderStepSize(data_root.SliderStepSize, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMaximum":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_SliderMaximum(data_root.SliderMaximum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderPosition":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_SliderPosition(data_root.SliderPosition, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderMinimum":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_SliderMinimum(data_root.SliderMinimum, DATA_CHANGED);
                                    }
                                    break;
                                case "SliderDefaultPosition":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_SliderDefaultPosition(data_root.SliderDefaultPosition, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.ContrastSettingViewModel obj)
                {
                    CameraSettingsTemplates_obj77_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if(bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if(obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                public void PropertyChanged_AudioVideoState(global::System.Object  sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj77_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data_root = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState ;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data_root is not null)
                            {
                                bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(data_root.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsModifyingSettingsAllowed":
                                    if (data_root is not null)
                                    {
                                        bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(data_root.IsModifyingSettingsAllowed, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
                {
                    if (obj != this.cache_AudioVideoState)
                    {
                        if (this.cache_AudioVideoState != null)
                        {
                            this.cache_AudioVideoState.PropertyChanged -= PropertyChanged_AudioVideoState;
                            this.cache_AudioVideoState = null;
                        }
                        if (obj != null)
                        {
                            this.cache_AudioVideoState = obj;
                            obj.PropertyChanged += PropertyChanged_AudioVideoState;
                        }
                    }
                }
                public void RegisterTwoWayListener_78(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop)=>{
                        CameraSettingsTemplates_obj77_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_78_Value();
                        }
                        return;
                    });
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj81_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension
            , global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent
            , global::Microsoft.UI.Xaml.Markup.IComponentConnector
            , CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {
            private global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;
            private global::System.WeakReference obj81;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj82;
            private CameraSettingsTemplates_obj81_Bindings.CameraSettingsTemplates_obj81_BindingsTracking bindingsTracking;
            public CameraSettingsTemplates_obj81_Bindings()
            {
                this.bindingsTracking = new global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj81_Bindings.CameraSettingsTemplates_obj81_BindingsTracking(this);
            }

            public void Connect(int connectionId, global::System.Object target)
            {
                switch(connectionId)
                {
                case 81:
                    {
                        this.obj81 = new global::System.WeakReference( target.As<global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup>());
                        this.bindingsTracking.RegisterTwoWayListener_81(obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup );
                    }
                    break;
                case 82:
                    {
                        this.obj82 = target.As<global::Microsoft.UI.Xaml.Controls.ItemsControl>();
                    }
                    break;
                }
            }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(global::System.Int32 connectionId, global::System.Object  target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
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
                if (phase == (0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup element81 = obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup;
                        if (element81 != null)
                        {
                            element81.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(item.As<global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel>(), 1 << (int)phase);
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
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
                    this.dataRoot = newDataRoot.As<global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel>();
                    return true;
                }
                return false;
            }
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.WhiteBalanceSettingGroupViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    if ((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        Update_HasLock(obj.HasLock, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_ShowDivider(obj.ShowDivider, phase);
                        Update_IsExpanded(obj.IsExpanded, phase);
                        Update_IsInteractive(obj.IsInteractive, phase);
                        Update_IsLockEnabled(obj.IsLockEnabled, phase);
                        Update_IsLocked(obj.IsLocked, phase);
                    }
                    if ((phase & ((1 << 31) | (1 << 0))) != 0)
                    {
                        Update_RestoreDefaultsCommand(obj.RestoreDefaultsCommand, phase);
                    }
                    if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                    {
                        Update_Settings(obj.Settings, phase);
                    }
                }
            }
            private void Update_HasLock(bool obj, int phase)
            {
                if ((phase & ((1 << 31) | (1 << 0))) != 0)
                {
                    if ((obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasLock(obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                    }
                }
            }
            private void Update_ShowDivider(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                    }
                }
            }
            private void Update_IsExpanded(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                    }
                }
            }
            private void Update_IsInteractive(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsInteractive(obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                    }
                }
            }
            private void Update_IsLockEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if ((obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup) != null)
                    {
                        CameraSettingsTemplates.XamlBindingSetters.Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLockEnabled(obj81.Target as global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup, obj);
                    }
                }
            }
        }
    }
}
