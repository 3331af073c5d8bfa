#pragma warning disable 168
#pragma warning disable 1573
#pragma warning disable 1591

#nullable enable
namespace Obvoto.WaveLink.Views.Resources
{
    public sealed partial class InputChannelIcon : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class InputChannelIcon_obj8_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IInputChannelIcon_Bindings
        {
            private void CompleteUpdate(int phase)
            {
                var bindings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

                foreach (var binding in bindings.Values)
                {
                    binding(phase);
                }

                while (UnloadedElementsToUpdate.Count > 0)
                {
                    UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
                }
            }

            /// <summary>
            /// Update_(global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription obj, int phase)
            /// </summary>
            private void Update_(global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_Cast_Root_To_IAsyncInputDescription(obj, phase);
                        Update_GlyphIconId(obj.GlyphIconId, phase);
                        Update_IsPresent(obj.IsPresent, phase);
                        Update_ShowWaveCastBadge(obj.ShowWaveCastBadge, phase);
                        Update_AsyncImage(obj.AsyncImage, phase);
                    }
                }

                Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_GetImageMargin_955816171(phase);
                Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasBitmapIcon_72308682(phase);
                Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_328608227(phase);
                Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasGlyphIcon_72308682(phase);
                CompleteUpdate(phase);
            }

            /// <summary>
            /// Update_Cast_Root_To_IAsyncInputDescription(global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription obj, int phase)
            /// </summary>
            private void Update_Cast_Root_To_IAsyncInputDescription(global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_Cast_Root_To_IAsyncInputDescription(obj);
                if (obj != null)
                {
                    Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_GetImageMargin_955816171(phase);
                }
            }

            /// <summary>
            /// Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_GetImageMargin_955816171(int phase)
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_GetImageMargin_955816171(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_GetImageMargin_955816171"] = Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_GetImageMargin_955816171;
                }
            }

            /// <summary>
            /// Update_GlyphIconId(global::System.Guid obj, int phase)
            /// </summary>
            private void Update_GlyphIconId(global::System.Guid obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasBitmapIcon_72308682(phase);
                Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasGlyphIcon_72308682(phase);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj10 is not null)
                    {
                        XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_GlyphIconTile_IconId(this.obj10, obj);
                    }
                    else
                    {
                        this.obj10IconIdDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasBitmapIcon_72308682(int phase)
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasBitmapIcon_72308682(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasBitmapIcon_72308682"] = Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasBitmapIcon_72308682;
                }
            }

            /// <summary>
            /// Update_IsPresent(bool obj, int phase)
            /// </summary>
            private void Update_IsPresent(bool obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_328608227(phase);
            }

            /// <summary>
            /// Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_328608227(int phase)
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_328608227(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_328608227"] = Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_328608227;
                }
            }

            /// <summary>
            /// Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasGlyphIcon_72308682(int phase)
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasGlyphIcon_72308682(int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasGlyphIcon_72308682"] = Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_HasGlyphIcon_72308682;
                }
            }

            /// <summary>
            /// Update_ShowWaveCastBadge(bool obj, int phase)
            /// </summary>
            private void Update_ShowWaveCastBadge(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj10 is not null)
                    {
                        XamlBindingSetters.Set_Obvoto_WaveLink_Views_Resources_GlyphIconTile_ShowWaveCastBadge(this.obj10, obj);
                    }
                    else
                    {
                        this.obj10ShowWaveCastBadgeDeferredValue = obj;
                    }
                }
            }

            /// <summary>
            /// Update_AsyncImage(global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource obj, int phase)
            /// </summary>
            private void Update_AsyncImage(global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_AsyncImage(obj);
                if (obj is not null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AsyncImage_Source(obj.Source, phase);
                    }
                }
            }

            /// <summary>
            /// Update_AsyncImage_Source(global::System.Uri obj, int phase)
            /// </summary>
            private void Update_AsyncImage_Source(global::System.Uri obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj11 is not null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_Imaging_BitmapImage_UriSource(this.obj11, obj, null);
                    }
                    else
                    {
                        this.obj11UriSourceDeferredValue = obj;
                    }
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class InputChannelIcon_obj8_BindingsTracking
            {
                private global::System.WeakReference<InputChannelIcon_obj8_Bindings>? weakRefToBindingObj; 

                public InputChannelIcon_obj8_BindingsTracking(InputChannelIcon_obj8_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<InputChannelIcon_obj8_Bindings>(obj); 
                }

                public InputChannelIcon_obj8_Bindings? TryGetBindingObject()
                {
                    InputChannelIcon_obj8_Bindings? bindingObject = null;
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
                    UpdateChildListeners_Cast_Root_To_IAsyncInputDescription(null);
                    UpdateChildListeners_AsyncImage(null);
                }

                public void PropertyChanged_(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    InputChannelIcon_obj8_Bindings? bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string? propName = e.PropertyName;
                        global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription? data = sender as global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_Cast_Root_To_IAsyncInputDescription(data, DATA_CHANGED);
                                bindings.Update_GlyphIconId(data.GlyphIconId, DATA_CHANGED);
                                bindings.Update_IsPresent(data.IsPresent, DATA_CHANGED);
                                bindings.Update_ShowWaveCastBadge(data.ShowWaveCastBadge, DATA_CHANGED);
                                bindings.Update_AsyncImage(data.AsyncImage, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "GlyphIconId":
                                    if (data != null)
                                    {
                                        bindings.Update_GlyphIconId(data.GlyphIconId, DATA_CHANGED);
                                    }
                                    break;
                                case "IsPresent":
                                    if (data != null)
                                    {
                                        bindings.Update_IsPresent(data.IsPresent, DATA_CHANGED);
                                    }
                                    break;
                                case "ShowWaveCastBadge":
                                    if (data != null)
                                    {
                                        bindings.Update_ShowWaveCastBadge(data.ShowWaveCastBadge, DATA_CHANGED);
                                    }
                                    break;
                                case "AsyncImage":
                                    if (data != null)
                                    {
                                        bindings.Update_AsyncImage(data.AsyncImage, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_(global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription? obj)
                {
                    InputChannelIcon_obj8_Bindings? bindings = TryGetBindingObject();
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
                private global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription? cache_Cast_Root_To_IAsyncInputDescription = null;

                public void PropertyChanged_Cast_Root_To_IAsyncInputDescription(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    InputChannelIcon_obj8_Bindings? bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string? propName = e.PropertyName;
                        global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription? data = sender as global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription;

                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_GetImageMargin_955816171(DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "GetImageMargin":
                                    if (data != null)
                                    {
                                        bindings.Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_GetImageMargin_955816171(DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_Cast_Root_To_IAsyncInputDescription(global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription? obj)
                {
                    if (obj != cache_Cast_Root_To_IAsyncInputDescription)
                    {
                        if (cache_Cast_Root_To_IAsyncInputDescription != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_Cast_Root_To_IAsyncInputDescription).PropertyChanged -= PropertyChanged_Cast_Root_To_IAsyncInputDescription;
                            cache_Cast_Root_To_IAsyncInputDescription = null;
                        }
                        if (obj != null)
                        {
                            cache_Cast_Root_To_IAsyncInputDescription = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_Cast_Root_To_IAsyncInputDescription;
                        }
                    }
                }
                private global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource? cache_AsyncImage = null;

                public void PropertyChanged_AsyncImage(object? sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    InputChannelIcon_obj8_Bindings? bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string? propName = e.PropertyName;
                        global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource? data = sender as global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_AsyncImage_Source(data.Source, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "Source":
                                    if (data != null)
                                    {
                                        bindings.Update_AsyncImage_Source(data.Source, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_AsyncImage(global::Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource? obj)
                {
                    if (obj != cache_AsyncImage)
                    {
                        if (cache_AsyncImage != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_AsyncImage).PropertyChanged -= PropertyChanged_AsyncImage;
                            cache_AsyncImage = null;
                        }
                        if (obj != null)
                        {
                            cache_AsyncImage = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_AsyncImage;
                        }
                    }
                }
            }
            private delegate void InvokeFunctionDelegate(int phase);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_WaveLinkVtableClasses.Obvoto_WaveLink_Views_MixingTable_MixingTableInputChannelView_MixingTableInputChannelView_obj1_BindingsWinRTTypeDetails))]
        private partial class InputChannelIcon_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            InputChannelIcon.IInputChannelIcon_Bindings
        {
            private global::Obvoto.WaveLink.Views.Resources.InputChannelIcon dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private System.WeakReference obj1;
            private global::Microsoft.UI.Xaml.Controls.Grid obj13;
            private bool obj13LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Media.Brush obj13BackgroundDeferredValue;
            private global::Microsoft.UI.Xaml.CornerRadius obj13CornerRadiusDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Border obj14;
            private bool obj14LoadDeferredValue;
            private global::Microsoft.UI.Xaml.CornerRadius obj14CornerRadiusDeferredValue;
            private double obj14OpacityDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Grid obj15;
            private bool obj15LoadDeferredValue;
            private double obj15ColumnSpacingDeferredValue;
            private double obj15RowSpacingDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Grid obj16;
            private bool obj16LoadDeferredValue;
            private double obj16ColumnSpacingDeferredValue;
            private double obj16RowSpacingDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Grid obj17;
            private bool obj17LoadDeferredValue;
            private double obj17ColumnSpacingDeferredValue;
            private double obj17RowSpacingDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Border obj18;
            private bool obj18LoadDeferredValue;
            private global::Microsoft.UI.Xaml.CornerRadius obj18CornerRadiusDeferredValue;
            private double obj18OpacityDeferredValue;
            private global::Microsoft.UI.Xaml.Media.SolidColorBrush obj19;
            private global::Windows.UI.Color obj19ColorDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj20;
            private double obj20WidthDeferredValue;
            private double obj20HeightDeferredValue;
            private double obj20FontSizeDeferredValue;
            private string obj20GlyphDeferredValue;
            private global::Microsoft.UI.Xaml.Media.SolidColorBrush obj21;
            private global::Windows.UI.Color obj21ColorDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj22;
            private object obj22ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj23;
            private object obj23ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj24;
            private object obj24ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj25;
            private bool obj25LoadDeferredValue;
            private object obj25ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Border obj26;
            private bool obj26LoadDeferredValue;
            private global::Microsoft.UI.Xaml.CornerRadius obj26CornerRadiusDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj27;
            private double obj27FontSizeDeferredValue;
            private string obj27TextDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj28;
            private object obj28ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj29;
            private object obj29ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj30;
            private object obj30ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj31;
            private object obj31ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj32;
            private object obj32ContentDeferredValue;
            private global::Microsoft.UI.Xaml.Media.SolidColorBrush obj33;
            private global::Windows.UI.Color obj33ColorDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj34;
            private double obj34WidthDeferredValue;
            private double obj34HeightDeferredValue;
            private double obj34FontSizeDeferredValue;
            private string obj34GlyphDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Border obj35;
            private double obj35WidthDeferredValue;
            private double obj35HeightDeferredValue;
            private global::Microsoft.UI.Xaml.Thickness obj35MarginDeferredValue;
            private bool obj35LoadDeferredValue;
            private global::Microsoft.UI.Xaml.CornerRadius obj35CornerRadiusDeferredValue;
            private global::Microsoft.UI.Xaml.Media.SolidColorBrush obj36;
            private global::Windows.UI.Color obj36ColorDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj37;
            private double obj37WidthDeferredValue;
            private double obj37HeightDeferredValue;
            private double obj37FontSizeDeferredValue;
            private string obj37GlyphDeferredValue;
            private global::Microsoft.UI.Xaml.Media.SolidColorBrush obj38;
            private global::Windows.UI.Color obj38ColorDeferredValue;
            private global::Microsoft.UI.Xaml.Media.SolidColorBrush obj39;
            private global::Windows.UI.Color obj39ColorDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.ContentControl obj40;
            private object obj40ContentDeferredValue;
            private InputChannelIcon_obj1_BindingsTracking bindingsTracking;

            System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new System.Collections.Generic.Queue<int>();
            System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public InputChannelIcon_obj1_Bindings()
            {
                bindingsTracking = new InputChannelIcon_obj1_BindingsTracking(this);
            }
        }
    }
}

#nullable disable
#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 168
