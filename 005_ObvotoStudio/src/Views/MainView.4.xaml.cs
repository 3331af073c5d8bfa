/*
 * Keeps MainView's navigation items in sync with their sidebar and device entries. Each bindings
 * object holds the item's controls, a data root entry and a tracking helper, and pushes entry
 * values into the controls when a container phase, a full Update or a change notification arrives.
 * Phase bits decide which values move: bit 0 and NOT_PHASED push everything, while DATA_CHANGED,
 * used for PropertyChanged events, moves only the values whose guards include it, such as
 * IsEnabled, IsSelected and the power state. The tracking helpers reach their bindings object
 * through a weak reference, subscribe to PropertyChanged on the current entry, and write a
 * NavigationViewItem's IsSelected back to the entry when it changes on the item. Listeners are
 * released on recycle, on stop, when a new data root is set, or once the bindings object has been
 * collected.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace Obvoto.Studio.Views;

public sealed partial class MainView : Page, IHasCustomTitleBar, IComponentConnector
{
  private partial class MainView_obj57_Bindings
  {
    // Update methods for each path node used in binding steps.
    private void Update_IsSelected(bool obj, int phase)
    {
      // The guard includes DATA_CHANGED, so an IsSelected change notification from the entry
      // reaches the item as well as phase 0 and full updates.
      if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
      {
        // The item is held weakly. If it has been collected, Target is null and the write is
        // skipped.
        if (obj57.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null) {
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItemBase_IsSelected((global::Microsoft.UI.Xaml.Controls.NavigationViewItem) obj57.Target, obj);
        }
      }
    }
    /// <summary>
    /// Children become the item's MenuItemsSource only on phase 0 or a full update. The mask has no
    /// DATA_CHANGED, so a change notification leaves the source as it was.
    /// </summary>
    private void Update_ListedChildren(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry> obj, int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
      {
        if (obj57.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null) {
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource((global::Microsoft.UI.Xaml.Controls.NavigationViewItem) obj57.Target, obj, null);
        }
      }
    }
    /// <summary>
    /// The glyph string is applied to the FontIcon in obj58, and only on phase 0 or a full update.
    /// </summary>
    private void Update_Obvoto_Icons_ObvotoIcons_Prompter_Outlined_L(global::System.String obj, int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
      {
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj58, obj, null);
      }
    }
    private void Update_PowerState(global::Obvoto.Studio.Common.Navigation.INavigationPowerState obj, int phase)
    {
      // Listeners move first: the old power state is detached and the new one attached before its
      // values are read, so its later changes are tracked. With null, the old one is only detached
      // and no value is pushed.
      this.bindingsTracking.UpdateChildListeners_PowerState(obj);

      if ((object)obj != null)
      {
        if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
        {
          // IsPoweredOn
          this.Update_PowerState_IsPoweredOn(obj.IsPoweredOn, phase);
        }
        // The command is set only on phase 0 or a full update. A PowerState change notification,
        // which passes DATA_CHANGED, refreshes IsPoweredOn and visibility but keeps the button's
        // current command.
        if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
        {
          // TogglePowerCommand
          this.Update_PowerState_TogglePowerCommand(obj.TogglePowerCommand, phase);
        }
        if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
        {
          // IsPowerToggleVisible
          this.Update_PowerState_IsPowerToggleVisible(obj.IsPowerToggleVisible, phase);
        }
      }
    }
    private void Update_PowerState_IsPoweredOn(bool obj, int phase)
    {
      // The bool itself is not used here. Three converter function bindings are queued instead,
      // and their delegates take only the phase.
      this.Update_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_IconOpacity_1287710779(phase);

      this.Update_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonToolTip_1287710779(phase);

      this.Update_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonGlyph_1287710779(phase);
    }
    private void Update_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_IconOpacity_1287710779(int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
      {
        // Stored in PendingFunctionBindings under its own name, so it is queued rather than run
        // here.
        PendingFunctionBindings["Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_IconOpacity_1287710779"] =  new InvokeFunctionDelegate(Invoke_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_IconOpacity_1287710779);
      }
    }
    private void Update_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonToolTip_1287710779(int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
      {
        PendingFunctionBindings["Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonToolTip_1287710779"] =  new InvokeFunctionDelegate(Invoke_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonToolTip_1287710779);
        PendingFunctionBindings["Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonToolTip_1287710779"] =  new InvokeFunctionDelegate(Invoke_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonToolTip_1287710779);
      }
    }
    private void Update_PowerState_TogglePowerCommand(global::System.Windows.Input.ICommand obj, int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
      {
        // obj60 is the power toggle button that receives both the command and the visibility.
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj60, obj, null);
      }
    }
    private void Update_PowerState_IsPowerToggleVisible(bool obj, int phase)
    {
      // Cast(IsPowerToggleVisible as Visibility)
      if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
      {
        // Worked case: true gives Visible, and false gives Collapsed, which removes the toggle
        // from layout.
        this.Update_PowerState_IsPowerToggleVisible_Cast_IsPowerToggleVisible_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
      }
    }

    private void Update_PowerState_IsPowerToggleVisible_Cast_IsPowerToggleVisible_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
      {
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj60, obj);
      }
    }
    private void Update_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonGlyph_1287710779(int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
      {
        PendingFunctionBindings["Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonGlyph_1287710779"] =  new InvokeFunctionDelegate(Invoke_Obvoto_Studio_Ui_Converters_PrompterPowerToggle_M_ButtonGlyph_1287710779);
      }
    }
    private void UpdateTwoWay_57_IsSelected()
    {
      // Write-back needs initialization and a data root. During the first Update, initialized is
      // still false, so selection callbacks raised while values are being pushed do not write
      // back.
      if (initialized && dataRoot != null)
      {
        // NavigationViewItem.IsSelected
        dataRoot.IsSelected = ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem) obj57.Target).IsSelected;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    private class MainView_obj57_BindingsTracking
    {
        /// <summary>
        /// Weak, so the listeners registered on the entry and on the item do not keep the bindings
        /// object alive.
        /// </summary>
        private global::System.WeakReference<MainView_obj57_Bindings> weakRefToBindingObj;

        public MainView_obj57_BindingsTracking(MainView_obj57_Bindings obj)
        {
            weakRefToBindingObj = new global::System.WeakReference<MainView_obj57_Bindings>(obj);
        }

        public MainView_obj57_Bindings TryGetBindingObject()
        {
            MainView_obj57_Bindings bindingObj = null;
            if (weakRefToBindingObj != null)
            {
                weakRefToBindingObj.TryGetTarget(out bindingObj);
                // Once the bindings object is collected, the reference is dropped before listeners
                // are released. ReleaseAllListeners calls back into this method, which then
                // returns null at once instead of recursing.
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
            // Passing null detaches the handler from the entry and from the cached power state.
            // The power-state part runs even after the bindings object is gone, because it uses
            // only the cache.
            UpdateChildListeners_(null);
            UpdateChildListeners_PowerState(null);

        }

        public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            MainView_obj57_Bindings bindingObj = TryGetBindingObject();
            if (bindingObj != null)
            {
                string propName = e.PropertyName;
                // If sender isn't a DeviceNavigationEntry, data is null and no value is refreshed,
                // although CompleteUpdate still runs below.
                global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry data =  sender as global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry;
                // A null or empty property name means any property may have changed, so all four
                // values are refreshed.
                if (String.IsNullOrEmpty(propName))
                {
                    if (data != null) {
                        bindingObj.Update_Title(data.Title, DATA_CHANGED);
                        bindingObj.Update_IsEnabled(data.IsEnabled, DATA_CHANGED);
                        bindingObj.Update_IsSelected(data.IsSelected, DATA_CHANGED);
                        bindingObj.Update_PowerState(data.PowerState, DATA_CHANGED);
                    }
                    
                } else
                {
                    // Property names other than these four are ignored.
                    switch(propName)
                    {
                        case "Title":
                            if (data != null) {
                            bindingObj.Update_Title(data.Title, DATA_CHANGED);
                            }
                            break;
                        case "IsEnabled":
                            if (data != null) {
                            bindingObj.Update_IsEnabled(data.IsEnabled, DATA_CHANGED);
                            }
                            break;
                        case "IsSelected":
                            if (data != null) {
                            bindingObj.Update_IsSelected(data.IsSelected, DATA_CHANGED);
                            }
                            break;
                        case "PowerState":
                            if (data != null) {
                            bindingObj.Update_PowerState(data.PowerState, DATA_CHANGED);
                            }
                            break;

                    }
                }
                // Runs after every notification that reaches a live bindings object, whether or
                // not a case matched.
                bindingObj.CompleteUpdate(DATA_CHANGED);
            }
        }

        public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry obj)
        {
            MainView_obj57_Bindings bindingObj = TryGetBindingObject();
            if(bindingObj != null)
            {
                // The handler is removed from the current root before one is added to the new
                // root. Calling again with the same entry therefore leaves exactly one handler
                // from this helper. With null, the handler is removed and dataRoot keeps its old
                // reference.
                if(bindingObj.dataRoot != null)
                {
                    bindingObj.dataRoot.PropertyChanged -= PropertyChanged_;
                }
                if (obj != null)
                {
                    bindingObj.dataRoot = obj;
                    obj.PropertyChanged += PropertyChanged_;
                }
            }
        }

        public void PropertyChanged_PowerState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            MainView_obj57_Bindings bindingObj = TryGetBindingObject();
            if (bindingObj != null)
            {
                string propName = e.PropertyName;
                global::Obvoto.Studio.Common.Navigation.INavigationPowerState data =  sender as global::Obvoto.Studio.Common.Navigation.INavigationPowerState;
                // An empty name refreshes both tracked power values.
                if (String.IsNullOrEmpty(propName))
                {
                    if (data != null) {
                        bindingObj.Update_PowerState_IsPoweredOn(data.IsPoweredOn, DATA_CHANGED);
                        bindingObj.Update_PowerState_IsPowerToggleVisible(data.IsPowerToggleVisible, DATA_CHANGED);
                    }
                    
                } else
                {
                    // Other names are ignored.
                    switch(propName)
                    {
                        case "IsPoweredOn":
                            if (data != null) {
                            bindingObj.Update_PowerState_IsPoweredOn(data.IsPoweredOn, DATA_CHANGED);
                            }
                            break;
                        case "IsPowerToggleVisible":
                            if (data != null) {
                            bindingObj.Update_PowerState_IsPowerToggleVisible(data.IsPowerToggleVisible, DATA_CHANGED);
                            }
                            break;

                    }
                }
                bindingObj.CompleteUpdate(DATA_CHANGED);
            }
        }

        public void UpdateChildListeners_PowerState(global::Obvoto.Studio.Common.Navigation.INavigationPowerState obj)
        {
            
            // Comparing with the cache makes a repeated call with the same object a no-op, so the
            // handler is added at most once. Null detaches the handler and clears the cache.
            if(obj != cache_PowerState)
            {
                if(cache_PowerState != null)
                {
                    cache_PowerState.PropertyChanged -= PropertyChanged_PowerState;
                    cache_PowerState = null;
                }
                if (obj != null)
                {
                    cache_PowerState = obj;
                    obj.PropertyChanged += PropertyChanged_PowerState;
                }
            }
        }

        public void RegisterTwoWayListener_57(global::Microsoft.UI.Xaml.Controls.NavigationViewItem sourceObject)
        {
            // The callback on IsSelectedProperty reaches the bindings only through the weak
            // reference, so the item keeps just this helper alive. After the bindings object is
            // collected, the callback does nothing.
            sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelectedProperty, (sender, prop) =>
            {
                MainView_obj57_Bindings bindingObj = TryGetBindingObject();
                if (bindingObj != null)
                {
                    bindingObj.UpdateTwoWay_57_IsSelected();
                }
            });
        }

        /// <summary>
        /// The power state currently subscribed to. UpdateChildListeners_PowerState compares
        /// against it and clears it.
        /// </summary>
        private global::Obvoto.Studio.Common.Navigation.INavigationPowerState cache_PowerState;

    }

    /// <summary>
    /// Signature of the queued function bindings, which receive only the phase.
    /// </summary>
    private delegate void InvokeFunctionDelegate(int phase);
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  private class MainView_obj63_Bindings :global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMainView_Bindings
  {
    /// <summary>
    /// The sidebar entry being shown. SetDataRoot writes it, and so does the tracking helper when
    /// it subscribes.
    /// </summary>
    private global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry dataRoot;
    private bool initialized = false;
    /// <summary>
    /// Marks updates made outside container phasing. The value 1 &lt;&lt; 31 is the sign bit,
    /// int.MinValue, and the &amp; tests still work with it.
    /// </summary>
    private const int NOT_PHASED = (1 << 31);
    /// <summary>
    /// Passed by change notifications. Guards that include it react to PropertyChanged, and the
    /// others ignore it.
    /// </summary>
    private const int DATA_CHANGED = (1 << 30);
    /// <summary>
    /// Set on the first phase 0 so that removing the DataContextChanged handler is tried only once.
    /// </summary>
    private bool removedDataContextHandler = false;

    // Fields for each control that has bindings.
    private global::System.WeakReference obj63;
    /// <summary>
    /// The FontIcon and TextBlock are held strongly. The item in obj63 is held weakly and checked
    /// before each write to it.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.FontIcon obj64;
    private global::Microsoft.UI.Xaml.Controls.TextBlock obj65;

    private MainView_obj63_BindingsTracking bindingsTracking;

    public MainView_obj63_Bindings()
    {
      // The helper receives this object but keeps only a weak reference to it.
      this.bindingsTracking = new MainView_obj63_BindingsTracking(this);
    }

    public void Connect(int connectionId, object target)
    {
      // Id 63 is the item, 64 its FontIcon and 65 its TextBlock. Any other id is ignored.
      switch(connectionId)
      {
        case 63:
        {
          obj63 = new global::System.WeakReference(( global::Microsoft.UI.Xaml.Controls.NavigationViewItem )target);
          // Selection write-back is hooked up as soon as the item is known.
          this.bindingsTracking.RegisterTwoWayListener_63((( global::Microsoft.UI.Xaml.Controls.NavigationViewItem ) obj63.Target));
          break;
        }
        case 64:
        {
          this.obj64 = ( global::Microsoft.UI.Xaml.Controls.FontIcon )target;
          break;
        }
        case 65:
        {
          this.obj65 = ( global::Microsoft.UI.Xaml.Controls.TextBlock )target;
          break;
        }
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
    {
      // No element inside this template needs its own connector.
      return null;
    }

    public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
    {
      // A null DataContext keeps the current root and skips Update, but SetDataRoot has already
      // released the listeners.
      if (SetDataRoot(args.NewValue))
      {
        Update();
      }
    }
    public bool ProcessBinding(uint phase)
    {
      // Single-phase calls are not supported. Phased work goes through ProcessBindings.
      throw new global::System.NotSupportedException();
    }
    public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
    {
      int nextPhase = -1;
      // nextPhase always comes back as -1, so no later phase is requested for the container.
      ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
      return nextPhase;
    }

    public void ResetTemplate()
    {
      // Resetting only releases listeners. Control values stay until the next ProcessBindings.
      Recycle();
    }

    public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
    {
      
      nextPhase = -1;
      // On phase 0 the container's item becomes the data root and the DataContextChanged handler
      // is removed once. From then on the item passed here, not DataContext, drives updates. An
      // item of another type leaves dataRoot null.
      if (phase == (0))
      {
        nextPhase = -1;
        {
          SetDataRoot(item);
        }
        if (!removedDataContextHandler)
        {
          removedDataContextHandler = true;
          global::Microsoft.UI.Xaml.Controls.NavigationViewItem element0 = obj63.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem;
          if(element0 != null)
          {
            element0.DataContextChanged -= DataContextChangedHandler;
          }
        }
        
        // Set before Update_ here, unlike in Update, so selection callbacks raised during this
        // pass can write back.
        initialized = true;
      }

      // Worked case: phase 0 gives mask 1 and pushes every value. Phase 1 gives 2, which matches
      // no guard in Update_, so only the entry listener is refreshed.
      Update_(item as global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry, 1 << (int)phase);
    }

    public void Recycle()
    {
      // Detaches from the entry so a recycled container stops reacting to its old item.
      bindingsTracking.ReleaseAllListeners();
    }

    public void Initialize()
    {
      // Pushes values only when nothing has initialized this object yet.
      if (!initialized)
      {
        Update();
      }
    }

    public void Update()
    {
      
      // Pushes every value from the current data root with NOT_PHASED. initialized is set only
      // afterwards.
      Update_(dataRoot, NOT_PHASED);
      initialized = true;
    }

    public void StopTracking()
    {
      bindingsTracking.ReleaseAllListeners();
      // Clearing initialized stops write-back and lets the next Initialize push all values again.
      initialized = false;
    }

    public void DisconnectUnloadedObject(int connectionId)
    {
      // No elements of this template load on demand, so every call throws.
      throw new global::System.ArgumentException("No unloadable elements to disconnect.");
    }

    public bool SetDataRoot(object newDataRoot)
    {
      // Listeners are released first in every case. A non-null value of another type still returns
      // true but leaves dataRoot null because of the as cast. Null returns false and keeps the old
      // root.
      bindingsTracking.ReleaseAllListeners();
      if (newDataRoot != null) {
        dataRoot = newDataRoot as global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry;
        return true;
      }
      return false;
    }

    private void Update_(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry obj, int phase)
    {
      // Subscribes to the new entry before its values are read, so later notifications from it are
      // handled.
      bindingsTracking.UpdateChildListeners_(obj);

      if ((object)obj != null)
      {
        // IsEnabled and IsSelected guards include DATA_CHANGED. ListedChildren and Title below do
        // not, so notifications leave those two as they were pushed.
        if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
        {
          this.Update_IsEnabled(obj.IsEnabled, phase);
          this.Update_IsSelected(obj.IsSelected, phase);
        }
        if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
        {
          // ListedChildren
          this.Update_ListedChildren(obj.ListedChildren, phase);
          this.Update_Title(obj.Title, phase);
        }
      }
      // Runs even when obj is null, so on phase 0 or a full update the item's DataContext becomes
      // null too.
      if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
      {
        // item
        if (obj63.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null) {
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_DataContext((global::Microsoft.UI.Xaml.Controls.NavigationViewItem) obj63.Target, obj, null);
        }
      }
      // A fixed glyph string is sent on every call, but only phase 0 or a full update applies it.
      this.Update_Obvoto_Icons_ObvotoIcons_Prompter_Outlined_L("\uEF37", phase);
    }
    private void Update_IsEnabled(bool obj, int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
      {
        // The write is skipped if the weakly held item has been collected.
        if (obj63.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null) {
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled((global::Microsoft.UI.Xaml.Controls.NavigationViewItem) obj63.Target, obj);
        }
      }
    }
    private void Update_IsSelected(bool obj, int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
      {
        if (obj63.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null) {
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItemBase_IsSelected((global::Microsoft.UI.Xaml.Controls.NavigationViewItem) obj63.Target, obj);
        }
      }
    }
    private void Update_ListedChildren(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry> obj, int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
      {
        if (obj63.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null) {
        // No change notification path calls this, so the children source changes only on phase 0
        // or a full Update.
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource((global::Microsoft.UI.Xaml.Controls.NavigationViewItem) obj63.Target, obj, null);
        }
      }
    }
    private void Update_Obvoto_Icons_ObvotoIcons_Prompter_Outlined_L(global::System.String obj, int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
      {
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj64, obj, null);
      }
    }
    private void Update_Title(global::System.String obj, int phase)
    {
      if ((phase & ((1 << 0) | NOT_PHASED)) != 0)
      {
        // Title goes to the TextBlock in obj65. The tracking helper does not forward Title
        // changes, so the text changes only on phase 0 or a full Update.
        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj65, obj, null);
      }
    }
    private void UpdateTwoWay_63_IsSelected()
    {
      // The same guard as the device item: no write-back before initialization or without a data
      // root.
      if (initialized && dataRoot != null)
      {
        // NavigationViewItem.IsSelected
        dataRoot.IsSelected = ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem) obj63.Target).IsSelected;
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    private class MainView_obj63_BindingsTracking
    {
        /// <summary>
        /// Weak, so the entry and item subscriptions do not keep the bindings object alive.
        /// </summary>
        private global::System.WeakReference<MainView_obj63_Bindings> weakRefToBindingObj;

        public MainView_obj63_BindingsTracking(MainView_obj63_Bindings obj)
        {
            weakRefToBindingObj = new global::System.WeakReference<MainView_obj63_Bindings>(obj);
        }

        public MainView_obj63_Bindings TryGetBindingObject()
        {
            MainView_obj63_Bindings bindingObj = null;
            if (weakRefToBindingObj != null)
            {
                weakRefToBindingObj.TryGetTarget(out bindingObj);
                if (bindingObj == null)
                {
                    // The reference is cleared before ReleaseAllListeners, whose call back into
                    // this method then returns null immediately.
                    weakRefToBindingObj = null;
                    ReleaseAllListeners();
                }
            }
            return bindingObj;
        }

        public void ReleaseAllListeners()
        {
            // This helper tracks only the entry, with no nested object to detach.
            UpdateChildListeners_(null);
        }

        public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            MainView_obj63_Bindings bindingObj = TryGetBindingObject();
            if (bindingObj != null)
            {
                string propName = e.PropertyName;
                // Only IsEnabled and IsSelected are handled, and their values are written straight
                // to the item. An empty name refreshes both, and other names are ignored.
                global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry data =  sender as global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry;
                if (String.IsNullOrEmpty(propName))
                {
                    if (data != null) {
                        bindingObj.Update_IsEnabled(data.IsEnabled, DATA_CHANGED);
                        bindingObj.Update_IsSelected(data.IsSelected, DATA_CHANGED);
                    }
                    
                } else
                {
                    switch(propName)
                    {
                        case "IsEnabled":
                            if (data != null) {
                            bindingObj.Update_IsEnabled(data.IsEnabled, DATA_CHANGED);
                            }
                            break;
                        case "IsSelected":
                            if (data != null) {
                            bindingObj.Update_IsSelected(data.IsSelected, DATA_CHANGED);
                            }
                            break;

                    }
                }
            }
        }

        public void UpdateChildListeners_(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry obj)
        {
            MainView_obj63_Bindings bindingObj = TryGetBindingObject();
            if(bindingObj != null)
            {
                if(bindingObj.dataRoot != null)
                {
                    // The handler is removed before it is added, so the same entry never carries
                    // two handlers from this helper. Null only detaches.
                    bindingObj.dataRoot.PropertyChanged -= PropertyChanged_;
                }
                if (obj != null)
                {
                    bindingObj.dataRoot = obj;
                    obj.PropertyChanged += PropertyChanged_;
                }
            }
        }

        public void RegisterTwoWayListener_63(global::Microsoft.UI.Xaml.Controls.NavigationViewItem sourceObject)
        {
            // The selection callback goes through the weak reference and does nothing once the
            // bindings object is gone.
            sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelectedProperty, (sender, prop) =>
            {
                MainView_obj63_Bindings bindingObj = TryGetBindingObject();
                if (bindingObj != null)
                {
                    bindingObj.UpdateTwoWay_63_IsSelected();
                }
            });
        }
    }
  }

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  private partial class MainView_obj67_Bindings :global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMainView_Bindings
  {
    /// <summary>
    /// The capture device entry shown by this item. The as cast in SetDataRoot leaves it null for
    /// any other type.
    /// </summary>
    private global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry dataRoot;
    private bool initialized = false;
    private const int NOT_PHASED = (1 << 31);
    private const int DATA_CHANGED = (1 << 30);
    private bool removedDataContextHandler = false;

    // Fields for each control that has bindings.
    private global::System.WeakReference obj67;
    /// <summary>
    /// As with the sidebar item, the item in obj67 is held weakly, and the FontIcon and TextBlock
    /// strongly.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.FontIcon obj68;
    private global::Microsoft.UI.Xaml.Controls.TextBlock obj69;

    private MainView_obj67_BindingsTracking bindingsTracking;

    public MainView_obj67_Bindings()
    {
      // The helper keeps only a weak reference back to this object.
      this.bindingsTracking = new MainView_obj67_BindingsTracking(this);
    }

    public void Connect(int connectionId, object target)
    {
      // Id 67 is the item, 68 its FontIcon and 69 its TextBlock. Other ids are ignored.
      switch(connectionId)
      {
        case 67:
        {
          obj67 = new global::System.WeakReference(( global::Microsoft.UI.Xaml.Controls.NavigationViewItem )target);
          // Selection write-back is registered as soon as the item is connected.
          this.bindingsTracking.RegisterTwoWayListener_67((( global::Microsoft.UI.Xaml.Controls.NavigationViewItem ) obj67.Target));
          break;
        }
        case 68:
        {
          this.obj68 = ( global::Microsoft.UI.Xaml.Controls.FontIcon )target;
          break;
        }
        case 69:
        {
          this.obj69 = ( global::Microsoft.UI.Xaml.Controls.TextBlock )target;
          break;
        }
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
    {
      // No nested element needs its own connector.
      return null;
    }

    public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
    {
      // A null DataContext releases listeners but keeps the root and skips Update.
      if (SetDataRoot(args.NewValue))
      {
        Update();
      }
    }
    public bool ProcessBinding(uint phase)
    {
      // Single-phase processing is not supported.
      throw new global::System.NotSupportedException();
    }
    public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
    {
      int nextPhase = -1;
      // The returned next phase is always -1.
      ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
      return nextPhase;
    }

    public void ResetTemplate()
    {
      // Resetting only releases the entry listener.
      Recycle();
    }

    public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
    {
      
      nextPhase = -1;
      // Phase 0 sets the root from the item and removes the DataContextChanged handler once, so
      // the container's item drives later updates.
      if (phase == (0))
      {
        nextPhase = -1;
        {
          SetDataRoot(item);
        }
        if (!removedDataContextHandler)
        {
          removedDataContextHandler = true;
          global::Microsoft.UI.Xaml.Controls.NavigationViewItem element0 = obj67.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem;
          if(element0 != null)
          {
            element0.DataContextChanged -= DataContextChangedHandler;
          }
        }
        
        // Marked initialized before the first push, so selection callbacks raised during it are
        // not blocked by the initialized check.
        initialized = true;
      }

      // The phase becomes a bit mask: phase 0 gives 1, and phase 2 gives 4.
      Update_(item as global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry, 1 << (int)phase);
    }

    public void Recycle()
    {
      // Listeners are released so the recycled container no longer follows its old entry.
      bindingsTracking.ReleaseAllListeners();
    }

    public void Initialize()
    {
      // Runs a full update only once until StopTracking clears the flag.
      if (!initialized)
      {
        Update();
      }
    }

    public void Update()
    {
      
      // A full push with NOT_PHASED, after which initialized is set.
      Update_(dataRoot, NOT_PHASED);
      initialized = true;
    }

    public void StopTracking()
    {
      // Stops listening and clears initialized so the next Initialize pushes everything again.
      bindingsTracking.ReleaseAllListeners();
      initialized = false;
    }

    public void DisconnectUnloadedObject(int connectionId)
    {
      // No elements here load on demand, so every call throws.
      throw new global::System.ArgumentException("No unloadable elements to disconnect.");
    }

    public bool SetDataRoot(object newDataRoot)
    {
      // Listeners are released before the new root is checked. Null returns false and keeps the
      // old root.
      bindingsTracking.ReleaseAllListeners();
      if (newDataRoot != null) {
        dataRoot = newDataRoot as global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry;
        return true;
      }
      return false;
    }

  }
}
