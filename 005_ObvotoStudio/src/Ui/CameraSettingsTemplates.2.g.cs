#pragma warning disable 1591

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// CameraSettingsTemplates
    /// </summary>
    public sealed partial class CameraSettingsTemplates: global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class CameraSettingsTemplates_obj94_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector
        ,ICameraSettingsTemplates_Bindings
        {
            
            private  global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            private  const int DATA_CHANGED = (1 << 30);
            private delegate void InvokeFunctionDelegate(int phase);

            public CameraSettingsTemplates_obj94_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj94_BindingsTracking(this);
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_Cast_Root_To_ManualFocusSettingViewModel(obj, phase);
                        Update_SliderValue((global::System.Double)obj.SliderValue, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_StepValueCommand((global::CommunityToolkit.Mvvm.Input.IRelayCommand<System.Int32>)obj.StepValueCommand, phase);
                        Update_ApplyTypedValueCommand((global::CommunityToolkit.Mvvm.Input.IRelayCommand<System.String>)obj.ApplyTypedValueCommand, phase);
                    }
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_IsEnabled((global::System.Boolean)obj.IsEnabled, phase);
                        Update_SliderStepSize((global::System.Double)obj.SliderStepSize, phase);
                        Update_SliderMaximum((global::System.Double)obj.SliderMaximum, phase);
                        Update_SliderMinimum((global::System.Double)obj.SliderMinimum, phase);
                        Update_SliderPosition((global::System.Double)obj.SliderPosition, phase);
                        Update_SliderDefaultPosition((global::System.Double)obj.SliderDefaultPosition, phase);
                    }
                }
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_FormatForDisplay_2053753914(phase);
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_PrimaryThumbToolTipConverterFor_790200115(phase);
                CompleteUpdate(phase);
            }
            private void CompleteUpdate(int phase)
            {
                var newPendingFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach (var pfb in newPendingFunctionBindings.Values)
                {
                  pfb(phase);
                }
            }
            private void Update_Cast_Root_To_ManualFocusSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_Cast_Root_To_ManualFocusSettingViewModel(obj);
                if (obj != null)
                {
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_FormatForDisplay_2053753914(phase);
                    Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_PrimaryThumbToolTipConverterFor_790200115(phase);
                }
            }
            private void Update_SliderValue(global::System.Double obj, int phase)
            {
                Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_FormatForDisplay_2053753914(phase);
            }
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_FormatForDisplay_2053753914(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_FormatForDisplay_2053753914"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_FormatForDisplay_2053753914;
                }
            }
            private void Update_StepValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<System.Int32> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj94.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(obj94.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            private void Update_ApplyTypedValueCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand<System.String> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj94.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(obj94.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj, null);
                    }
                }
            }
            private void Update_IsEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj94.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj94.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            private void Update_SliderStepSize(global::System.Double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(obj95, obj);
                }
            }
            private void Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_PrimaryThumbToolTipConverterFor_790200115(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_PrimaryThumbToolTipConverterFor_790200115"] = Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_PrimaryThumbToolTipConverterFor_790200115;
                }
            }
            private void Update_SliderMaximum(global::System.Double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(obj95, obj);
                }
            }
            private void Update_SliderPosition(global::System.Double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(obj95, obj);
                }
            }
            private void Update_SliderMinimum(global::System.Double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(obj95, obj);
                }
            }
            private void Update_SliderDefaultPosition(global::System.Double obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(obj96, obj);
                }
            }
            private void UpdateTwoWay_95_Value()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.SliderPosition = (obj95).Value;
                }
            }
            private bool TryGet_Cast_Root_To_ManualFocusSettingViewModel(out global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel val)
            {
                if (TryGet_(out var nonNullVal) && nonNullVal != null)
                {
                    val = nonNullVal;
                    return true;
                }
                val = default;
                return false;
            }

            private bool TryGet_(out global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel val)
            {
                val = dataRoot;
                return true;
            }

            private bool TryGet_SliderValue(out global::System.Double val)
            {
                if (TryGet_(out var nonNullVal) && nonNullVal != null)
                {
                    val = nonNullVal.SliderValue;
                    return true;
                }
                val = default;
                return false;
            }

            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_FormatForDisplay_2053753914(int phase)
            {
                if (!TryGet_Cast_Root_To_ManualFocusSettingViewModel(out var vCast_Root_To_ManualFocusSettingViewModel))
                {
                    return;
                }
                if (!TryGet_SliderValue(out var vSliderValue))
                {
                    return;
                }
                var result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.FormatForDisplay(vCast_Root_To_ManualFocusSettingViewModel, vSliderValue);


                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj94.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(obj94.Target as global::Obvoto.Studio.Ui.DeviceSetting, result, null);
                    }
                }
            }

            private void Invoke_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_PrimaryThumbToolTipConverterFor_790200115(int phase)
            {
                if (!TryGet_Cast_Root_To_ManualFocusSettingViewModel(out var vCast_Root_To_ManualFocusSettingViewModel))
                {
                    return;
                }
                var result = global::Obvoto.Studio.Ui.Converters.SliderDisplayFormat.PrimaryThumbToolTipConverterFor(vCast_Root_To_ManualFocusSettingViewModel);


                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(obj95, result, null);
                }
            }

            void global::Microsoft.UI.Xaml.Markup.IComponentConnector.Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 94:
                        {
                            this.obj94 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                        }
                        break;
                    case 95:
                        {
                            this.obj95 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Slider>(target);
                            bindingsTracking.RegisterTwoWayListener_95(this.obj95);
                        }
                        break;
                    case 96:
                        {
                            this.obj96 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior>(target);
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            global::Microsoft.UI.Xaml.Markup.IComponentConnector global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent.GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                
                return returnValue;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            int global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent.ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            void global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent.ResetTemplate()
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
                        var element = obj94.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }

                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel>(item), 1 << (int)phase );
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            // IDataTemplateExtension

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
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
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class CameraSettingsTemplates_obj94_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates_obj94_Bindings> weakRefToBindingObj; 
                
                public CameraSettingsTemplates_obj94_BindingsTracking(CameraSettingsTemplates_obj94_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj94_Bindings>(obj); 
                }

                public CameraSettingsTemplates_obj94_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj94_Bindings bindingObject = null;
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
                  UpdateChildListeners_Cast_Root_To_ManualFocusSettingViewModel(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {

                   if (TryGetBindingObject() is CameraSettingsTemplates_obj94_Bindings bindings)
                   {
                      string propName = e.PropertyName;
                      var dataSource = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel;
                      if (string.IsNullOrEmpty(propName))
                      {
                          if (dataSource != null)
                          {
                              bindings.Update_Cast_Root_To_ManualFocusSettingViewModel(dataSource,DATA_CHANGED);
                              bindings.Update_SliderValue((global::System.Double)dataSource.SliderValue,DATA_CHANGED);
                              bindings.Update_IsEnabled((global::System.Boolean)dataSource.IsEnabled,DATA_CHANGED);
                              bindings.Update_SliderStepSize((global::System.Double)dataSource.SliderStepSize,DATA_CHANGED);
                              bindings.Update_SliderMaximum((global::System.Double)dataSource.SliderMaximum,DATA_CHANGED);
                              bindings.Update_SliderMinimum((global::System.Double)dataSource.SliderMinimum,DATA_CHANGED);
                              bindings.Update_SliderPosition((global::System.Double)dataSource.SliderPosition,DATA_CHANGED);
                              bindings.Update_SliderDefaultPosition((global::System.Double)dataSource.SliderDefaultPosition,DATA_CHANGED);
                          }
                      }
                      else
                      {
                          switch(propName)
                          {
                              case "SliderValue":
                                 if (dataSource != null)
                                 {
                                 bindings.Update_SliderValue((global::System.Double)dataSource.SliderValue,DATA_CHANGED);
                                 }
                              break;
                              case "IsEnabled":
                                 if (dataSource != null)
                                 {
                                 bindings.Update_IsEnabled((global::System.Boolean)dataSource.IsEnabled,DATA_CHANGED);
                                 }
                              break;
                              case "SliderStepSize":
                                 if (dataSource != null)
                                 {
                                 bindings.Update_SliderStepSize((global::System.Double)dataSource.SliderStepSize,DATA_CHANGED);
                                 }
                              break;
                              case "SliderMaximum":
                                 if (dataSource != null)
                                 {
                                 bindings.Update_SliderMaximum((global::System.Double)dataSource.SliderMaximum,DATA_CHANGED);
                                 }
                              break;
                              case "SliderPosition":
                                 if (dataSource != null)
                                 {
                                 bindings.Update_SliderPosition((global::System.Double)dataSource.SliderPosition,DATA_CHANGED);
                                 }
                              break;
                              case "SliderMinimum":
                                 if (dataSource != null)
                                 {
                                 bindings.Update_SliderMinimum((global::System.Double)dataSource.SliderMinimum,DATA_CHANGED);
                                 }
                              break;
                              case "SliderDefaultPosition":
                                 if (dataSource != null)
                                 {
                                 bindings.Update_SliderDefaultPosition((global::System.Double)dataSource.SliderDefaultPosition,DATA_CHANGED);
                                 }
                              break;
                            default:
                               break;
                          }
                      }
                      bindings.CompleteUpdate(DATA_CHANGED);
                   }
                }

                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel obj)
                {
                    if (TryGetBindingObject() is {} bindings)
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

                public void PropertyChanged_Cast_Root_To_ManualFocusSettingViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {

                   if (TryGetBindingObject() is CameraSettingsTemplates_obj94_Bindings bindings)
                   {
                      string propName = e.PropertyName;
                      var dataSource = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel;
                      if (string.IsNullOrEmpty(propName))
                      {
                          if (dataSource != null)
                          {
                              bindings.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_FormatForDisplay_2053753914(DATA_CHANGED);
                              bindings.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_PrimaryThumbToolTipConverterFor_790200115(DATA_CHANGED);
                          }
                      }
                      else
                      {
                          switch(propName)
                          {
                              case "FormatForDisplay":
                                 if (dataSource != null)
                                 {
                                 bindings.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_FormatForDisplay_2053753914(DATA_CHANGED);
                                 }
                              break;
                              case "PrimaryThumbToolTipConverterFor":
                                 if (dataSource != null)
                                 {
                                 bindings.Update_Obvoto_Studio_Ui_Converters_SliderDisplayFormat_M_PrimaryThumbToolTipConverterFor_790200115(DATA_CHANGED);
                                 }
                              break;
                            default:
                               break;
                          }
                      }
                      bindings.CompleteUpdate(DATA_CHANGED);
                   }
                }

                public void UpdateChildListeners_Cast_Root_To_ManualFocusSettingViewModel(global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel obj)
                {
                    if (obj != LocalPropertyValue_Cast_Root_To_ManualFocusSettingViewModel__cache_eventObject)
                  {
                      if (LocalPropertyValue_Cast_Root_To_ManualFocusSettingViewModel__cache_eventObject != null)
                      {
                        ((global::System.ComponentModel.INotifyPropertyChanged)LocalPropertyValue_Cast_Root_To_ManualFocusSettingViewModel__cache_eventObject).PropertyChanged -= PropertyChanged_Cast_Root_To_ManualFocusSettingViewModel;
                        LocalPropertyValue_Cast_Root_To_ManualFocusSettingViewModel__cache_eventObject = null;
                      }
                      if (obj != null)
                      {
                          LocalPropertyValue_Cast_Root_To_ManualFocusSettingViewModel__cache_eventObject = obj;
                          ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_Cast_Root_To_ManualFocusSettingViewModel;
                      }
                  }
                }

                private global::Obvoto.Studio.ViewModels.Settings.Camera.ManualFocusSettingViewModel LocalPropertyValue_Cast_Root_To_ManualFocusSettingViewModel__cache_eventObject;
                public void RegisterTwoWayListener_95(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (sender, prop)=>
                    {
                        if (TryGetBindingObject() is CameraSettingsTemplates_obj94_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_95_Value();
                        }
                    });
                }
            }

        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj98_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector
        ,ICameraSettingsTemplates_Bindings
        {
            
            private  global::Obvoto.Studio.ViewModels.Settings.Camera.AutoFocusSettingViewModel dataRoot;
            private  bool initialized;
            private  const int NOT_PHASED = (1 << 31);
            private  const int DATA_CHANGED = (1 << 30);

            public CameraSettingsTemplates_obj98_Bindings()
            {
                bindingsTracking = new CameraSettingsTemplates_obj98_BindingsTracking(this);
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Camera.AutoFocusSettingViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_IsEnabled((global::System.Boolean)obj.IsEnabled, phase);
                        Update_IsOn((global::System.Boolean)obj.IsOn, phase);
                    }
                }
            }
            private void Update_IsEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj98.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(obj98.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            private void Update_IsOn(global::System.Boolean obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj98.Target as global::Obvoto.Studio.Ui.DeviceSetting != null)
                    {
                        XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsToggled(obj98.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj);
                    }
                }
            }
            private void UpdateTwoWay_98_IsToggled()
            {
                if (initialized && dataRoot != null)
                {
                    dataRoot.IsOn = (obj98.Target as global::Obvoto.Studio.Ui.DeviceSetting).IsToggled;
                }
            }
            void global::Microsoft.UI.Xaml.Markup.IComponentConnector.Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 98:
                        {
                            this.obj98 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
                            bindingsTracking.RegisterTwoWayListener_98(obj98.Target as global::Obvoto.Studio.Ui.DeviceSetting);
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            global::Microsoft.UI.Xaml.Markup.IComponentConnector global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent.GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                
                return returnValue;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            int global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent.ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            void global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent.ResetTemplate()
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
                        var element = obj98.Target as global::Obvoto.Studio.Ui.DeviceSetting;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }

                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.AutoFocusSettingViewModel>(item), 1 << (int)phase );
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            // IDataTemplateExtension

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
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
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Camera.AutoFocusSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            private bool removedDataContextHandler;private System.WeakReference obj98;
            
            
            private CameraSettingsTemplates_obj98_BindingsTracking bindingsTracking;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class CameraSettingsTemplates_obj98_BindingsTracking
            {
                private global::System.WeakReference<CameraSettingsTemplates_obj98_Bindings> weakRefToBindingObj; 
                
                public CameraSettingsTemplates_obj98_BindingsTracking(CameraSettingsTemplates_obj98_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj98_Bindings>(obj); 
                }

                public CameraSettingsTemplates_obj98_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj98_Bindings bindingObject = null;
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
                }
            }
        }
    }
}

#pragma warning restore 1591
