using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.UI.Xaml.Controls;
using WinRT;

namespace Obvoto.WaveLink.Views.Resources
{
    public sealed partial class InputChannelIcon : UserControl, INotifyPropertyChanged, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [DebuggerNonUserCode]
        [WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        [WinRTExposedType(typeof(global::WinRT.Obvoto_WaveLinkVtableClasses.Obvoto_WaveLink_Views_MixingTable_MixingTableInputChannelView_MixingTableInputChannelView_obj1_BindingsWinRTTypeDetails))]
        private partial class InputChannelIcon_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, InputChannelIcon.IInputChannelIcon_Bindings
        {
            private void UpdateUnloadedElement(int connectionId)
            {
                switch (connectionId)
                {
                    case 13:
                        if (obj13LoadDeferredValue)
                        {
                            var element13 = (global::Microsoft.UI.Xaml.FrameworkElement)(global::Microsoft.UI.Xaml.Controls.UserControl)dataRoot;
                            element13.FindName("OneChannelView");
                        }
                        else
                        {
                            dataRoot.UnloadObject(obj13);
                        }
                        break;
                    case 14:
                        if (obj14LoadDeferredValue)
                        {
                            var element14 = (global::Microsoft.UI.Xaml.FrameworkElement)(global::Microsoft.UI.Xaml.Controls.UserControl)dataRoot;
                            element14.FindName("SingleGlyphItemBorder");
                        }
                        else
                        {
                            dataRoot.UnloadObject(obj14);
                        }
                        break;
                    case 15:
                        if (obj15LoadDeferredValue)
                        {
                            var element15 = (global::Microsoft.UI.Xaml.FrameworkElement)(global::Microsoft.UI.Xaml.Controls.UserControl)dataRoot;
                            element15.FindName("TwoChannelsView");
                        }
                        else
                        {
                            dataRoot.UnloadObject(obj15);
                        }
                        break;
                    case 16:
                        if (obj16LoadDeferredValue)
                        {
                            var element16 = (global::Microsoft.UI.Xaml.FrameworkElement)(global::Microsoft.UI.Xaml.Controls.UserControl)dataRoot;
                            element16.FindName("ThreeChannelsView");
                        }
                        else
                        {
                            dataRoot.UnloadObject(obj16);
                        }
                        break;
                    case 17:
                        if (obj17LoadDeferredValue)
                        {
                            var element17 = (global::Microsoft.UI.Xaml.FrameworkElement)(global::Microsoft.UI.Xaml.Controls.UserControl)dataRoot;
                            element17.FindName("FourChannelsView");
                        }
                        else
                        {
                            dataRoot.UnloadObject(obj17);
                        }
                        break;
                    case 18:
                        if (obj18LoadDeferredValue)
                        {
                            var element18 = (global::Microsoft.UI.Xaml.FrameworkElement)(global::Microsoft.UI.Xaml.Controls.UserControl)dataRoot;
                            element18.FindName("CustomIconBorder");
                        }
                        else
                        {
                            dataRoot.UnloadObject(obj18);
                        }
                        break;
                    case 25:
                        if (obj25LoadDeferredValue)
                        {
                            var element25 = (global::Microsoft.UI.Xaml.FrameworkElement)(global::Microsoft.UI.Xaml.Controls.UserControl)dataRoot;
                            element25.FindName("FourthItemApp");
                        }
                        else
                        {
                            dataRoot.UnloadObject(obj25);
                        }
                        break;
                    case 26:
                        if (obj26LoadDeferredValue)
                        {
                            var element26 = (global::Microsoft.UI.Xaml.FrameworkElement)(global::Microsoft.UI.Xaml.Controls.UserControl)dataRoot;
                            element26.FindName("FourthItemMore");
                        }
                        else
                        {
                            dataRoot.UnloadObject(obj26);
                        }
                        break;
                    case 35:
                        if (obj35LoadDeferredValue)
                        {
                            var element35 = (global::Microsoft.UI.Xaml.FrameworkElement)(global::Microsoft.UI.Xaml.Controls.UserControl)dataRoot;
                            element35.FindName("SingleGlyphItemWaveCastBadge");
                        }
                        else
                        {
                            dataRoot.UnloadObject(obj35);
                        }
                        break;
                    default:
                        throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if(newDataRoot != null)
                {
                    dataRoot = newDataRoot.As<global::Obvoto.WaveLink.Views.Resources.InputChannelIcon>();
                    return true;
                }
                return false;
            }
            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                Initialize();
            }
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                Initialize();
            }
            private bool TryGet_RequestedSize(out global::Obvoto.WaveLink.DataTypes.StackSize val)
            {
                global::Obvoto.WaveLink.Views.Resources.InputChannelIcon obj;
                if (TryGet_(out obj) && (obj as global::Microsoft.UI.Xaml.Controls.UserControl != null))
                {
                    val = obj.RequestedSize;
                    return true;
                }
                val = global::Obvoto.WaveLink.DataTypes.StackSize.S;
                return false;
            }
            private bool TryGet_(out global::Obvoto.WaveLink.Views.Resources.InputChannelIcon val)
            {
                val = dataRoot;
                return true;
            }
            private bool TryGet_InputChannels_Count(out int val)
            {
                global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> obj;
                if (TryGet_InputChannels(out obj) && obj != null)
                {
                    val = obj.Count;
                    return true;
                }
                val = default(int);
                return false;
            }
            private bool TryGet_InputChannels(out global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> val)
            {
                global::Obvoto.WaveLink.Views.Resources.InputChannelIcon obj;
                if (TryGet_(out obj) && (obj as global::Microsoft.UI.Xaml.Controls.UserControl != null))
                {
                    val = obj.InputChannels;
                    return true;
                }
                val = default(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription>);
                return false;
            }
            private bool TryGet_SelectedIcon(out global::System.Guid val)
            {
                global::Obvoto.WaveLink.Views.Resources.InputChannelIcon obj;
                if (TryGet_(out obj) && (obj as global::Microsoft.UI.Xaml.Controls.UserControl != null))
                {
                    val = obj.SelectedIcon;
                    return true;
                }
                val = default(global::System.Guid);
                return false;
            }
            private bool TryGet_Presence_AllInputsPresent(out bool val)
            {
                global::Obvoto.WaveLink.ViewModels.MixingTable.InputPresence obj;
                if (TryGet_Presence(out obj))
                {
                    val = obj.AllInputsPresent;
                    return true;
                }
                val = default(bool);
                return false;
            }
            private bool TryGet_Presence(out global::Obvoto.WaveLink.ViewModels.MixingTable.InputPresence val)
            {
                global::Obvoto.WaveLink.Views.Resources.InputChannelIcon obj;
                if (TryGet_(out obj) && (obj as global::Microsoft.UI.Xaml.Controls.UserControl != null))
                {
                    val = obj.Presence;
                    return true;
                }
                val = default(global::Obvoto.WaveLink.ViewModels.MixingTable.InputPresence);
                return false;
            }
            private bool TryGet_FirstItemGlyphIconId(out global::System.Guid val)
            {
                global::Obvoto.WaveLink.Views.Resources.InputChannelIcon obj;
                if (TryGet_(out obj) && (obj as global::Microsoft.UI.Xaml.Controls.UserControl != null))
                {
                    val = obj.FirstItemGlyphIconId;
                    return true;
                }
                val = default(global::System.Guid);
                return false;
            }
            private void Invoke_M_ToControlSize_3709448046(int phase)
            {
                global::Obvoto.WaveLink.DataTypes.StackSize obj;
                if (!TryGet_RequestedSize(out obj))
                {
                    return;
                }
                var data = dataRoot.ToControlSize(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj1.Target as global::Microsoft.UI.Xaml.Controls.UserControl != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(obj1.Target as global::Microsoft.UI.Xaml.Controls.UserControl, data);
                    }
                    if (obj1.Target as global::Microsoft.UI.Xaml.Controls.UserControl != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(obj1.Target as global::Microsoft.UI.Xaml.Controls.UserControl, data);
                    }
                }
            }
            private void Invoke_M_HasSingleBitmapItem_1133047904(int phase)
            {
                int obj;
                if (!TryGet_InputChannels_Count(out obj))
                {
                    return;
                }
                global::System.Guid obj1;
                if (!TryGet_SelectedIcon(out obj1))
                {
                    return;
                }
                var data = dataRoot.HasSingleBitmapItem(obj, obj1);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    obj13LoadDeferredValue = data;
                    if(data)
                    {
                        var element13 = (global::Microsoft.UI.Xaml.FrameworkElement)dataRoot;
                        element13.FindName("OneChannelView");
                    }
                    else
                    {
                        dataRoot.UnloadObject(obj13);
                    }
                    
                }
            }
            private void Invoke_M_GetFirstItemBackgroundBrush_2747841909(int phase)
            {
                global::System.Guid obj;
                if (!TryGet_SelectedIcon(out obj))
                {
                    return;
                }
                var data = dataRoot.GetFirstItemBackgroundBrush(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj13 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Panel_Background(obj13, data, null);
                    }
                    else
                    {
                        obj13BackgroundDeferredValue = data;
                    }
                }
            }
            private void Invoke_M_ToCornerRadius_3709448046(int phase)
            {
                global::Obvoto.WaveLink.DataTypes.StackSize obj;
                if (!TryGet_RequestedSize(out obj))
                {
                    return;
                }
                var data = dataRoot.ToCornerRadius(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj13 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_CornerRadius(obj13, data);
                    }
                    else
                    {
                        obj13CornerRadiusDeferredValue = data;
                    }
                    if(obj14 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj14, data);
                    }
                    else
                    {
                        obj14CornerRadiusDeferredValue = data;
                    }
                    if(obj18 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj18, data);
                    }
                    else
                    {
                        obj18CornerRadiusDeferredValue = data;
                    }
                }
            }
            private void Invoke_M_HasSingleGlyphItem_1133047904(int phase)
            {
                int obj;
                if (!TryGet_InputChannels_Count(out obj))
                {
                    return;
                }
                global::System.Guid obj1;
                if (!TryGet_SelectedIcon(out obj1))
                {
                    return;
                }
                var data = dataRoot.HasSingleGlyphItem(obj, obj1);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    obj14LoadDeferredValue = data;
                    if(data)
                    {
                        var element14 = (global::Microsoft.UI.Xaml.FrameworkElement)dataRoot;
                        element14.FindName("SingleGlyphItemBorder");
                    }
                    else
                    {
                        dataRoot.UnloadObject(obj14);
                    }
                    
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_3492713404(int phase)
            {
                bool obj;
                if (!TryGet_Presence_AllInputsPresent(out obj))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.ToInputIconOpacity(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj14 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(obj14, data);
                    }
                    else
                    {
                        obj14OpacityDeferredValue = data;
                    }
                    if(obj18 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(obj18, data);
                    }
                    else
                    {
                        obj18OpacityDeferredValue = data;
                    }
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3598445819(int phase)
            {
                int obj = 2;
                int obj1;
                if (!TryGet_InputChannels_Count(out obj1))
                {
                    return;
                }
                global::System.Guid obj2;
                if (!TryGet_SelectedIcon(out obj2))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.InputChannelIconLayout.HasNonCustomIconWithCount(obj1, obj, obj2);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    obj15LoadDeferredValue = data;
                    if(data)
                    {
                        var element15 = (global::Microsoft.UI.Xaml.FrameworkElement)dataRoot;
                        element15.FindName("TwoChannelsView");
                    }
                    else
                    {
                        dataRoot.UnloadObject(obj15);
                    }
                    
                }
            }
            private void Invoke_M_ToItemSpacing_3709448046(int phase)
            {
                global::Obvoto.WaveLink.DataTypes.StackSize obj;
                if (!TryGet_RequestedSize(out obj))
                {
                    return;
                }
                var data = dataRoot.ToItemSpacing(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj15 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_ColumnSpacing(obj15, data);
                    }
                    else
                    {
                        obj15ColumnSpacingDeferredValue = data;
                    }
                    if (obj15 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_RowSpacing(obj15, data);
                    }
                    else
                    {
                        obj15RowSpacingDeferredValue = data;
                    }
                    if(obj16 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_ColumnSpacing(obj16, data);
                    }
                    else
                    {
                        obj16ColumnSpacingDeferredValue = data;
                    }
                    if(obj16 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_RowSpacing(obj16, data);
                    }
                    else
                    {
                        obj16RowSpacingDeferredValue = data;
                    }
                    if(obj17 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_ColumnSpacing(obj17, data);
                    }
                    else
                    {
                        obj17ColumnSpacingDeferredValue = data;
                    }
                    if(obj17 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_RowSpacing(obj17, data);
                    }
                    else
                    {
                        obj17RowSpacingDeferredValue = data;
                    }
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3798169696(int phase)
            {
                int obj = 3;
                int obj1;
                if (!TryGet_InputChannels_Count(out obj1))
                {
                    return;
                }
                global::System.Guid obj2;
                if (!TryGet_SelectedIcon(out obj2))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.InputChannelIconLayout.HasNonCustomIconWithCount(obj1, obj, obj2);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    obj16LoadDeferredValue = data;
                    if(data)
                    {
                        var element16 = (global::Microsoft.UI.Xaml.FrameworkElement)dataRoot;
                        element16.FindName("ThreeChannelsView");
                    }
                    else
                    {
                        dataRoot.UnloadObject(obj16);
                    }
                    
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_1425224706(int phase)
            {
                int obj = 4;
                int obj1;
                if (!TryGet_InputChannels_Count(out obj1))
                {
                    return;
                }
                global::System.Guid obj2;
                if (!TryGet_SelectedIcon(out obj2))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.InputChannelIconLayout.HasNonCustomIconWithAtLeastCount(obj1, obj, obj2);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    obj17LoadDeferredValue = data;
                    if(data)
                    {
                        var element17 = (global::Microsoft.UI.Xaml.FrameworkElement)dataRoot;
                        element17.FindName("FourChannelsView");
                    }
                    else
                    {
                        dataRoot.UnloadObject(obj17);
                    }
                    
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasCustomIcon_2747841909(int phase)
            {
                global::System.Guid obj;
                if (!TryGet_SelectedIcon(out obj))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.InputChannelIconLayout.HasCustomIcon(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    obj18LoadDeferredValue = data;
                    if(data)
                    {
                        var element18 = (global::Microsoft.UI.Xaml.FrameworkElement)dataRoot;
                        element18.FindName("CustomIconBorder");
                    }
                    else
                    {
                        dataRoot.UnloadObject(obj18);
                    }
                    
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2747841909(int phase)
            {
                global::System.Guid obj;
                if (!TryGet_SelectedIcon(out obj))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.Converters.Converters.IconIdToBackgroundColor(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj19 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj19, data);
                    }
                    else
                    {
                        obj19ColorDeferredValue = data;
                    }
                }
            }
            private void Invoke_M_ToIconGlyphSize_3709448046(int phase)
            {
                global::Obvoto.WaveLink.DataTypes.StackSize obj;
                if (!TryGet_RequestedSize(out obj))
                {
                    return;
                }
                var data = dataRoot.ToIconGlyphSize(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj20 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(obj20, data);
                    }
                    else
                    {
                        obj20WidthDeferredValue = data;
                    }
                    if (obj20 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(obj20, data);
                    }
                    else
                    {
                        obj20HeightDeferredValue = data;
                    }
                    if (obj20 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_FontSize(obj20, data);
                    }
                    else
                    {
                        obj20FontSizeDeferredValue = data;
                    }
                    if(obj34 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(obj34, data);
                    }
                    else
                    {
                        obj34WidthDeferredValue = data;
                    }
                    if(obj34 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(obj34, data);
                    }
                    else
                    {
                        obj34HeightDeferredValue = data;
                    }
                    if(obj34 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_FontSize(obj34, data);
                    }
                    else
                    {
                        obj34FontSizeDeferredValue = data;
                    }
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2747841909(int phase)
            {
                global::System.Guid obj;
                if (!TryGet_SelectedIcon(out obj))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.Converters.Converters.IconIdToGlyph(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj20 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj20, data, null);
                    }
                    else
                    {
                        obj20GlyphDeferredValue = data;
                    }
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToForegroundColor_2747841909(int phase)
            {
                global::System.Guid obj;
                if (!TryGet_SelectedIcon(out obj))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.Converters.Converters.IconIdToForegroundColor(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj21 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj21, data);
                    }
                    else
                    {
                        obj21ColorDeferredValue = data;
                    }
                }
            }
            private void Invoke_M_GetItemAtIndex_3452614544(int phase)
            {
                int obj = 0;
                var data = dataRoot.GetItemAtIndex(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj22 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj22, data, null);
                    }
                    else
                    {
                        obj22ContentDeferredValue = data;
                    }
                    if (obj28 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj28, data, null);
                    }
                    else
                    {
                        obj28ContentDeferredValue = data;
                    }
                    if (obj31 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj31, data, null);
                    }
                    else
                    {
                        obj31ContentDeferredValue = data;
                    }
                    if(obj40 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj40, data, null);
                    }
                    else
                    {
                        obj40ContentDeferredValue = data;
                    }
                }
            }
            private void Invoke_M_GetItemAtIndex_3452614543(int phase)
            {
                int obj = 1;
                var data = dataRoot.GetItemAtIndex(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj23 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj23, data, null);
                    }
                    else
                    {
                        obj23ContentDeferredValue = data;
                    }
                    if (obj29 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj29, data, null);
                    }
                    else
                    {
                        obj29ContentDeferredValue = data;
                    }
                    if(obj32 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj32, data, null);
                    }
                    else
                    {
                        obj32ContentDeferredValue = data;
                    }
                }
            }
            private void Invoke_M_GetItemAtIndex_3452614542(int phase)
            {
                int obj = 2;
                var data = dataRoot.GetItemAtIndex(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj24 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj24, data, null);
                    }
                    else
                    {
                        obj24ContentDeferredValue = data;
                    }
                    if(obj30 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj30, data, null);
                    }
                    else
                    {
                        obj30ContentDeferredValue = data;
                    }
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_1425224706(int phase)
            {
                int obj = 4;
                int obj1;
                if (!TryGet_InputChannels_Count(out obj1))
                {
                    return;
                }
                global::System.Guid obj2;
                if (!TryGet_SelectedIcon(out obj2))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.InputChannelIconLayout.HasNonCustomIconWithCount(obj1, obj, obj2);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    obj25LoadDeferredValue = data;
                    if(data)
                    {
                        var element25 = (global::Microsoft.UI.Xaml.FrameworkElement)dataRoot;
                        element25.FindName("FourthItemApp");
                    }
                    else
                    {
                        dataRoot.UnloadObject(obj25);
                    }
                    
                }
            }
            private void Invoke_M_GetItemAtIndex_3452614541(int phase)
            {
                int obj = 3;
                var data = dataRoot.GetItemAtIndex(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj25 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj25, data, null);
                    }
                    else
                    {
                        obj25ContentDeferredValue = data;
                    }
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_2659333122(int phase)
            {
                int obj = 5;
                int obj1;
                if (!TryGet_InputChannels_Count(out obj1))
                {
                    return;
                }
                global::System.Guid obj2;
                if (!TryGet_SelectedIcon(out obj2))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.InputChannelIconLayout.HasNonCustomIconWithAtLeastCount(obj1, obj, obj2);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    obj26LoadDeferredValue = data;
                    if(data)
                    {
                        var element26 = (global::Microsoft.UI.Xaml.FrameworkElement)dataRoot;
                        element26.FindName("FourthItemMore");
                    }
                    else
                    {
                        dataRoot.UnloadObject(obj26);
                    }
                    
                }
            }
            private void Invoke_M_ToMoreAppsCornerRadius_3709448046(int phase)
            {
                global::Obvoto.WaveLink.DataTypes.StackSize obj;
                if (!TryGet_RequestedSize(out obj))
                {
                    return;
                }
                var data = dataRoot.ToMoreAppsCornerRadius(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj26 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj26, data);
                    }
                    else
                    {
                        obj26CornerRadiusDeferredValue = data;
                    }
                }
            }
            private void Invoke_M_ToMoreAppsTextSize_3709448046(int phase)
            {
                global::Obvoto.WaveLink.DataTypes.StackSize obj;
                if (!TryGet_RequestedSize(out obj))
                {
                    return;
                }
                var data = dataRoot.ToMoreAppsTextSize(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj27 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_FontSize(obj27, data);
                    }
                    else
                    {
                        obj27FontSizeDeferredValue = data;
                    }
                }
            }
            private void Invoke_M_AdditionalItemsText_2586893939(int phase)
            {
                int obj;
                if (!TryGet_InputChannels_Count(out obj))
                {
                    return;
                }
                var data = dataRoot.AdditionalItemsText(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj27 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj27, data, null);
                    }
                    else
                    {
                        obj27TextDeferredValue = data;
                    }
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2237275698(int phase)
            {
                global::System.Guid obj;
                if (!TryGet_FirstItemGlyphIconId(out obj))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.Converters.Converters.IconIdToBackgroundColor(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj33 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj33, data);
                    }
                    else
                    {
                        obj33ColorDeferredValue = data;
                    }
                }
            }
            private void Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2237275698(int phase)
            {
                global::System.Guid obj;
                if (!TryGet_FirstItemGlyphIconId(out obj))
                {
                    return;
                }
                var data = global::Obvoto.WaveLink.Views.Resources.Converters.Converters.IconIdToGlyph(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj34 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj34, data, null);
                    }
                    else
                    {
                        obj34GlyphDeferredValue = data;
                    }
                }
            }
            private void Invoke_M_ToBadgePlateSize_3709448046(int phase)
            {
                global::Obvoto.WaveLink.DataTypes.StackSize obj;
                if (!TryGet_RequestedSize(out obj))
                {
                    return;
                }
                var data = dataRoot.ToBadgePlateSize(obj);
                if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
                {
                    if (obj35 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(obj35, data);
                    }
                    else
                    {
                        obj35WidthDeferredValue = data;
                    }
                    if (obj35 != null)
                    {
                        global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(obj35, data);
                    }
                    else
                    {
                        obj35HeightDeferredValue = data;
                    }
                }
            }
        }
    }
}
