namespace Obvoto.WaveLink.Views.Navigation
{
    internal sealed partial class NavigationPageSoundboard
    {
        private partial class NavigationPageSoundboard_obj115_Bindings : Microsoft.UI.Xaml.IDataTemplateExtension,
            Microsoft.UI.Xaml.Markup.IDataTemplateComponent, Microsoft.UI.Xaml.Markup.IComponentConnector,
            INavigationPageSoundboard_Bindings
        {
            private delegate void InvokeFunctionDelegate(int phase);
            
            private void Update_IsHovered(bool obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsShown_1589464817(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsOpacity_1589464817(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234(phase);
            }
            private void Update_IsActionFocused(bool obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsShown_1589464817(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsOpacity_1589464817(phase);
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsShown_1589464817(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsShown_1589464817"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsShown_1589464817;
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsOpacity_1589464817(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsOpacity_1589464817"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsOpacity_1589464817;
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_1311540845(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_1311540845"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_1311540845;
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditPadName_3923321062(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditPadName_3923321062"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditPadName_3923321062;
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditPadName_3923321062"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditPadName_3923321062;
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeletePadName_3923321062(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeletePadName_3923321062"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeletePadName_3923321062;
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeletePadName_3923321062"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeletePadName_3923321062;
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Trash_Outlined_M(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj128, obj, null);
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Edit_Outlined_M(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj129, obj, null);
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234;
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234;
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Drag_Outlined_M(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj133, obj, null);
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_LinkBroken_Outlined_M(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj135, obj, null);
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Play_Filled_L(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj136, obj, null);
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_513801416(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_513801416"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_513801416;
                }
            }
            private void Update_PlaybackProgress(double obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ProgressRing_Value(obj137, obj);
                }
            }
            private void Update_IsPlaying_Cast_IsPlaying_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj137, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj138, obj);
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Stop_Filled_M(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj138, obj, null);
                }
            }
            private void Update_Emoji(string obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj139, obj, null);
                }
            }
            private void Update_HasImage(bool obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_HasImage_Cast_HasImage_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_313074793(phase);
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_313074793(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_313074793"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_313074793;
                }
            }
            private void Update_ImagePath(string obj, int phase)
            {
                if(obj != null)
                {
                    Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkImage_3202096119(phase);
                }
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkImage_3202096119(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkImage_3202096119"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkImage_3202096119;
                }
            }
            private void Update_HasImage_Cast_HasImage_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj140, obj);
                }
            }
        
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class NavigationPageSoundboard_obj115_BindingsTracking
            {
                private global::System.WeakReference<NavigationPageSoundboard_obj115_Bindings> weakRefToBindingObj;
        	    
                public NavigationPageSoundboard_obj115_BindingsTracking(NavigationPageSoundboard_obj115_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<NavigationPageSoundboard_obj115_Bindings>(obj);
                }
                
                public NavigationPageSoundboard_obj115_Bindings TryGetBindingObject()
                {
                    NavigationPageSoundboard_obj115_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null) 
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }
        
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }
                
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NavigationPageSoundboard_obj115_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel obj = sender as Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindingObj.Update_IsDragSource(obj.IsDragSource, DATA_CHANGED);
                                bindingObj.Update_IsDropSlot(obj.IsDropSlot, DATA_CHANGED);
                                bindingObj.Update_Label(obj.Label, DATA_CHANGED);
                                bindingObj.Update_IsFileMissing(obj.IsFileMissing, DATA_CHANGED);
                                bindingObj.Update_HotkeyDisplayString(obj.HotkeyDisplayString, DATA_CHANGED);
                                bindingObj.Update_IsSelected(obj.IsSelected, DATA_CHANGED);
                                bindingObj.Update_IsPlaying(obj.IsPlaying, DATA_CHANGED);
                                bindingObj.Update_IsShufflePick(obj.IsShufflePick, DATA_CHANGED);
                                bindingObj.Update_IsHovered(obj.IsHovered, DATA_CHANGED);
                                bindingObj.Update_IsActionFocused(obj.IsActionFocused, DATA_CHANGED);
                                bindingObj.Update_PlaybackProgress(obj.PlaybackProgress, DATA_CHANGED);
                                bindingObj.Update_Emoji(obj.Emoji, DATA_CHANGED);
                                bindingObj.Update_HasImage(obj.HasImage, DATA_CHANGED);
                                bindingObj.Update_ImagePath(obj.ImagePath, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsDragSource":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_IsDragSource(obj.IsDragSource, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "IsDropSlot":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_IsDropSlot(obj.IsDropSlot, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "Label":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_Label(obj.Label, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "IsFileMissing":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_IsFileMissing(obj.IsFileMissing, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "HotkeyDisplayString":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_HotkeyDisplayString(obj.HotkeyDisplayString, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "IsSelected":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_IsSelected(obj.IsSelected, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "IsPlaying":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_IsPlaying(obj.IsPlaying, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "IsShufflePick":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_IsShufflePick(obj.IsShufflePick, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "IsHovered":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_IsHovered(obj.IsHovered, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "IsActionFocused":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_IsActionFocused(obj.IsActionFocused, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "PlaybackProgress":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_PlaybackProgress(obj.PlaybackProgress, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "Emoji":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_Emoji(obj.Emoji, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "HasImage":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_HasImage(obj.HasImage, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                case "ImagePath":
                                {
                                    if (obj != null)
                                    {
                                        bindingObj.Update_ImagePath(obj.ImagePath, DATA_CHANGED);
                                    }
                                    
                                }
                                break;
                                
                                default:
                                break;
                            }
                        }
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }
        
                public void UpdateChildListeners_(global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel obj)
                {
                    NavigationPageSoundboard_obj115_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindingObj.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// NavigationPageSoundboard_obj109_Bindings.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_WaveLinkVtableClasses.Obvoto_WaveLink_Views_Navigation_NavigationItemTemplateSelector_NavigationItemTemplateSelector_obj6_BindingsWinRTTypeDetails))]
        private partial class NavigationPageSoundboard_obj109_Bindings :
            Microsoft.UI.Xaml.IDataTemplateExtension,
            Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            Microsoft.UI.Xaml.Markup.IComponentConnector,
            INavigationPageSoundboard_Bindings
        {
            private global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel dataRoot;
            
            private bool initialized = false;
            
            private const int NOT_PHASED = (1 << 31);
            
            private const int DATA_CHANGED = (1 << 30);
            
            private bool removedDataContextHandler = false;
            
            private System.WeakReference obj109;
            private Microsoft.UI.Xaml.Controls.Border obj110;
            private Microsoft.UI.Xaml.Controls.Grid obj111;
            private Microsoft.UI.Xaml.Controls.ItemsRepeater obj112;
            private Microsoft.UI.Xaml.Controls.TextBlock obj113;
            private Microsoft.UI.Xaml.Controls.Border obj141;
            private Microsoft.UI.Xaml.Controls.Button obj142;
            private Microsoft.UI.Xaml.Controls.Button obj143;
            private Microsoft.UI.Xaml.Controls.TextBox obj144;
            private bool obj144LoadDeferredValue = false;
            private object obj144TagDeferredValue = default(object);
            private string obj144TextDeferredValue = default(string);
            private Microsoft.UI.Xaml.Controls.Grid obj145;
            private Microsoft.UI.Xaml.Controls.Border obj146;
            private Microsoft.UI.Xaml.Controls.Button obj147;
            private Microsoft.UI.Xaml.Controls.FontIcon obj148;
            private Microsoft.UI.Xaml.Controls.MenuFlyoutItem obj149;
            private Microsoft.UI.Xaml.Controls.MenuFlyoutItem obj150;
            private Microsoft.UI.Xaml.Controls.MenuFlyoutItem obj151;
            private Microsoft.UI.Xaml.Controls.MenuFlyoutItem obj152;
            private Microsoft.UI.Xaml.Controls.MenuFlyoutItem obj153;
            private Microsoft.UI.Xaml.Controls.FontIcon obj154;
            private Microsoft.UI.Xaml.Controls.Button obj155;
            private Microsoft.UI.Xaml.Controls.FontIcon obj156;
            private Microsoft.UI.Xaml.Controls.TextBlock obj157;
            private Microsoft.UI.Xaml.Controls.TextBlock obj158;
            private Microsoft.UI.Xaml.Controls.FontIcon obj159;
            private Microsoft.UI.Xaml.Controls.FontIcon obj160;
            private Microsoft.UI.Xaml.Controls.TextBlock obj161;
            private NavigationPageSoundboard_obj109_Bindings.NavigationPageSoundboard_obj109_BindingsTracking bindingsTracking;
            private System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new System.Collections.Generic.Queue<int>();
            private System.Collections.Generic.Dictionary<string, NavigationPageSoundboard_obj109_Bindings.InvokeFunctionDelegate> PendingFunctionBindings =
            new System.Collections.Generic.Dictionary<string, NavigationPageSoundboard_obj109_Bindings.InvokeFunctionDelegate>();
            public NavigationPageSoundboard_obj109_Bindings()
            {
                bindingsTracking = new NavigationPageSoundboard_obj109_Bindings.NavigationPageSoundboard_obj109_BindingsTracking(this);
            }
    
            /// Connect()
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 109:
                    {
                        obj109 = new System.WeakReference((global::Microsoft.UI.Xaml.Controls.StackPanel)target);
                    }
                    break;
                    case 110:
                    {
                        obj110 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    }
                    break;
                    case 111:
                    {
                        obj111 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    }
                    break;
                    case 112:
                    {
                        obj112 = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)target;
                    }
                    break;
                    case 113:
                    {
                        obj113 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    }
                    break;
                    case 141:
                    {
                        obj141 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    }
                    break;
                    case 142:
                    {
                        obj142 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    }
                    break;
                    case 143:
                    {
                        obj143 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    }
                    break;
                    case 144:
                    {
                        obj144 = (global::Microsoft.UI.Xaml.Controls.TextBox)target;
                        if(obj144 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj144, obj144TagDeferredValue, null);
                        }
                        if(obj144 != null)
                        {
                            XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(obj144, obj144TextDeferredValue, null);
                        }
                        bindingsTracking.RegisterTwoWayListener_144(obj144);
                    }
                    break;
                    case 145:
                    {
                        obj145 = (global::Microsoft.UI.Xaml.Controls.Grid)target;
                    }
                    break;
                    case 146:
                    {
                        obj146 = (global::Microsoft.UI.Xaml.Controls.Border)target;
                    }
                    break;
                    case 147:
                    {
                        obj147 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    }
                    break;
                    case 148:
                    {
                        obj148 = (global::Microsoft.UI.Xaml.Controls.FontIcon)target;
                    }
                    break;
                    case 149:
                    {
                        obj149 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                    }
                    break;
                    case 150:
                    {
                        obj150 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                    }
                    break;
                    case 151:
                    {
                        obj151 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                    }
                    break;
                    case 152:
                    {
                        obj152 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                    }
                    break;
                    case 153:
                    {
                        obj153 = (global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)target;
                    }
                    break;
                    case 154:
                    {
                        obj154 = (global::Microsoft.UI.Xaml.Controls.FontIcon)target;
                    }
                    break;
                    case 155:
                    {
                        obj155 = (global::Microsoft.UI.Xaml.Controls.Button)target;
                    }
                    break;
                    case 156:
                    {
                        obj156 = (global::Microsoft.UI.Xaml.Controls.FontIcon)target;
                    }
                    break;
                    case 157:
                    {
                        obj157 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    }
                    break;
                    case 158:
                    {
                        obj158 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    }
                    break;
                    case 159:
                    {
                        obj159 = (global::Microsoft.UI.Xaml.Controls.FontIcon)target;
                    }
                    break;
                    case 160:
                    {
                        obj160 = (global::Microsoft.UI.Xaml.Controls.FontIcon)target;
                    }
                    break;
                    case 161:
                    {
                        obj161 = (global::Microsoft.UI.Xaml.Controls.TextBlock)target;
                    }
                    break;
                    default:
                    break;
                }
            }
            
            /// GetBindingConnector(int connectionId, object target)
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            
            /// DataContextChangedHandler(Microsoft.UI.Xaml.FrameworkElement sender, Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            public void DataContextChangedHandler(Microsoft.UI.Xaml.FrameworkElement sender, Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            /// ProcessBindings(Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            public int ProcessBindings(Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            
            /// ResetTemplate()
            public void ResetTemplate()
            {
                Recycle();
            }
            
            /// ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (! removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        Microsoft.UI.Xaml.Controls.StackPanel element109 = obj109.Target as Microsoft.UI.Xaml.Controls.StackPanel;
                        if (element109 != null)
                        {
                            element109.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_((global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel)item, 1 << phase);
            }
            
            /// Recycle()
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            
            /// Initialize()
            public void Initialize()
            {
                if (! initialized)
                {
                    Update();
                }
            }
    
            /// Update()
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            /// StopTracking()
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            
            /// DisconnectUnloadedObject(int connectionId)
            public void DisconnectUnloadedObject(int connectionId)
            {
                switch (connectionId)
                {
                    case 144:
                    if(obj144 != null)
                    {
                        obj144TagDeferredValue = obj144.Tag;
                        obj144TextDeferredValue = obj144.Text;
                        obj144 = null;
                    }
                    break;
                    default:
                      throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
            
            /// UpdateUnloadedElement(int connectionId)
            private void UpdateUnloadedElement(int connectionId)
            {
                switch (connectionId)
                {
                    case 144:
                    if(obj144LoadDeferredValue)
                    {
                        Microsoft.UI.Xaml.Controls.StackPanel element109 = obj109.Target as Microsoft.UI.Xaml.Controls.StackPanel;
                        element109.FindName("RenameBox");
                        return;
                    }
                    if(obj144 != null)
                    {
                        Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj144);
                    }
                    DisconnectUnloadedObject(144);
                    break;
                    default:
                      throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
            
            /// SetDataRoot(object newDataRoot)
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel) newDataRoot;
                    return true;
                }
                return false;
            }
            
            private bool TryGet_IsDragSource(out bool val)
            {
                if (this.TryGet_(out Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel dataSource) && dataSource != null)
                {
                    val = dataSource.IsDragSource;
                    return true;
                }
                val = default(bool);
                return false;
            }

        }
    }
}
