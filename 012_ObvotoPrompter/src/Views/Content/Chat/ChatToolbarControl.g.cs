#pragma warning disable 1591

using WinRT;

namespace Obvoto.Prompter.Views.Content.Chat
{
    /// <summary>
    /// ChatToolbarControl
    /// </summary>
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_Studio_PrompterVtableClasses.Obvoto_Prompter_Views_Content_Script_ScriptSettingsControlWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
    public sealed class ChatToolbarControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        private global::Microsoft.UI.Xaml.Controls.Grid ChatModeToolbar; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        private bool _contentLoaded;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        private IChatToolbarControl_Bindings Bindings;

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ChatSettingsViewModelProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ChatSettingsViewModel",
                typeof(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel),
                typeof(ChatToolbarControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel ChatSettingsViewModel
        {
            get { return (global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel)GetValue(ChatSettingsViewModelProperty); }
            set { SetValue(ChatSettingsViewModelProperty, value); }
        }

        public ChatToolbarControl()
        {
            InitializeComponent();
        }

        private global::Microsoft.UI.Xaml.Visibility IsLive(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Prompter.ViewModels.Content.Chat.ChatConnectionViewModel> connections)
        {
            return global::System.Linq.Enumerable.Any(connections, c => c.IsLive)
                ? global::Microsoft.UI.Xaml.Visibility.Visible
                : global::Microsoft.UI.Xaml.Visibility.Collapsed;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            var __resourceLocator = new global::System.Uri("ms-appx:///Obvoto.Studio.Prompter/Views/Content/Chat/ChatToolbarControl.xaml");
            global::Microsoft.UI.Xaml.Application.LoadComponent(this, __resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Nested);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 2:
                this.ChatModeToolbar = target.As<global::Microsoft.UI.Xaml.Controls.Grid>();
                break;
            default:
                break;
            }
            this._contentLoaded = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            if (connectionId == 1)                             
            {
                global::Microsoft.UI.Xaml.Controls.UserControl element1 = (global::Microsoft.UI.Xaml.Controls.UserControl)target;
                global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl.ChatToolbarControl_obj1_Bindings bindings = new global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl.ChatToolbarControl_obj1_Bindings();
                returnValue = bindings;
                bindings.SetDataRoot(this);
                bindings.SetConverterLookupRoot(this);
                this.Bindings = bindings;
                element1.Loading += bindings.Loading;
            }
            return returnValue;
        }
        /// <summary>
        /// Provides access to the data binding engine for
        /// instances of "ChatToolbarControl" in this file.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_Studio_PrompterVtableClasses.Obvoto_Prompter_Views_Content_Script_ScriptAppearanceControl_ScriptAppearanceControl_obj1_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
        private class ChatToolbarControl_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IChatToolbarControl_Bindings
        {
            // Fields for each binding that has a Mode that is not OneTime.
            private global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl dataRoot; 
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl obj3; 
            private global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl obj4; 
            private global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl obj5; 
            private global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl obj6;
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources = null;
            private global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement> converterLookupRoot = null;
            private ChatToolbarControl_obj1_BindingsTracking bindingsTracking;

            public ChatToolbarControl_obj1_Bindings()
            {
                bindingsTracking = new ChatToolbarControl_obj1_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {

                switch(connectionId)
                {
                    case 3:
                        {
                            this.obj3 = target.As<global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl>();
                        }
                        break;
                    case 4:
                        {
                            this.obj4 = target.As<global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl>();
                        }
                        break;
                    case 5:
                        {
                            this.obj5 = target.As<global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl>();
                        }
                        break;
                    case 6:
                        {
                            this.obj6 = target.As<global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl>();
                        }
                        break;
                    default:
                        break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            // IChatToolbarControl_Bindings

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
                initialized = true;
            }

            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = newDataRoot.As<global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl>();
                    return true;
                }
                return false;
            }

            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                this.Initialize();
            }

            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                this.Initialize();
            }
            
            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.FrameworkElement rootElement)
            {
                this.converterLookupRoot = new global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement>(rootElement);
            }

            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (this.localResources == null)
                {
                    global::Microsoft.UI.Xaml.FrameworkElement rootElement;
                    this.converterLookupRoot.TryGetTarget(out rootElement);
                    this.localResources = rootElement.Resources;
                    this.converterLookupRoot = null;
                }
                return this.localResources.ContainsKey(key) ? this.localResources[key] as global::Microsoft.UI.Xaml.Data.IValueConverter : global::Microsoft.UI.Xaml.Application.Current.Resources[key] as global::Microsoft.UI.Xaml.Data.IValueConverter;
            }

            private void Update_(global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_ChatSettingsViewModel(obj.ChatSettingsViewModel, phase);
                    }
                }
            }
            private void Update_ChatSettingsViewModel(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ChatSettingsViewModel(obj);
                if (obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_ChatSettingsViewModel_TotalViewerCount((global::System.Int32) obj.TotalViewerCount, phase);
                        this.Update_ChatSettingsViewModel_TwitchStatus(obj.TwitchStatus, phase);
                        this.Update_ChatSettingsViewModel_YouTubeStatus(obj.YouTubeStatus, phase);
                        this.Update_ChatSettingsViewModel_KickStatus(obj.KickStatus, phase);
                    }
                }
            }
            private void Update_ChatSettingsViewModel_TotalViewerCount(global::System.Int32 obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_Prompter_Views_Content_Chat_Status_LiveStatusControl_ViewCount(this.obj3, obj);
                }
            }
            private void Update_ChatSettingsViewModel_TwitchStatus(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ChatSettingsViewModel_TwitchStatus(obj);
                if (obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_ChatSettingsViewModel_TwitchStatus_ViewerCount((global::System.Int32) obj.ViewerCount, phase);
                        this.Update_ChatSettingsViewModel_TwitchStatus_IsStreaming((global::System.Boolean) obj.IsStreaming, phase);
                    }
                }
            }
            private void Update_ChatSettingsViewModel_TwitchStatus_ViewerCount(global::System.Int32 obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_Prompter_Views_Content_Chat_Status_LiveStatusControl_ViewCount(this.obj4, obj);
                }
            }
            private void Update_ChatSettingsViewModel_TwitchStatus_IsStreaming(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj4, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ChatSettingsViewModel_YouTubeStatus(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ChatSettingsViewModel_YouTubeStatus(obj);
                if (obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_ChatSettingsViewModel_YouTubeStatus_ViewerCount((global::System.Int32) obj.ViewerCount, phase);
                        this.Update_ChatSettingsViewModel_YouTubeStatus_IsStreaming((global::System.Boolean) obj.IsStreaming, phase);
                    }
                }
            }
            private void Update_ChatSettingsViewModel_YouTubeStatus_ViewerCount(global::System.Int32 obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_Prompter_Views_Content_Chat_Status_LiveStatusControl_ViewCount(this.obj5, obj);
                }
            }
            private void Update_ChatSettingsViewModel_YouTubeStatus_IsStreaming(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj5, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ChatSettingsViewModel_KickStatus(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ChatSettingsViewModel_KickStatus(obj);
                if (obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_ChatSettingsViewModel_KickStatus_ViewerCount((global::System.Int32) obj.ViewerCount, phase);
                        this.Update_ChatSettingsViewModel_KickStatus_IsStreaming((global::System.Boolean) obj.IsStreaming, phase);
                    }
                }
            }
            private void Update_ChatSettingsViewModel_KickStatus_ViewerCount(global::System.Int32 obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_Prompter_Views_Content_Chat_Status_LiveStatusControl_ViewCount(this.obj6, obj);
                }
            }
            private void Update_ChatSettingsViewModel_KickStatus_IsStreaming(global::System.Boolean obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj6, (global::Microsoft.UI.Xaml.Visibility) this.LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
                }
            }

            /// <summary>
            /// Tracking support.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class ChatToolbarControl_obj1_BindingsTracking
            {
                private global::System.WeakReference<ChatToolbarControl_obj1_Bindings> weakRefToBindingObj; 
                private long tokenDPC_ChatSettingsViewModel;
                private global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel cache_ChatSettingsViewModel = null;
                private global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel cache_ChatSettingsViewModel_TwitchStatus = null;
                private global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel cache_ChatSettingsViewModel_YouTubeStatus = null;
                private global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel cache_ChatSettingsViewModel_KickStatus = null;
                
                public ChatToolbarControl_obj1_BindingsTracking(ChatToolbarControl_obj1_Bindings obj) 
                {
                    weakRefToBindingObj = new global::System.WeakReference<ChatToolbarControl_obj1_Bindings>(obj);
                }

                public ChatToolbarControl_obj1_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl.ChatToolbarControl_obj1_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null) 
                        {
                            weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_ChatSettingsViewModel(null);
                    this.UpdateChildListeners_ChatSettingsViewModel_TwitchStatus(null);
                    this.UpdateChildListeners_ChatSettingsViewModel_YouTubeStatus(null);
                    this.UpdateChildListeners_ChatSettingsViewModel_KickStatus(null);
                }

                public void DependencyPropertyChanged_ChatSettingsViewModel(global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop)
                {
                    ChatToolbarControl_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        var data = sender as global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl;
                        // If sender is null, it means that an element has been disconnected which will result in also unsetting any dependency properties.
                        if (data != null)
                        {
                            bindings.Update_ChatSettingsViewModel(data.ChatSettingsViewModel, DATA_CHANGED);
                        }
                    }
                }

                public void UpdateChildListeners_(global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl obj)
                {
                    ChatToolbarControl_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot.UnregisterPropertyChangedCallback(global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl.ChatSettingsViewModelProperty, this.tokenDPC_ChatSettingsViewModel);
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            this.tokenDPC_ChatSettingsViewModel = obj.RegisterPropertyChangedCallback(global::Obvoto.Prompter.Views.Content.Chat.ChatToolbarControl.ChatSettingsViewModelProperty, DependencyPropertyChanged_ChatSettingsViewModel);
                        }
                    }
                }
            
                public void PropertyChanged_ChatSettingsViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    ChatToolbarControl_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel;
                        // If sender is null, it means that an element has been disconnected but the PropertyChanged callback wasn't removed in time.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_ChatSettingsViewModel_TotalViewerCount(data.TotalViewerCount, DATA_CHANGED);
                                bindings.Update_ChatSettingsViewModel_TwitchStatus(data.TwitchStatus, DATA_CHANGED);
                                bindings.Update_ChatSettingsViewModel_YouTubeStatus(data.YouTubeStatus, DATA_CHANGED);
                                bindings.Update_ChatSettingsViewModel_KickStatus(data.KickStatus, DATA_CHANGED);
                            }
                        } else
                        {
                            switch (propName)
                            {
                                case "TotalViewerCount":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_TotalViewerCount(data.TotalViewerCount, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "TwitchStatus":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_TwitchStatus(data.TwitchStatus, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "YouTubeStatus":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_YouTubeStatus(data.YouTubeStatus, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "KickStatus":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_KickStatus(data.KickStatus, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            default:
                                    break;
                            }
                        }
                    }
                }

                public void UpdateChildListeners_ChatSettingsViewModel(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel obj)
                {
                    if (obj != cache_ChatSettingsViewModel)
                    {
                        if (cache_ChatSettingsViewModel != null)
                        {
                            cache_ChatSettingsViewModel.PropertyChanged -= PropertyChanged_ChatSettingsViewModel;
                            cache_ChatSettingsViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ChatSettingsViewModel = obj;
                            obj.PropertyChanged += PropertyChanged_ChatSettingsViewModel;
                        }
                    }
                }

                public void PropertyChanged_ChatSettingsViewModel_TwitchStatus(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    ChatToolbarControl_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel;
                        // If sender is null, it means that an element has been disconnected but the PropertyChanged callback wasn't removed in time.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_ChatSettingsViewModel_TwitchStatus_ViewerCount(data.ViewerCount, DATA_CHANGED);
                                bindings.Update_ChatSettingsViewModel_TwitchStatus_IsStreaming(data.IsStreaming, DATA_CHANGED);
                            }
                        } else
                        {
                            switch (propName)
                            {
                                case "ViewerCount":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_TwitchStatus_ViewerCount(data.ViewerCount, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsStreaming":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_TwitchStatus_IsStreaming(data.IsStreaming, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            default:
                                    break;
                            }
                        }
                    }
                }

                public void UpdateChildListeners_ChatSettingsViewModel_TwitchStatus(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel obj)
                {
                    if (obj != cache_ChatSettingsViewModel_TwitchStatus)
                    {
                        if (cache_ChatSettingsViewModel_TwitchStatus != null)
                        {
                            cache_ChatSettingsViewModel_TwitchStatus.PropertyChanged -= PropertyChanged_ChatSettingsViewModel_TwitchStatus;
                            cache_ChatSettingsViewModel_TwitchStatus = null;
                        }
                        if (obj != null)
                        {
                            cache_ChatSettingsViewModel_TwitchStatus = obj;
                            obj.PropertyChanged += PropertyChanged_ChatSettingsViewModel_TwitchStatus;
                        }
                    }
                }
                public void PropertyChanged_ChatSettingsViewModel_YouTubeStatus(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    ChatToolbarControl_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel;
                        // If sender is null, it means that an element has been disconnected but the PropertyChanged callback wasn't removed in time.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_ChatSettingsViewModel_YouTubeStatus_ViewerCount(data.ViewerCount, DATA_CHANGED);
                                bindings.Update_ChatSettingsViewModel_YouTubeStatus_IsStreaming(data.IsStreaming, DATA_CHANGED);
                            }
                        } else
                        {
                            switch (propName)
                            {
                                case "ViewerCount":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_YouTubeStatus_ViewerCount(data.ViewerCount, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsStreaming":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_YouTubeStatus_IsStreaming(data.IsStreaming, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            default:
                                    break;
                            }
                        }
                    }
                }

                public void UpdateChildListeners_ChatSettingsViewModel_YouTubeStatus(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel obj)
                {
                    if (obj != cache_ChatSettingsViewModel_YouTubeStatus)
                    {
                        if (cache_ChatSettingsViewModel_YouTubeStatus != null)
                        {
                            cache_ChatSettingsViewModel_YouTubeStatus.PropertyChanged -= PropertyChanged_ChatSettingsViewModel_YouTubeStatus;
                            cache_ChatSettingsViewModel_YouTubeStatus = null;
                        }
                        if (obj != null)
                        {
                            cache_ChatSettingsViewModel_YouTubeStatus = obj;
                            obj.PropertyChanged += PropertyChanged_ChatSettingsViewModel_YouTubeStatus;
                        }
                    }
                }
                public void PropertyChanged_ChatSettingsViewModel_KickStatus(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    ChatToolbarControl_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var data = sender as global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel;
                        // If sender is null, it means that an element has been disconnected but the PropertyChanged callback wasn't removed in time.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_ChatSettingsViewModel_KickStatus_ViewerCount(data.ViewerCount, DATA_CHANGED);
                                bindings.Update_ChatSettingsViewModel_KickStatus_IsStreaming(data.IsStreaming, DATA_CHANGED);
                            }
                        } else
                        {
                            switch (propName)
                            {
                                case "ViewerCount":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_KickStatus_ViewerCount(data.ViewerCount, DATA_CHANGED);
                                        }
                                    }
                                    break;
                                case "IsStreaming":
                                    {
                                        if (data != null )
                                        {
                                            bindings.Update_ChatSettingsViewModel_KickStatus_IsStreaming(data.IsStreaming, DATA_CHANGED);
                                        }
                                    }
                                    break;
                            default:
                                    break;
                            }
                        }
                    }
                }

                public void UpdateChildListeners_ChatSettingsViewModel_KickStatus(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatInformation.PlatformStatusViewModel obj)
                {
                    if (obj != cache_ChatSettingsViewModel_KickStatus)
                    {
                        if (cache_ChatSettingsViewModel_KickStatus != null)
                        {
                            cache_ChatSettingsViewModel_KickStatus.PropertyChanged -= PropertyChanged_ChatSettingsViewModel_KickStatus;
                            cache_ChatSettingsViewModel_KickStatus = null;
                        }
                        if (obj != null)
                        {
                            cache_ChatSettingsViewModel_KickStatus = obj;
                            obj.PropertyChanged += PropertyChanged_ChatSettingsViewModel_KickStatus;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// XamlBindingSetters
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        static private class XamlBindingSetters
        {
            public static void Set_Obvoto_Prompter_Views_Content_Chat_Status_LiveStatusControl_ViewCount(global::Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl obj, global::System.Int32 value)
            {
                obj.ViewCount = value;
            }
            public static void Set_Microsoft_UI_Xaml_UIElement_Visibility(global::Microsoft.UI.Xaml.UIElement obj, global::Microsoft.UI.Xaml.Visibility value)
            {
                obj.Visibility = value;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2604")]
        private interface IChatToolbarControl_Bindings
        {
            void Initialize();
            void Update();
            void StopTracking();
            void DisconnectUnloadedObject(int connectionId);
        }

        private interface IChatToolbarControl_BindingsScopeConnector
        {
            global::System.WeakReference Parent { get; set; }
            bool ContainsElement(int connectionId);
            void RegisterForElementConnection(int connectionId, global::Microsoft.UI.Xaml.Markup.IComponentConnector connector);
        }
    }
}


#pragma warning restore 1591
