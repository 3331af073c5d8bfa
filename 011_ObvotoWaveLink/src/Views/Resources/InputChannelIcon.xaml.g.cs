using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Obvoto.WaveLink.Views.Resources;
using System.ComponentModel;
using System;
using System.Linq;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.WebSockets;
using System.Net.Http;
using Windows.Foundation;
using Windows.UI;

namespace Obvoto.WaveLink.Views.Resources
{
    /// <summary>
    /// InputChannelIcon.
    /// </summary>
    public sealed partial class InputChannelIcon : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class InputChannelIcon_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IInputChannelIcon_Bindings
        {
            /// <summary>
            /// Connect()
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    default:
                    break;
                    case 1:
                    {
                        global::Microsoft.UI.Xaml.Controls.UserControl element1 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.UserControl>(target);
                        obj1 = new global::System.WeakReference(element1);
                    }
                    break;
                    case 13:
                    {
                        obj13 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        if ((obj13) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Panel_Background(obj13, obj13BackgroundDeferredValue, null);
                        }
                        if ((obj13) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_CornerRadius(obj13, obj13CornerRadiusDeferredValue);
                        }
                    }
                    break;
                    case 14:
                    {
                        obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        if ((obj14) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj14, obj14CornerRadiusDeferredValue);
                        }
                        if ((obj14) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(obj14, obj14OpacityDeferredValue);
                        }
                        if(!UnloadedElementsToUpdate.Contains(35))
                        UnloadedElementsToUpdate.Enqueue(35);
                    }
                    break;
                    case 15:
                    {
                        obj15 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        if ((obj15) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_ColumnSpacing(obj15, obj15ColumnSpacingDeferredValue);
                        }
                        if ((obj15) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_RowSpacing(obj15, obj15RowSpacingDeferredValue);
                        }
                    }
                    break;
                    case 16:
                    {
                        obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        if ((obj16) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_ColumnSpacing(obj16, obj16ColumnSpacingDeferredValue);
                        }
                        if ((obj16) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_RowSpacing(obj16, obj16RowSpacingDeferredValue);
                        }
                    }
                    break;
                    case 17:
                    {
                        obj17 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                        if ((obj17) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_ColumnSpacing(obj17, obj17ColumnSpacingDeferredValue);
                        }
                        if ((obj17) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Grid_RowSpacing(obj17, obj17RowSpacingDeferredValue);
                        }
                        if(!UnloadedElementsToUpdate.Contains(25))
                        UnloadedElementsToUpdate.Enqueue(25);
                        if(!UnloadedElementsToUpdate.Contains(26))
                        UnloadedElementsToUpdate.Enqueue(26);
                    }
                    break;
                    case 18:
                    {
                        obj18 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        if ((obj18) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj18, obj18CornerRadiusDeferredValue);
                        }
                        if ((obj18) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Opacity(obj18, obj18OpacityDeferredValue);
                        }
                    }
                    break;
                    case 19:
                    {
                        obj19 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Media.SolidColorBrush>(target);
                        if ((obj19) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj19, obj19ColorDeferredValue);
                        }
                    }
                    break;
                    case 20:
                    {
                        obj20 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                        if ((obj20) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(obj20, obj20WidthDeferredValue);
                        }
                        if ((obj20) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(obj20, obj20HeightDeferredValue);
                        }
                        if ((obj20) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_FontSize(obj20, obj20FontSizeDeferredValue);
                        }
                        if ((obj20) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj20, obj20GlyphDeferredValue, null);
                        }
                    }
                    break;
                    case 21:
                    {
                        obj21 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Media.SolidColorBrush>(target);
                        if ((obj21) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj21, obj21ColorDeferredValue);
                        }
                    }
                    break;
                    case 22:
                    {
                        obj22 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj22) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj22, obj22ContentDeferredValue, null);
                        }
                    }
                    break;
                    case 23:
                    {
                        obj23 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj23) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj23, obj23ContentDeferredValue, null);
                        }
                    }
                    break;
                    case 24:
                    {
                        obj24 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj24) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj24, obj24ContentDeferredValue, null);
                        }
                    }
                    break;
                    case 25:
                    {
                        obj25 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj25) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj25, obj25ContentDeferredValue, null);
                        }
                    }
                    break;
                    case 26:
                    {
                        obj26 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        if ((obj26) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj26, obj26CornerRadiusDeferredValue);
                        }
                    }
                    break;
                    case 27:
                    {
                        obj27 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                        if ((obj27) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_FontSize(obj27, obj27FontSizeDeferredValue);
                        }
                        if ((obj27) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj27, obj27TextDeferredValue, null);
                        }
                    }
                    break;
                    case 28:
                    {
                        obj28 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj28) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj28, obj28ContentDeferredValue, null);
                        }
                    }
                    break;
                    case 29:
                    {
                        obj29 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj29) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj29, obj29ContentDeferredValue, null);
                        }
                    }
                    break;
                    case 30:
                    {
                        obj30 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj30) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj30, obj30ContentDeferredValue, null);
                        }
                    }
                    break;
                    case 31:
                    {
                        obj31 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj31) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj31, obj31ContentDeferredValue, null);
                        }
                    }
                    break;
                    case 32:
                    {
                        obj32 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj32) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj32, obj32ContentDeferredValue, null);
                        }
                    }
                    break;
                    case 33:
                    {
                        obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Media.SolidColorBrush>(target);
                        if ((obj33) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj33, obj33ColorDeferredValue);
                        }
                    }
                    break;
                    case 34:
                    {
                        obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                        if ((obj34) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(obj34, obj34WidthDeferredValue);
                        }
                        if ((obj34) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(obj34, obj34HeightDeferredValue);
                        }
                        if ((obj34) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_FontSize(obj34, obj34FontSizeDeferredValue);
                        }
                        if ((obj34) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj34, obj34GlyphDeferredValue, null);
                        }
                    }
                    break;
                    case 35:
                    {
                        obj35 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                        if ((obj35) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(obj35, obj35WidthDeferredValue);
                        }
                        if ((obj35) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(obj35, obj35HeightDeferredValue);
                        }
                        if ((obj35) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Margin(obj35, obj35MarginDeferredValue);
                        }
                        if ((obj35) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj35, obj35CornerRadiusDeferredValue);
                        }
                    }
                    break;
                    case 36:
                    {
                        obj36 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Media.SolidColorBrush>(target);
                        if ((obj36) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj36, obj36ColorDeferredValue);
                        }
                    }
                    break;
                    case 37:
                    {
                        obj37 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                        if ((obj37) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(obj37, obj37WidthDeferredValue);
                        }
                        if ((obj37) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(obj37, obj37HeightDeferredValue);
                        }
                        if ((obj37) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_FontSize(obj37, obj37FontSizeDeferredValue);
                        }
                        if ((obj37) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj37, obj37GlyphDeferredValue, null);
                        }
                    }
                    break;
                    case 38:
                    {
                        obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Media.SolidColorBrush>(target);
                        if ((obj38) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj38, obj38ColorDeferredValue);
                        }
                    }
                    break;
                    case 39:
                    {
                        obj39 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Media.SolidColorBrush>(target);
                        if ((obj39) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj39, obj39ColorDeferredValue);
                        }
                    }
                    break;
                    case 40:
                    {
                        obj40 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ContentControl>(target);
                        if ((obj40) != null)
                        {
                            global::Obvoto.WaveLink.Views.Resources.InputChannelIcon.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj40, obj40ContentDeferredValue, null);
                        }
                    }
                    break;
                }
            }
            /// <summary>
            /// GetBindingConnector(int connectionId, object target)
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]            
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null; 
            }

            public void Initialize()
            {
                if (!this.initialized)
                {
                    this.Update();
                }
            }

            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                switch (connectionId)
                {
                    case 13:
                    {
                        if ((obj13) != null)
                        {
                            obj13BackgroundDeferredValue = obj13.Background;
                            obj13CornerRadiusDeferredValue = obj13.CornerRadius;
                            obj13 = null;
                        }
                        DisconnectUnloadedObject(40);
                    }
                    break;
                    case 14:
                    {
                        if ((obj14) != null)
                        {
                            obj14CornerRadiusDeferredValue = obj14.CornerRadius;
                            obj14OpacityDeferredValue = obj14.Opacity;
                            obj14 = null;
                        }
                        DisconnectUnloadedObject(33);
                        DisconnectUnloadedObject(34);
                        DisconnectUnloadedObject(35);
                    }
                    break;
                    case 15:
                    {
                        if ((obj15) != null)
                        {
                            obj15ColumnSpacingDeferredValue = obj15.ColumnSpacing;
                            obj15RowSpacingDeferredValue = obj15.RowSpacing;
                            obj15 = null;
                        }
                        DisconnectUnloadedObject(31);
                        DisconnectUnloadedObject(32);
                    }
                    break;
                    case 16:
                    {
                        if ((obj16) != null)
                        {
                            obj16ColumnSpacingDeferredValue = obj16.ColumnSpacing;
                            obj16RowSpacingDeferredValue = obj16.RowSpacing;
                            obj16 = null;
                        }
                        DisconnectUnloadedObject(28);
                        DisconnectUnloadedObject(29);
                        DisconnectUnloadedObject(30);
                    }
                    break;
                    case 17:
                    {
                        if ((obj17) != null)
                        {
                            obj17ColumnSpacingDeferredValue = obj17.ColumnSpacing;
                            obj17RowSpacingDeferredValue = obj17.RowSpacing;
                            obj17 = null;
                        }
                        DisconnectUnloadedObject(22);
                        DisconnectUnloadedObject(23);
                        DisconnectUnloadedObject(24);
                        DisconnectUnloadedObject(25);
                        DisconnectUnloadedObject(26);
                    }
                    break;
                    case 18:
                    {
                        if ((obj18) != null)
                        {
                            obj18CornerRadiusDeferredValue = obj18.CornerRadius;
                            obj18OpacityDeferredValue = obj18.Opacity;
                            obj18 = null;
                        }
                        DisconnectUnloadedObject(19);
                        DisconnectUnloadedObject(20);
                    }
                    break;
                    case 19:
                    {
                        if ((obj19) != null)
                        {
                            obj19ColorDeferredValue = obj19.Color;
                            obj19 = null;
                        }
                    }
                    break;
                    case 20:
                    {
                        if ((obj20) != null)
                        {
                            obj20WidthDeferredValue = obj20.Width;
                            obj20HeightDeferredValue = obj20.Height;
                            obj20FontSizeDeferredValue = obj20.FontSize;
                            obj20GlyphDeferredValue = obj20.Glyph;
                            obj20 = null;
                        }
                        DisconnectUnloadedObject(21);
                    }
                    break;
                    case 21:
                    {
                        if ((obj21) != null)
                        {
                            obj21ColorDeferredValue = obj21.Color;
                            obj21 = null;
                        }
                    }
                    break;
                    case 22:
                    {
                        if ((obj22) != null)
                        {
                            obj22ContentDeferredValue = obj22.Content;
                            obj22 = null;
                        }
                    }
                    break;
                    case 23:
                    {
                        if ((obj23) != null)
                        {
                            obj23ContentDeferredValue = obj23.Content;
                            obj23 = null;
                        }
                    }
                    break;
                    case 24:
                    {
                        if ((obj24) != null)
                        {
                            obj24ContentDeferredValue = obj24.Content;
                            obj24 = null;
                        }
                    }
                    break;
                    case 25:
                    {
                        if ((obj25) != null)
                        {
                            obj25ContentDeferredValue = obj25.Content;
                            obj25 = null;
                        }
                    }
                    break;
                    case 26:
                    {
                        if ((obj26) != null)
                        {
                            obj26CornerRadiusDeferredValue = obj26.CornerRadius;
                            obj26 = null;
                        }
                        DisconnectUnloadedObject(27);
                    }
                    break;
                    case 27:
                    {
                        if ((obj27) != null)
                        {
                            obj27FontSizeDeferredValue = obj27.FontSize;
                            obj27TextDeferredValue = obj27.Text;
                            obj27 = null;
                        }
                    }
                    break;
                    case 28:
                    {
                        if ((obj28) != null)
                        {
                            obj28ContentDeferredValue = obj28.Content;
                            obj28 = null;
                        }
                    }
                    break;
                    case 29:
                    {
                        if ((obj29) != null)
                        {
                            obj29ContentDeferredValue = obj29.Content;
                            obj29 = null;
                        }
                    }
                    break;
                    case 30:
                    {
                        if ((obj30) != null)
                        {
                            obj30ContentDeferredValue = obj30.Content;
                            obj30 = null;
                        }
                    }
                    break;
                    case 31:
                    {
                        if ((obj31) != null)
                        {
                            obj31ContentDeferredValue = obj31.Content;
                            obj31 = null;
                        }
                    }
                    break;
                    case 32:
                    {
                        if ((obj32) != null)
                        {
                            obj32ContentDeferredValue = obj32.Content;
                            obj32 = null;
                        }
                    }
                    break;
                    case 33:
                    {
                        if ((obj33) != null)
                        {
                            obj33ColorDeferredValue = obj33.Color;
                            obj33 = null;
                        }
                    }
                    break;
                    case 34:
                    {
                        if ((obj34) != null)
                        {
                            obj34WidthDeferredValue = obj34.Width;
                            obj34HeightDeferredValue = obj34.Height;
                            obj34FontSizeDeferredValue = obj34.FontSize;
                            obj34GlyphDeferredValue = obj34.Glyph;
                            obj34 = null;
                        }
                        DisconnectUnloadedObject(39);
                    }
                    break;
                    case 35:
                    {
                        if ((obj35) != null)
                        {
                            obj35WidthDeferredValue = obj35.Width;
                            obj35HeightDeferredValue = obj35.Height;
                            obj35MarginDeferredValue = obj35.Margin;
                            obj35CornerRadiusDeferredValue = obj35.CornerRadius;
                            obj35 = null;
                        }
                        DisconnectUnloadedObject(36);
                        DisconnectUnloadedObject(37);
                    }
                    break;
                    case 36:
                    {
                        if ((obj36) != null)
                        {
                            obj36ColorDeferredValue = obj36.Color;
                            obj36 = null;
                        }
                    }
                    break;
                    case 37:
                    {
                        if ((obj37) != null)
                        {
                            obj37WidthDeferredValue = obj37.Width;
                            obj37HeightDeferredValue = obj37.Height;
                            obj37FontSizeDeferredValue = obj37.FontSize;
                            obj37GlyphDeferredValue = obj37.Glyph;
                            obj37 = null;
                        }
                        DisconnectUnloadedObject(38);
                    }
                    break;
                    case 38:
                    {
                        if ((obj38) != null)
                        {
                            obj38ColorDeferredValue = obj38.Color;
                            obj38 = null;
                        }
                    }
                    break;
                    case 39:
                    {
                        if ((obj39) != null)
                        {
                            obj39ColorDeferredValue = obj39.Color;
                            obj39 = null;
                        }
                    }
                    break;
                    case 40:
                    {
                        if ((obj40) != null)
                        {
                            obj40ContentDeferredValue = obj40.Content;
                            obj40 = null;
                        }
                    }
                    break;
                    default:
                        throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
        }
    }
}
