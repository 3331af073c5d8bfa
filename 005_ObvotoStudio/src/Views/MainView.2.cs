/*
 * Binds navigation entries to the NavigationViewItem templates of MainView. The nested binding
 * classes receive their template's controls through Connect, take a data item as their root, and
 * push its members into those controls through MainView.XamlBindingSetters. A root arrives either
 * from DataContextChangedHandler, which runs a full Update, or from ProcessBindings, which
 * detaches that handler on first use and updates per list phase. The phase is a bit mask:
 * NOT_PHASED for a full update, 1 << phase for list phases, DATA_CHANGED for change notifications.
 * The obj61 and obj66 trackers hold their owner weakly and subscribe to the root's
 * PropertyChanged, so later changes push DATA_CHANGED updates.
 */
#pragma warning disable 1591
namespace Obvoto.Studio.Views
{
    public sealed partial class MainView : 
        global::Microsoft.UI.Xaml.Controls.Page, 
        global::Obvoto.BaseClasses.WinUI.Ui.TitleBar.IHasCustomTitleBar, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class MainView_obj57_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Views.MainView.IMainView_Bindings
        {
        
            
            /// <summary>
            /// Called for each list phase. Phase 0 replaces the root with item, detaches
            /// DataContextChangedHandler, and marks the bindings initialized so a later Initialize
            /// skips the full Update. nextPhase stays -1, so no further phase is requested. The
            /// phase number becomes a bit: phase 0 gives 1, which passes every (NOT_PHASED | 1)
            /// gate in Update_; phase 1 gives 2, which passes none, so only phase 0 changes
            /// anything.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // removedDataContextHandler makes the detach happen only on the first phase-0
                    // call; later phase-0 calls for new items skip it.
                    if( !removedDataContextHandler ) {
                        removedDataContextHandler = true;
                        // If the target is gone or is not a NavigationViewItem, element57 is null
                        // and the detach is skipped.
                        global::Microsoft.UI.Xaml.Controls.NavigationViewItem element57 = obj57.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem;
                        if (element57 != null)
                        {
                            element57.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // The cast item, not dataRoot, drives this update. With a null item only the
                // DataContext and glyph gates apply, and in phase 0 the item's DataContext is set
                // to null.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry>(item), 1 << phase);
            }
        
            
            
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full Update only if neither a phase-0 ProcessBindings call nor an earlier
            /// Update has run since construction or the last StopTracking.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                
                // NOT_PHASED passes every gate in Update_, so this pushes all members of the
                // stored dataRoot, which stays null until a non-null root has been set.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Clearing initialized means the next Initialize performs a full Update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
            
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }



            /// <summary>
            /// A null root returns false and leaves dataRoot as it was; DataContextChangedHandler
            /// relies on that result to skip Update.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry>(newDataRoot);
                    return true;
                }
                return false;
            }
        
            // Update all of the columns / properties of the data objects.
            private void Update_(global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry obj, int phase)
            {
                // Children and Title are read only for a non-null obj on a full or phase-0 pass;
                // the DataContext and glyph updates below run even when obj is null.
                if(obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Children(obj.Children, phase);
                        Update_Title(obj.Title, phase);
                    }
                }
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)element57).DataContext
                if( (phase & (NOT_PHASED | (1 << 0))) != 0 && obj57.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null ) {
                    // Giving the item the entry as DataContext lets its descendant elements
                    // inherit it.
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_DataContext(obj57.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                }
                // The glyph is a fixed string, so it is set only on full or phase-0 passes and
                // never from change notifications.
                Update_Obvoto_Icons_ObvotoIcons_Prompter_Outlined_L("\uEF37", phase);
            }
            // Update the entity.
            private void Update_Children(global::System.Collections.Generic.IList<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry> obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)element57).MenuItemsSource
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && obj57.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                {
                    // Children is handed over as the list object itself; these bindings read it
                    // again only on another full or phase-0 pass.
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource(obj57.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                }
            }
            // Update the entity.
            private void Update_Obvoto_Icons_ObvotoIcons_Prompter_Outlined_L(string obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.FontIcon)element58).Glyph
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj58, obj, null);
                }
            }
            // Update the entity.
            private void Update_Title(string obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.TextBlock)element59).Text
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj59, obj, null);
                }
            }
        
            
            /// <summary>
            /// Holds its owner only through a weak reference, so the tracker does not by itself
            /// keep the bindings object alive.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class MainView_obj57_BindingsTracking
            {
                global::System.WeakReference<MainView_obj57_Bindings> weakRefToBindingObj;

                public MainView_obj57_BindingsTracking(MainView_obj57_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MainView_obj57_Bindings>(obj);
                }

                /// <summary>
                /// Returns null once the owner has been collected; the weak reference is cleared at
                /// that point and listeners are released, so later calls return null at once.
                /// </summary>
                public MainView_obj57_Bindings TryGetBindingObject()
                {
                    MainView_obj57_Bindings bindingObj = null;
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
                }
            }
        }

        /// <summary>
        /// Binds a DeviceNavigationEntry to a NavigationViewItem template with an icon (obj62), an
        /// actions flyout (obj63) and an editable title (obj64). Title, IsEnabled and Actions also
        /// refresh on DATA_CHANGED, driven by the tracker's PropertyChanged_ handler. Children,
        /// DataContext and the glyph change only on full or phase-0 passes.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class MainView_obj61_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Views.MainView.IMainView_Bindings
        {
            /// <summary>
            /// Current root. SetDataRoot sets it, and the tracker's UpdateChildListeners_ sets it
            /// again. It is not cleared when a null root arrives.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry dataRoot;
            private bool initialized = false;
            /// <summary>
            /// Bit 31, which is int.MinValue as an int, marks a full update and stays clear of the
            /// low bits 1 &lt;&lt; phase used for list phases.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30 marks an update coming from a change notification; only gates that include it
            /// (Title, IsEnabled, Actions) run for it.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Set once the DataContextChanged handler has been detached during phase 0.
            /// </summary>
            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj61;
            /// <summary>
            /// The child controls are held strongly, while the NavigationViewItem in obj61 is held
            /// only weakly, so every use of obj61 rechecks its Target.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj62;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.MenuFlyoutEx obj63;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock obj64;

            /// <summary>
            /// Follows the root's PropertyChanged and the Actions collection on behalf of this
            /// object; created in the constructor with a weak link back.
            /// </summary>
            private MainView_obj61_BindingsTracking bindingsTracking;

            public MainView_obj61_Bindings()
            {
                this.bindingsTracking = new MainView_obj61_BindingsTracking(this);
            }

            /// <summary>
            /// Called with a connection id for each element of the template. Ids 61 to 64 fill the
            /// fields, and any other id is ignored. The NavigationViewItem is wrapped in a
            /// WeakReference, so these bindings do not keep it alive.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 61:
                    this.obj61 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.NavigationViewItem>(target));
                    break;
                case 62:
                    this.obj62 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 63:
                    this.obj63 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.MenuFlyoutEx>(target);
                    break;
                case 64:
                    this.obj64 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock>(target);
                    break;
                default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // Returns null for every id; these bindings supply no nested connector.
                return null;
            }

            /// <summary>
            /// Active until phase 0 of ProcessBindings detaches it. A null NewValue makes
            /// SetDataRoot return false, so the old root and the controls are left as they were.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
        
            /// <summary>
            /// Every call throws NotSupportedException; phased work goes through ProcessBindings
            /// instead.
            /// </summary>
            public bool ProcessBinding(uint phase)
            {
                throw new global::System.NotSupportedException();
            }
        
            /// <summary>
            /// Adapter for the list's ContainerContentChanging event. It passes the item, its index
            /// and the phase (a uint cast to int), and it returns the next phase to request, which
            /// ProcessBindings always leaves at -1.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
        
            /// <summary>
            /// Releasing listeners on reset keeps a reused container from reacting to the previous
            /// item's PropertyChanged and Actions events.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
        
            /// <summary>
            /// Phase 0 replaces the root, detaches DataContextChangedHandler once and marks the
            /// bindings initialized. Update_ then receives 1 &lt;&lt; phase, so phase 0 (value 1)
            /// refreshes everything and higher phases pass none of its gates. UpdateChildListeners_
            /// still moves the PropertyChanged listener to item on every call.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if( !removedDataContextHandler ) {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.NavigationViewItem element61 = obj61.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem;
                        if (element61 != null)
                        {
                            element61.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // Example: phase 2 gives 1 << 2 = 4, and 4 & (DATA_CHANGED | NOT_PHASED | 1) is 0,
                // so no setter runs, but the listener is still attached to item.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry>(item), 1 << phase);
            }
        
            /// <summary>
            /// Runs when the container is reset for reuse; it drops the root and Actions
            /// subscriptions held by the tracker.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// A full Update runs here only when no phase-0 call or earlier Update has already
            /// filled the controls.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                
                // Pushes every member of dataRoot. If no non-null root has arrived yet, only
                // DataContext (to null) and the glyph are set.
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Clearing initialized means the next Initialize repeats the full Update.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
            
                initialized = false;
            }

            /// <summary>
            /// Every call throws ArgumentException; nothing in this template can be disconnected
            /// after unloading.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }



            /// <summary>
            /// Releases listeners before storing the new root: PropertyChanged_ comes off the
            /// current dataRoot, and the cached Actions collection is dropped. A null root returns
            /// false and keeps the old dataRoot. The new root gets its listener only when Update_
            /// runs.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry>(newDataRoot);
                    return true;
                }
                return false;
            }
        
            // Update all of the columns / properties of the data objects.
            private void Update_(global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry obj, int phase)
            {
                // Runs before the null check and for every phase. It removes the listener from
                // dataRoot; then, for a non-null obj, it stores obj as dataRoot and subscribes, so
                // repeated calls with the same entry still leave only one subscription.
                bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    // Title and IsEnabled refresh on DATA_CHANGED as well as on full or phase-0
                    // passes; Children below refreshes only on the latter.
                    if ((phase & (DATA_CHANGED | NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Title(obj.Title, phase);
                        Update_IsEnabled(obj.IsEnabled, phase);

                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Children(obj.Children, phase);
                        
                    }
                    // Actions shares the DATA_CHANGED gate, and Update_Actions also moves the
                    // collection listeners to the new Actions object.
                    if ((phase & (DATA_CHANGED | NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Actions(obj.Actions, phase);

                    }
                }
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)element61).DataContext
                if( (phase & (NOT_PHASED | (1 << 0))) != 0 && obj61.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null ) {
                    // Giving the item the entry as DataContext lets its descendant elements
                    // inherit it; a null obj on a full or phase-0 pass clears it.
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_DataContext(obj61.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                }
                // Fixed glyph string; set only on full or phase-0 passes.
                Update_Obvoto_Icons_ObvotoIcons_Prompter_Outlined_L("\uEF37", phase);
            }
            // Update the entity.
            private void Update_Title(string obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)element61).(global::Microsoft.UI.Xaml.Automation.AutomationProperties.Name)
                if ((phase & (DATA_CHANGED | NOT_PHASED | (1 << 0))) != 0) 
                {
                    // The accessible name is set only while the item is still alive; the
                    // EditableTextBlock below is held strongly and is set without that check.
                    if( obj61.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null ) {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(obj61.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                    }
                    // Update:
                    // ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)element64).Text
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_EditableTextBlock_Text(obj64, obj, null);
                }
            }
            // Update the entity.
            private void Update_IsEnabled(bool obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)element61).IsEnabled
                if ((phase & (DATA_CHANGED | NOT_PHASED | (1 << 0))) != 0 && obj61.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                {
                    // Reapplied from PropertyChanged_ whenever the entry reports IsEnabled or an
                    // empty property name.
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj61.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj);
                }
            }
            // Update the entity.
            private void Update_Children(global::System.Collections.Generic.IList<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry> obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)element61).MenuItemsSource
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && obj61.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                {
                    // Children goes to MenuItemsSource as the list object itself and is not
                    // refreshed from change notifications.
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource(obj61.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                }
            }
            // Update the entity.
            private void Update_Obvoto_Icons_ObvotoIcons_Prompter_Outlined_L(string obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.FontIcon)element62).Glyph
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj62, obj, null);
                }
            }
            // Update the entity.
            private void Update_Actions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Helper.IMenuItem> obj, int phase)
            {
                // Called before the gate so the collection listeners always follow the collection
                // passed in; UpdateChildListeners_Actions does nothing when it is the same
                // instance as last time.
                bindingsTracking.UpdateChildListeners_Actions(obj);
                // Update:
                // ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.MenuFlyoutEx)element63).ItemsSource
                if ((phase & (DATA_CHANGED | NOT_PHASED | (1 << 0))) != 0)
                {
                    // The flyout receives the Actions collection object itself.
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_MenuFlyoutEx_ItemsSource(obj63, obj, null);
                }
            }
        
            /// <summary>
            /// Listens on behalf of the bindings: PropertyChanged on the root entry, and
            /// PropertyChanged plus CollectionChanged on its Actions collection. The back link is
            /// weak, so these subscriptions do not keep the bindings object alive. The first call
            /// that finds the owner collected releases the listeners.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class MainView_obj61_BindingsTracking
            {
                global::System.WeakReference<MainView_obj61_Bindings> weakRefToBindingObj;

                /// <summary>
                /// The Actions collection currently subscribed to; compared by reference to decide
                /// whether subscriptions must move.
                /// </summary>
                global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Helper.IMenuItem> cache_Actions;

                public MainView_obj61_BindingsTracking(MainView_obj61_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MainView_obj61_Bindings>(obj);
                }

                /// <summary>
                /// weakRefToBindingObj is nulled before ReleaseAllListeners runs, so the nested
                /// TryGetBindingObject call inside UpdateChildListeners_ returns null at once
                /// instead of recursing.
                /// </summary>
                public MainView_obj61_Bindings TryGetBindingObject()
                {
                    MainView_obj61_Bindings bindingObj = null;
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
                
                /// <summary>
                /// UpdateChildListeners_(null) unsubscribes from dataRoot but leaves the field set,
                /// and it does nothing once the owner is gone. UpdateChildListeners_Actions(null)
                /// unsubscribes from the cached collection whether or not the owner is alive.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_Actions(null);
                }

                /// <summary>
                /// A null or empty property name means every property may have changed, so Title,
                /// IsEnabled and Actions are all refreshed; otherwise only the named one is.
                /// Children is never refreshed from here. Updates carry DATA_CHANGED alone, which
                /// passes only the gates that include it.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainView_obj61_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        // Values come from the event's sender, not from dataRoot; a sender of
                        // another type leaves data null, and nothing updates.
                        global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry data = sender as global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry;
                                                if(string.IsNullOrEmpty(propName))
                        {
                           if(data!=null)
                           {
                                bindingObj.Update_Title(data.Title, DATA_CHANGED);
                                bindingObj.Update_IsEnabled(data.IsEnabled, DATA_CHANGED);
                                bindingObj.Update_Actions(data.Actions, DATA_CHANGED);
                           }
                        }
                        else
                        {
                            // Names are matched exactly and case-sensitively; any other property
                            // name is ignored.
                            switch(propName)
                            {
                                case "Title":
                                {
                                    if(data!=null)
                                    {
                                        bindingObj.Update_Title(data.Title, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "IsEnabled":
                                {
                                    if(data!=null)
                                    {
                                        bindingObj.Update_IsEnabled(data.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "Actions":
                                {
                                    if(data!=null)
                                    {
                                        bindingObj.Update_Actions(data.Actions, DATA_CHANGED);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Moves the single PropertyChanged_ subscription from the current dataRoot to obj.
                /// Removing first means two calls with the same entry do not double-subscribe. With
                /// a null obj the old listener is removed, but dataRoot keeps its value. The entry
                /// must implement INotifyPropertyChanged, or the explicit cast throws
                /// InvalidCastException.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Navigation.DeviceNavigationEntry obj)
                {
                    // Get target instance from weak reference and validity check.
                    Obvoto.Studio.Views.MainView.MainView_obj61_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // Remove any existing listener for "dataRoot".
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        // Add new listener for "dataRoot".
                        if (obj != null)
                        {
                            // Storing obj here makes dataRoot follow each item passed to
                            // ProcessBindings, even for phases that set no control.
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                // Handler for property changing events on type 'global::Obvoto.BaseClasses.WinUI.Helper.IMenuItem'.
                public void PropertyChanged_Actions(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainView_obj61_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        if(string.IsNullOrEmpty(propName))
                        {
                            // All of the properties is updated.
                        }
                    }
                }

                // Handler for passed in observable_Actions collection changing events of type 'global::Obvoto.BaseClasses.WinUI.Helper.IMenuItem'.
                public void CollectionChanged_Actions(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    MainView_obj61_Bindings bindingObj = TryGetBindingObject();
                }

                /// <summary>
                /// Does nothing when obj is the cached instance, so repeated updates with the same
                /// collection keep one subscription each. PropertyChanged is an explicit interface
                /// member of ObservableCollection, which is why it is reached through the cast.
                /// </summary>
                public void UpdateChildListeners_Actions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Helper.IMenuItem> obj)
                {
                    if(obj!=cache_Actions)
                    {
                        if (cache_Actions != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_Actions).PropertyChanged -= PropertyChanged_Actions;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_Actions).CollectionChanged -= CollectionChanged_Actions;
                            // The cache is cleared before obj is checked, so a null obj leaves no
                            // collection tracked.
                            cache_Actions = null;
                        }
                        if (obj != null)
                        {
                            cache_Actions=obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_Actions;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_Actions;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Binds a plain INavigationEntry to a NavigationViewItem with an icon (obj67) and a title
        /// TextBlock (obj68). Only IsEnabled refreshes on change notifications; Title, Children,
        /// DataContext and the glyph are pushed only on full or phase-0 passes.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private class MainView_obj66_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Views.MainView.IMainView_Bindings
        {
            /// <summary>
            /// Current root. It is set by SetDataRoot and by the tracker's UpdateChildListeners_,
            /// and it is kept when a null root arrives.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj66;
            /// <summary>
            /// The icon and text controls are held strongly; the NavigationViewItem in obj66 is
            /// held weakly and rechecked at each use.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj67;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj68;

            /// <summary>
            /// Subscribes to the root's PropertyChanged on behalf of this object through a weak
            /// back link.
            /// </summary>
            private MainView_obj66_BindingsTracking bindingsTracking;

            public MainView_obj66_Bindings()
            {
                this.bindingsTracking = new MainView_obj66_BindingsTracking(this);
            }

            /// <summary>
            /// Ids 66 to 68 fill the fields, and any other id is ignored; the NavigationViewItem is
            /// wrapped in a WeakReference.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 66:
                    this.obj66 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.NavigationViewItem>(target));
                    break;
                case 67:
                    this.obj67 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    break;
                case 68:
                    this.obj68 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }

            /// <summary>
            /// Active until phase 0 of ProcessBindings detaches it; a null NewValue leaves the old
            /// root and the controls unchanged.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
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
        
            /// <summary>
            /// Example: phase 0 passes 1 &lt;&lt; 0 = 1 to Update_, which passes both gates there;
            /// a later call with phase 1 passes 2, which sets no control but still moves the
            /// listener to item.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if( !removedDataContextHandler ) {
                        removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.NavigationViewItem element66 = obj66.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem;
                        if (element66 != null)
                        {
                            element66.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry>(item), 1 << phase);
            }
        
            /// <summary>
            /// Drops the root subscription so a reused container no longer reacts to the previous
            /// entry.
            /// </summary>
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
            
            /// <summary>
            /// NOT_PHASED passes every gate, so this pushes all members of dataRoot, or only
            /// DataContext (to null) and the glyph if no root has been set.
            /// </summary>
            public void Update()
            {
                
                Update_(this.dataRoot, NOT_PHASED);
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



            /// <summary>
            /// Listeners come off the current dataRoot before the new root is stored; a null root
            /// returns false and keeps the old one. The new root is subscribed only when Update_
            /// runs.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry>(newDataRoot);
                    return true;
                }
                return false;
            }
        
            // Update all of the columns / properties of the data objects.
            private void Update_(global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry obj, int phase)
            {
                // Runs for every phase and before the null check, so the PropertyChanged listener
                // always ends up on the latest non-null entry passed in.
                bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    // IsEnabled is the only member here whose gate includes DATA_CHANGED.
                    if ((phase & (DATA_CHANGED | NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);

                    }
                    // Title and Children refresh only on full or phase-0 passes.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_Children(obj.Children, phase);
                        Update_Title(obj.Title, phase);
                    }
                }
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)element66).DataContext
                if( (phase & (NOT_PHASED | (1 << 0))) != 0 && obj66.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null ) {
                    // Descendant elements of the item inherit the entry as their DataContext.
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_DataContext(obj66.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                }
                Update_Obvoto_Icons_ObvotoIcons_Prompter_Outlined_L("\uEF37", phase);
            }
            // Update the entity.
            private void Update_IsEnabled(bool obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)element66).IsEnabled
                if ((phase & (DATA_CHANGED | NOT_PHASED | (1 << 0))) != 0 && obj66.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj66.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj);
                }
            }
            // Update the entity.
            private void Update_Children(global::System.Collections.Generic.IList<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry> obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)element66).MenuItemsSource
                if ((phase & (NOT_PHASED | (1 << 0))) != 0 && obj66.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem != null)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource(obj66.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem, obj, null);
                }
            }
            // Update the entity.
            private void Update_Obvoto_Icons_ObvotoIcons_Prompter_Outlined_L(string obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.FontIcon)element67).Glyph
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj67, obj, null);
                }
            }
            // Update the entity.
            private void Update_Title(string obj, int phase)
            {
                // Update:
                // ((global::Microsoft.UI.Xaml.Controls.TextBlock)element68).Text
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj68, obj, null);
                }
            }
        
            /// <summary>
            /// Uses the same weak back link and root subscription as the obj61 tracker, but it has
            /// no collection to follow, so ReleaseAllListeners only detaches from the root.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class MainView_obj66_BindingsTracking
            {
                global::System.WeakReference<MainView_obj66_Bindings> weakRefToBindingObj;

                public MainView_obj66_BindingsTracking(MainView_obj66_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<MainView_obj66_Bindings>(obj);
                }

                public MainView_obj66_Bindings TryGetBindingObject()
                {
                    MainView_obj66_Bindings bindingObj = null;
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

                /// <summary>
                /// Only a change to IsEnabled, or an empty name meaning all properties, leads to an
                /// update; a changed Title or Children list is not pushed from here.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    MainView_obj66_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry data = sender as global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry;
                                                if(string.IsNullOrEmpty(propName))
                        {
                           if(data!=null)
                           {
                                bindingObj.Update_IsEnabled(data.IsEnabled, DATA_CHANGED);

                           }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsEnabled":
                                {
                                    if(data!=null)
                                    {
                                        bindingObj.Update_IsEnabled(data.IsEnabled, DATA_CHANGED);

                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Removes the listener from dataRoot first, then stores and subscribes to a
                /// non-null obj, so the same entry is never subscribed twice. The entry must
                /// implement INotifyPropertyChanged, or the explicit cast throws.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry obj)
                {
                    // Get target instance from weak reference and validity check.
                    Obvoto.Studio.Views.MainView.MainView_obj66_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // Remove any existing listener for "dataRoot".
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        // Add new listener for "dataRoot".
                        if (obj != null)
                        {
                            // Storing obj keeps dataRoot in step with each item passed to
                            // ProcessBindings.
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        private partial class MainView_obj70_Bindings: global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Views.MainView.IMainView_Bindings
        {
            /// <summary>
            /// Holds the CaptureDeviceNavigationEntry that this template shows; the constants and
            /// the flag below play the same roles as in the other binding classes.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Navigation.CaptureDeviceNavigationEntry dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private bool removedDataContextHandler = false;

            // Fields for each control that has bindings.
            private global::System.WeakReference obj70;
            /// <summary>
            /// Icon and text controls of this template, held strongly; the NavigationViewItem
            /// itself sits weakly in obj70.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj71;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj72;

            private MainView_obj70_BindingsTracking bindingsTracking;

            public MainView_obj70_Bindings()
            {
                // Created with a weak link back to this object, so the tracker does not keep the
                // bindings alive.
                this.bindingsTracking = new MainView_obj70_BindingsTracking(this);
            }
        }
    }
}

#pragma warning restore 1591
