#nullable enable

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Localization.MessageBox;
using Obvoto.BaseClasses.WinUI.Ui.Localization.TextBlock;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Studio.Launcher.Settings;
using Obvoto.Studio.Mediator.ViewModels;
using Obvoto.Studio.Mediator.ViewModels.VideoDevice;
using Obvoto.Studio.ViewModels.EditorInfo.Audio.UserFeedback;
using Obvoto.Studio.ViewModels.VideoDevice;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.BaseClasses.WinUI.Ui.StateManagement;
using Obvoto.Studio.Common;
using Obvoto.Studio.LibraryChooser;
using Obvoto.Studio.LibraryChooser.Events;
using Obvoto.Studio.Licensing.Events;
using Obvoto.Studio.Prompter.ViewModels;
using Obvoto.Studio.Tip.Events;
using Obvoto.Studio.Tip.Tips.RateUs;
using Obvoto.Studio.Ui.Common.Ribbon.Contexts;
using Obvoto.Studio.Ui.WinUI.State;
using Obvoto.Studio.Updater.Service;
using Obvoto.Studio.ViewModels.EditorInfo.Video;
using Obvoto.Studio.ViewModels.Transitions;
using Obvoto.Studio.Ui.Common.Dialogs;
using WinRT;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Obvoto.Studio.ViewModels.Contexts;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Obvoto.Studio.Ui.WinUI.Ui.Dialogs;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.Studio.Views
{
    public sealed partial class MainView : Page, IHasCustomTitleBar, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class MainView_obj67_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::Obvoto.Studio.Views.MainView.IMainView_Bindings
        {
            private void Update_(global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {

                        Update_IsEnabled((bool)obj.IsEnabled, phase);
                        Update_IsSelected((bool)((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)obj).IsSelected, phase);

                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {

                        Update_ListedChildren(obj.ListedChildren, phase);
                        Update_Title((string)obj.Title, phase);

                    }
                }
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_DataContext(obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                    }
                }

                Update_Obvoto_Icons_ObvotoIcons_GameCapture_Outlined_L("\uEC21", phase);


            }

            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj);
                    }
                }
            }

            private void Update_IsSelected(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItemBase_IsSelected(obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj);
                    }
                }
            }
            private void Update_ListedChildren(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource(obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                    }
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_GameCapture_Outlined_L(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj68, obj, null);
                }

            }


            private void Update_Title(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj69, obj, null);
                }
            }

            private void UpdateTwoWay_67_IsSelected()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    ((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)this.dataRoot).IsSelected = 
                    ((global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase)(obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem)).IsSelected
                    ;
                }
            }

            [GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class MainView_obj67_BindingsTracking
            {
                private global::System.WeakReference<MainView_obj67_Bindings> weakRefToBindingObj;

                public MainView_obj67_BindingsTracking(MainView_obj67_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MainView_obj67_Bindings>(obj);
                }

                public MainView_obj67_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj67_Bindings bindingObject = null;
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

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj67_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propertyName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry obj = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry;
                        if (string.IsNullOrEmpty(propertyName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsEnabled((bool)obj.IsEnabled, DATA_CHANGED);
                                bindings.Update_IsSelected((bool)((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)obj).IsSelected, DATA_CHANGED);
                            }
                        }
                        else if (propertyName == "IsEnabled")
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsEnabled((bool)obj.IsEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propertyName == "IsSelected")
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsSelected((bool)((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)obj).IsSelected, DATA_CHANGED);
                            }
                        }

                    }
                }

                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry obj)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj67_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                public void RegisterTwoWayListener_67(global::Microsoft.UI.Xaml.Controls.NavigationViewItem sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelectedProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        MainView.MainView_obj67_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_67_IsSelected();
                        }
                    });
                }
            }
        }

        [GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        private class MainView_obj71_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::Obvoto.Studio.Views.MainView.IMainView_Bindings
        {

            private global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            private System.WeakReference obj71;

            private global::Microsoft.UI.Xaml.Controls.FontIcon obj72; 
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock obj73; 
            private global::Microsoft.UI.Xaml.Controls.InfoBadge obj74; 

            private MainView_obj71_BindingsTracking bindingsTracking;

            public MainView_obj71_Bindings()
            {
                bindingsTracking = new MainView_obj71_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 71:
                    {
                        this.obj71 = new global::System.WeakReference(target.As<global::Microsoft.UI.Xaml.Controls.NavigationViewItem>());
                        this.bindingsTracking.RegisterTwoWayListener_71(obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem);
                    }
                    break;
                    case 72:
                    {
                        this.obj72 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                    }
                    break;
                    case 73:
                    {
                        this.obj73 = target.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock>();
                    }
                    break;
                    case 74:
                    {
                        this.obj74 = target.As<global::Microsoft.UI.Xaml.Controls.InfoBadge>();
                    }
                    break;
                    default:
                    break;
                }
            }

            [GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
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
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.NavigationViewItem element71 = obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem;
                        if (element71 != null)
                        {
                            element71.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(item.As<global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry>(), 1 << (int)phase);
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
                this.Update_(this.dataRoot, NOT_PHASED);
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
                    this.dataRoot = newDataRoot.As<global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry>();
                    return true;
                }
                return false;
            }


            private void Update_(global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {

                        Update_Title((string)obj.Title, phase);
                        Update_IsEnabled((bool)obj.IsEnabled, phase);
                        Update_IsSelected((bool)((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)obj).IsSelected, phase);

                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {

                        Update_ListedChildren(obj.ListedChildren, phase);
                        Update_CaptureContext(obj.CaptureContext, phase);

                    }
                }
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_DataContext(obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                    }
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj74, obj, null);
                }
            }

            private void Update_Title(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                    }
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_EditableTextBlock_Text(obj73, obj, null);
                }
            }

            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj);
                    }
                }
            }

            private void Update_IsSelected(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItemBase_IsSelected(obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj);
                    }
                }
            }
            private void Update_ListedChildren(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry> obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource(obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                    }
                }
            }
            private void Update_CaptureContext(global::Obvoto.Studio.ViewModels.Navigation.Contexts.CaptureDeviceNavigationContext obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {

                        Update_CaptureContext_VideoDevice(obj.VideoDevice, phase);

                    }
                }

            }
            private void Update_CaptureContext_VideoDevice(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {

                        Update_CaptureContext_VideoDevice_IconGlyph((string)obj.IconGlyph, phase);

                    }
                }

            }
            private void Update_CaptureContext_VideoDevice_IconGlyph(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj72, obj, null);
                }

            }


            private void UpdateTwoWay_71_IsSelected()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    ((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)this.dataRoot).IsSelected = 
                    ((global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase)(obj71.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem)).IsSelected
                    ;
                }
            }

            [GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            private class MainView_obj71_BindingsTracking
            {
                private global::System.WeakReference<MainView_obj71_Bindings> weakRefToBindingObj;

                public MainView_obj71_BindingsTracking(MainView_obj71_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MainView_obj71_Bindings>(obj);
                }

                public MainView_obj71_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj71_Bindings bindingObject = null;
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

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj71_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propertyName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry obj = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry;
                        if (string.IsNullOrEmpty(propertyName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_Title((string)obj.Title, DATA_CHANGED);
                                bindings.Update_IsEnabled((bool)obj.IsEnabled, DATA_CHANGED);
                                bindings.Update_IsSelected((bool)((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)obj).IsSelected, DATA_CHANGED);
                            }
                        }
                        else if (propertyName == "Title")
                        {
                            if (obj != null)
                            {
                                bindings.Update_Title((string)obj.Title, DATA_CHANGED);
                            }
                        }
                        else if (propertyName == "IsEnabled")
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsEnabled((bool)obj.IsEnabled, DATA_CHANGED);
                            }
                        }
                        else if (propertyName == "IsSelected")
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsSelected((bool)((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)obj).IsSelected, DATA_CHANGED);
                            }
                        }

                    }
                }
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry obj)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj71_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                public void RegisterTwoWayListener_71(global::Microsoft.UI.Xaml.Controls.NavigationViewItem sourceObject)
                {
                    ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelectedProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        MainView.MainView_obj71_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_71_IsSelected();
                        }
                    });
                }
            }
        }

        [GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        private partial class MainView_obj76_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            global::Obvoto.Studio.Views.MainView.IMainView_Bindings
        {

            private global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);

            private const int DATA_CHANGED = (1 << 30);

            private bool removedDataContextHandler = false;

            private System.WeakReference obj76;

            private global::Microsoft.UI.Xaml.Controls.FontIcon obj77; 
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock obj78; 
            private global::Microsoft.UI.Xaml.Controls.InfoBadge obj79; 

            private MainView_obj76_BindingsTracking bindingsTracking;

            public MainView_obj76_Bindings()
            {
                bindingsTracking = new MainView_obj76_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 76:
                    {
                        this.obj76 = new global::System.WeakReference(target.As<global::Microsoft.UI.Xaml.Controls.NavigationViewItem>());
                        this.bindingsTracking.RegisterTwoWayListener_76(obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem);
                    }
                    break;
                    case 77:
                    {
                        this.obj77 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                    }
                    break;
                    case 78:
                    {
                        this.obj78 = target.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock>();
                    }
                    break;
                    case 79:
                    {
                        this.obj79 = target.As<global::Microsoft.UI.Xaml.Controls.InfoBadge>();
                    }
                    break;
                    default:
                    break;
                }
            }

            [GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCode]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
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
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.NavigationViewItem element76 = obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem;
                        if (element76 != null)
                        {
                            element76.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                Update_(item.As<global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry>(), 1 << (int)phase);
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
                this.Update_(this.dataRoot, NOT_PHASED);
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
                    this.dataRoot = newDataRoot.As<global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry>();
                    return true;
                }
                return false;
            }


            private void Update_(global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {

                        Update_Title((string)obj.Title, phase);
                        Update_IsEnabled((bool)obj.IsEnabled, phase);
                        Update_IsSelected((bool)((global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarSelectableItem)obj).IsSelected, phase);

                    }
                    if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {

                        Update_ListedChildren(obj.ListedChildren, phase);
                        Update_CaptureContext(obj.CaptureContext, phase);

                    }
                }
                if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if (obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_DataContext(obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                    }
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj79, obj, null);
                }
            }

            private void Update_Title(string obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                    }
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_EditableTextBlock_Text(obj78, obj, null);
                }
            }

            private void Update_IsEnabled(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj);
                    }
                }
            }

            private void Update_IsSelected(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItemBase_IsSelected(obj76.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj);
                    }
                }
            }
        }
    }
}
