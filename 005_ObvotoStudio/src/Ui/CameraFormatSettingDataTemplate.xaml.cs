/*
 * Connects the controls of the camera format setting template to a CameraFormatSettingViewModel
 * data root: a StackPanel root, a DeviceSetting, an InfoBar, a DropDownButton and a
 * GroupedListView. Connect stores each control as its id arrives. For the GroupedListView it also
 * registers a two-way listener through the tracking helper, so changes made in the list can reach
 * this binding object. Container callbacks enter through ProcessBindings. DataContextChanged
 * enters through SetDataRoot and Update.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Markup;
using Windows.Foundation;
using Windows.Globalization.DateTimeFormatting;
using Obvoto.Studio.Common;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.ViewModels;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Settings.Format;

namespace Obvoto.Studio.Ui
{
  public partial class CommonDataTemplates
  {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
    [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
    private partial class CommonDataTemplates_obj31_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
    {
        /// <summary>
        /// Current view model; replaced only by a non-null root.
        /// </summary>
        global::Obvoto.Studio.ViewModels.Settings.Format.CameraFormatSettingViewModel dataRoot;
        bool initialized = false;
        
        /// <summary>
        /// Phase p is passed as the mask 1 &lt;&lt; p. These two high bits mark an unphased full
        /// update and a data change, and both satisfy every phase check.
        /// </summary>
        const int NOT_PHASED = (1 << 31);
        const int DATA_CHANGED = (1 << 30);

        /// <summary>
        /// Becomes true once the data-context path is unhooked in favour of container-driven
        /// updates.
        /// </summary>
        bool removedDataContextHandler = false;


        // Event tracking classes.
        private CommonDataTemplates_obj31_BindingsTracking bindingsTracking;

        // Dictionary of function bindings pending initialization
        private Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new Dictionary<string, InvokeFunctionDelegate>();

        // Bound obj31 as StackPanel class type
        System.WeakReference obj31; 

        // Bound obj32 as DeviceSetting class type
        global::Obvoto.BaseClasses.WinUI.Ui.Controls.Settings.DeviceSetting obj32; 

        // Bound obj33 as InfoBar class type
        global::Microsoft.UI.Xaml.Controls.InfoBar obj33; 

        // Bound obj34 as DropDownButton class type
        global::Microsoft.UI.Xaml.Controls.DropDownButton obj34; 

        // Bound obj37 as GroupedListView class type
        Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView obj37; 

        /// <summary>
        /// The tracking helper is built here, not lazily, because Connect for id 37 calls into it
        /// and can run before any data arrives.
        /// </summary>
        public CommonDataTemplates_obj31_Bindings()
        {
            bindingsTracking = new CommonDataTemplates_obj31_BindingsTracking(this);
        }

        /// <summary>
        /// Called once per named element as the template is created; ids outside 31–34 and 37 are
        /// ignored.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 31:
                    // Only the root panel is held weakly; the child controls are held by strong
                    // references.
                    obj31 = new System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                    break;
                case 32:
                    obj32 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.Settings.DeviceSetting>(target);
                    break;
                case 33:
                    obj33 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.InfoBar>(target);
                    break;
                case 34:
                    obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.DropDownButton>(target);
                    break;
                case 37:
                    {
                        this.obj37 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView>(target);
                        // Needs the tracking helper created in the constructor; it hooks the list
                        // view so that a change made in the control is reported back to this
                        // binding object.
                        bindingsTracking.RegisterTwoWayListener_37(this.obj37);
                    }
                    break;
                default:
                    break;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            // No nested binding connectors exist in this template, so every id yields null.
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            return returnValue;
        }

        public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
        {
            // A null new data context is ignored, leaving the previous root bound.
            if (SetDataRoot(args.NewValue))
            {
                Update();
            }
        }

        /// <summary>
        /// Throws NotImplementedException whenever it is called.
        /// </summary>
        public bool ProcessBinding(uint phase)
        {
            // This code path is not used for this kind of data template.
            throw new global::System.NotImplementedException();
        }

        public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
        {
            int nextPhase = -1;
            // The container's phase enum is passed as an int; the value the overload puts in
            // nextPhase is returned, and -1 asks for no further pass.
            ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
            return nextPhase;
        }

        public void ResetTemplate()
        {
            // Delegates to Recycle when the container resets the element for reuse.
            Recycle();
        }
    }
  }
}
