/*
 * Keeps MainView's navigation menu items in step with their view-model entries: each binding class
 * is wired to its template's named elements by Connect, takes a data root from ProcessBindings,
 * DataContextChangedHandler or Update, and pushes values to those elements through the
 * XamlBindingSetters helpers in Update_. A bitmask decides which values a pass writes: NOT_PHASED
 * for a full update, a single load-phase bit for list-driven passes, and DATA_CHANGED for passes
 * triggered by PropertyChanged. A tracking object per binding class subscribes to the data root's
 * PropertyChanged and routes named changes back to the matching Update_ helper. The two sidebar
 * classes also register a dependency-property callback so a change to the NavigationViewItem's
 * IsSelected is written back to the entry. Connect must run before any update, since the setters
 * read the element fields it fills.
 */
namespace Obvoto.Studio.Views
{
    public sealed partial class MainView : global::Microsoft.UI.Xaml.Controls.Page, global::Obvoto.BaseClasses.WinUI.Ui.TitleBar.IHasCustomTitleBar, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class MainView_obj18_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMainView_Bindings
        {
            private partial class MainView_obj18_BindingsTracking
            {
                /// <summary>
                /// Retrieves the associated binding class for the template.
                /// </summary>
                public global::Obvoto.Studio.Views.MainView.MainView_obj18_Bindings TryGetBindingObject()
                {
                    // The tracker holds its binding object only weakly, so a data source that
                    // keeps this tracker alive through its PropertyChanged subscription does not
                    // also keep the binding object alive; null comes back once that object has
                    // been collected.
                    global::Obvoto.Studio.Views.MainView.MainView_obj18_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The Binding object has been collected.
                            weakRefToBindingObj = null;
                            // The weak reference is already cleared at this point, so the nested
                            // TryGetBindingObject call returns null, the release finds nothing to
                            // do, and the recursion stops after one level.
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Indicates that bindings from the template have gone away, for example the
                /// generated Recycle method is invoked on an x:Bind DataTemplate.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    // Passing null makes UpdateChildListeners_ detach from the current data root
                    // without attaching to a new one.
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Handler for PropertyChanged events from x:Bind class data sources.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj18_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of any other type gives null here, and then no branch below
                        // updates anything.
                        global::Obvoto.Studio.ViewModels.Navigation.MarketplaceLoginNavigationEntry obj = sender as global::Obvoto.Studio.ViewModels.Navigation.MarketplaceLoginNavigationEntry;
                        // A null or empty property name means any property may have changed, so
                        // all five bound values are re-read; DATA_CHANGED marks these as
                        // change-driven passes rather than load phases.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_SignedInVisibility(obj.SignedInVisibility, DATA_CHANGED);
                                bindings.Update_SignedOutVisibility(obj.SignedOutVisibility, DATA_CHANGED);
                                bindings.Update_UserInitials(obj.UserInitials, DATA_CHANGED);
                                bindings.Update_UserAvatarImage(obj.UserAvatarImage, DATA_CHANGED);
                                bindings.Update_Title(obj.Title, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Property names without a case fall to default and are ignored,
                            // because no binding in this class reads them.
                            switch(propName)
                            {
                                case "SignedInVisibility":
                                    if (obj != null)
                                    {
                                        bindings.Update_SignedInVisibility(obj.SignedInVisibility, DATA_CHANGED);
                                    }
                                    break;
                                case "SignedOutVisibility":
                                    if (obj != null)
                                    {
                                        bindings.Update_SignedOutVisibility(obj.SignedOutVisibility, DATA_CHANGED);
                                    }
                                    break;
                                case "UserInitials":
                                    if (obj != null)
                                    {
                                        bindings.Update_UserInitials(obj.UserInitials, DATA_CHANGED);
                                    }
                                    break;
                                case "UserAvatarImage":
                                    if (obj != null)
                                    {
                                        bindings.Update_UserAvatarImage(obj.UserAvatarImage, DATA_CHANGED);
                                    }
                                    break;
                                case "Title":
                                    if (obj != null)
                                    {
                                        bindings.Update_Title(obj.Title, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Moves the PropertyChanged subscription from the binding's current dataRoot to
                /// obj.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Navigation.MarketplaceLoginNavigationEntry obj)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj18_Bindings binding = TryGetBindingObject();
                    if (binding != null)
                    {
                        // Removing the handler first keeps at most one subscription per source;
                        // without it, refreshing the same root would attach PropertyChanged_ twice
                        // and every change would be applied twice.
                        if (binding.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)binding.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        // For null the old root stays in dataRoot but is left unsubscribed, which
                        // is how ReleaseAllListeners stops tracking.
                        if (obj != null)
                        {
                            binding.dataRoot = obj;
                            // The switch has only a default arm, so any non-null obj is subscribed
                            // through INotifyPropertyChanged; the explicit cast throws
                            // InvalidCastException if obj does not implement that interface.
                            switch(binding.dataRoot)
                            {
                                default:
                                    ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                                    break;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Binds one sidebar menu template: a NavigationViewItem (connection 33) whose IsEnabled,
        /// IsSelected, MenuItemsSource and DataContext follow a SidebarNavigationEntry, a FontIcon
        /// (34) given a fixed glyph, and a TextBlock (35) showing the entry's Title. IsSelected
        /// also flows back from the control to the entry.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class MainView_obj33_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMainView_Bindings
        {
            /// <summary>
            /// The entry currently bound; SetDataRoot replaces it, and the tracker also writes it
            /// when it subscribes.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry dataRoot;
            /// <summary>
            /// Set after the first full or phase-0 update; while it is false,
            /// UpdateTwoWay_33_IsSelected ignores control changes and Initialize still runs a full
            /// Update.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// NOT_PHASED is int.MinValue (only bit 31 set) and DATA_CHANGED is bit 30, both above
            /// the low bits that load phases use as 1 &lt;&lt; phase, so each kind of pass can be
            /// told apart in one int.
            /// </summary>
            private const int NOT_PHASED = -1 << 31;
            private const int DATA_CHANGED = 1 << 30;
            /// <summary>
            /// Lets ProcessBindings detach the DataContextChanged handler only on its first phase-0
            /// call.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The NavigationViewItem is held weakly so this object does not keep it alive; every
            /// use checks Target and skips its setter if the item is gone. The icon and text
            /// elements are held strongly.
            /// </summary>
            private global::System.WeakReference obj33;

            private global::Microsoft.UI.Xaml.Controls.FontIcon obj34;

            private global::Microsoft.UI.Xaml.Controls.TextBlock obj35;

            private global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings.MainView_obj33_BindingsTracking bindingsTracking;

            public MainView_obj33_Bindings()
            {
                // The tracker is created here with a reference back to this object, so it exists
                // before Connect registers the two-way listener.
                bindingsTracking = new global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings.MainView_obj33_BindingsTracking(this);
            }

            /// <summary>
            /// Connect will be called once for each element in the template that has a name, to
            /// associate that object with its name in the binding class.
            /// </summary>
            public void Connect(int connectionId, object target) 
            {
                // Ids match the template's named elements; any other id is ignored.
                switch(connectionId)
                    {
                        case 33:
                            {
                                this.obj33 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.NavigationViewItem>(target));
                                // The IsSelected callback is attached at connection time, so user
                                // selection can be written back once initialized is set.
                                bindingsTracking.RegisterTwoWayListener_33(obj33.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem);
                            }
                            break;
                        case 34:
                            {
                                this.obj34 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                            }
                            break;
                        case 35:
                            {
                                this.obj35 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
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
                // No element here has its own binding connector, so null is returned for every id.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            /// <summary>
            /// Handles data context changes before the list takes over through ProcessBindings; a
            /// null new value makes SetDataRoot return false, so no refresh follows.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // This may be null if resetting
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            /// <summary>
            /// Adapter for ContainerContentChanging: forwards item, index and phase (cast from its
            /// unsigned type) and returns the next phase to request, which is always -1 here.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting only drops the PropertyChanged listener; values already set on the
            /// elements stay until the next ProcessBindings.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Phase 0 sets the data root and marks the binding initialized; every phase then calls
            /// Update_ with the single bit 1 &lt;&lt; phase. Example: phase 0 gives mask 1, which
            /// passes every setter check; phase 1 gives 2, which matches no mask, so only the
            /// listener swap runs.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                // -1 requests no later phase, as no binding in this template is deferred past
                // phase 0.
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // From the first phase-0 call on, the data root comes only through
                    // ProcessBindings, so the DataContextChanged route is removed once.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        if (obj33.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem figureParameterx1)
                        {
                            figureParameterx1.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
    
                }
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry>(item), 1 << phase);
                
            }
            // Recycle - this object is being reused in the container pool.
            public void Recycle()
            {
                // Only the PropertyChanged subscription is dropped; dataRoot and initialized keep
                // their values.
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs a full Update only if neither Update nor a phase-0 pass has happened yet.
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
                // NOT_PHASED shares its bit with every mask tested in Update_ and its helpers, so
                // a full pass sets all bound values from dataRoot.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Clearing initialized also turns off two-way write-back and makes a later
                // Initialize refresh everything.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element of this template is loaded on demand, so every id is rejected with
                // ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            public bool SetDataRoot(object newDataRoot)
            {
                // The old root is unsubscribed before it is replaced, so an entry that has been
                // swapped out no longer drives this item.
                bindingsTracking.ReleaseAllListeners();
                // On null, the previous dataRoot stays in place though already unsubscribed, and
                // false tells callers to skip the refresh.
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Update_ all of the bindings based on the specified phase
            /// </summary>
            private void Update_(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry obj, int phase)
            {
                // Subscribes to obj first, so its later PropertyChanged events come back through
                // the tracker as DATA_CHANGED passes.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // IsEnabled and IsSelected pass for full updates, property changes and phase
                    // 0; ListedChildren and Title only for full updates and phase 0, so they are
                    // set when the item loads and not on change.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_IsSelected(obj.IsSelected, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ListedChildren(obj.ListedChildren, phase);
                        Update_Title((global::System.String) obj.Title, phase);
                    }
                }
                // DataContext is set even when obj is null, which clears the item's context.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (obj33.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem baseFig)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_DataContext(baseFig, obj, null);
                    }
                }
                // The glyph is a constant, written on each full or phase-0 pass.
                Update_Obvoto_Icons_ObvotoIcons_Info_Outlined_M((global::System.String) "\uEC7A", phase);
            }
            /// <summary>
            /// Each helper repeats the phase test because PropertyChanged_ calls it directly with
            /// DATA_CHANGED, without going through Update_.
            /// </summary>
            private void Update_IsEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (obj33.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem load_bound_NavigationViewItem_Control_IsEnabled_Mode_OneWay)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(load_bound_NavigationViewItem_Control_IsEnabled_Mode_OneWay, obj);
                    }
                }
            }
            private void Update_IsSelected(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (obj33.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem NavigationViewItemBase_IsSelected_UseTwoWay_ModeOneWay_GetMethod)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItemBase_IsSelected(NavigationViewItemBase_IsSelected_UseTwoWay_ModeOneWay_GetMethod, obj);
                    }
                }
            }
            /// <summary>
            /// The entry's children collection becomes the item's MenuItemsSource, which supplies
            /// the nested menu items.
            /// </summary>
            private void Update_ListedChildren(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (obj33.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem load_bound_NavigationViewItem_MenuItemsSource_Mode_OneWay)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource(load_bound_NavigationViewItem_MenuItemsSource_Mode_OneWay, obj, null);
                    }
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Info_Outlined_M(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj34, obj, null);
                }
            }
            private void Update_Title(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj35, obj, null);
                }
            }
            /// <summary>
            /// Copies the control's IsSelected back to the entry; the check stops changes made
            /// before initialization, or with no entry bound, from being written.
            /// </summary>
            private void UpdateTwoWay_33_IsSelected()
            {
                if (initialized && dataRoot != null)
                {
                    if (obj33.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem baseFig)
                    {
                        // If the entry raises PropertyChanged for IsSelected, PropertyChanged_
                        // passes the same value back to the control through Update_IsSelected.
                        dataRoot.IsSelected = baseFig.IsSelected;
                    }
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class MainView_obj33_BindingsTracking
            {
                /// <summary>
                /// Weak so that subscribing this tracker to an entry does not keep the binding
                /// object alive; set to null once the target is found collected.
                /// </summary>
                private global::System.WeakReference<global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings> weakRefToBindingObj; 

                public MainView_obj33_BindingsTracking(global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings>(obj);
                }
                /// <summary>
                /// Retrieves the associated binding class for the template.
                /// </summary>
                public global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings TryGetBindingObject()
                {
                    // Returns null once the binding object is gone, and from then on stops
                    // consulting the weak reference at all.
                    global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The Binding object has been collected.
                            weakRefToBindingObj = null;
                            // With the field already null, the nested lookup in this release
                            // returns null at once, so the call ends there.
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Indicates that bindings from the template have gone away, for example the
                /// generated Recycle method is invoked on an x:Bind DataTemplate.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    // Null detaches from the current root and attaches to nothing.
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Handler for PropertyChanged events from x:Bind class data sources.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender of another type yields null, and no setter runs.
                        global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry obj = sender as global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry;
                        // A null or empty name refreshes both tracked properties; ListedChildren
                        // and Title are not tracked here, so they change only on the next full or
                        // phase-0 pass.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                bindings.Update_IsSelected(obj.IsSelected, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names other than IsEnabled and IsSelected are ignored.
                            switch(propName)
                            {
                                case "IsEnabled":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsSelected":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsSelected(obj.IsSelected, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Removes the handler from the current root before adding it to obj, so no root
                /// ever carries two copies of PropertyChanged_.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry obj)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings binding = TryGetBindingObject();
                    if (binding != null)
                    {
                        if (binding.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)binding.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        // For null, dataRoot is left as it is but no longer subscribed.
                        if (obj != null)
                        {
                            binding.dataRoot = obj;
                            // Only a default arm, so every non-null entry is subscribed; the cast
                            // throws InvalidCastException if the entry lacks
                            // INotifyPropertyChanged.
                            switch(binding.dataRoot)
                            {
                                default:
                                    ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Watches the control's IsSelected dependency property; the callback looks up the
                /// binding object through the weak reference on each change, so it does nothing
                /// once that object is collected.
                /// </summary>
                public void RegisterTwoWayListener_33(global::Microsoft.UI.Xaml.Controls.NavigationViewItem sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelectedProperty,
                       (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) => 
                       {
                             global::Obvoto.Studio.Views.MainView.MainView_obj33_Bindings bindings = TryGetBindingObject();
                             if (bindings != null)
                             {
                                 bindings.UpdateTwoWay_33_IsSelected();
                             }
                       }
                    );
                }
            }
        }

        /// <summary>
        /// Same structure as the connection-33 class for a second sidebar entry template:
        /// NavigationViewItem 37, FontIcon 38 with its own fixed glyph, and TextBlock 39 for the
        /// Title; each instance keeps its own state.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private class MainView_obj37_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMainView_Bindings
        {
            /// <summary>
            /// Entry bound to this item; replaced by SetDataRoot and by the tracker's
            /// UpdateChildListeners_.
            /// </summary>
            private global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry dataRoot;
            private bool initialized = false;
            /// <summary>
            /// Bit 31 marks full updates and bit 30 change-driven ones, clear of the low bits used
            /// by load phases.
            /// </summary>
            private const int NOT_PHASED = -1 << 31;
            private const int DATA_CHANGED = 1 << 30;
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The NavigationViewItem is referenced weakly; setters test Target on each use and
            /// skip if the item is gone.
            /// </summary>
            private global::System.WeakReference obj37;

            private global::Microsoft.UI.Xaml.Controls.FontIcon obj38;

            private global::Microsoft.UI.Xaml.Controls.TextBlock obj39;

            private global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings.MainView_obj37_BindingsTracking bindingsTracking;

            public MainView_obj37_Bindings()
            {
                // The tracker must exist before Connect, which registers the IsSelected listener
                // through it.
                bindingsTracking = new global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings.MainView_obj37_BindingsTracking(this);
            }

            /// <summary>
            /// Connect will be called once for each element in the template that has a name, to
            /// associate that object with its name in the binding class.
            /// </summary>
            public void Connect(int connectionId, object target) 
            {
                // Unknown connection ids fall through to default and are ignored.
                switch(connectionId)
                    {
                        case 37:
                            {
                                this.obj37 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.NavigationViewItem>(target));
                                // The two-way IsSelected callback is attached as soon as the item
                                // is connected.
                                bindingsTracking.RegisterTwoWayListener_37(obj37.Target as global::Microsoft.UI.Xaml.Controls.NavigationViewItem);
                            }
                            break;
                        case 38:
                            {
                                this.obj38 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                            }
                            break;
                        case 39:
                            {
                                this.obj39 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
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
                // Null for every id, as no element here has a nested connector.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            /// <summary>
            /// A null new context makes SetDataRoot return false, so the item keeps its current
            /// values.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // This may be null if resetting
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // nextPhase comes back as -1, meaning no further phase is needed.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Example: phase 0 gives mask 1 and every setter runs; phase 2 gives mask 4, which no
            /// check accepts, so only the listener swap in Update_ happens.
            /// </summary>
            public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // The first phase-0 call detaches DataContextChanged once; later calls skip
                    // this block.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        if (obj37.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem figureParameterx1)
                        {
                            figureParameterx1.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    // Marks initialized, so Initialize will not repeat a full update and two-way
                    // write-back is now allowed.
                    initialized = true;
    
                }
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry>(item), 1 << phase);
                
            }
            // Recycle - this object is being reused in the container pool.
            public void Recycle()
            {
                // Drops the subscription only; values already on the elements remain.
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                // Skipped once a full Update or a phase-0 pass has run.
                if (!initialized)
                {
                    Update();
                }
            }

            public void Update()
            {
                // int.MinValue passes every check in Update_ and its helpers, so all values are
                // set.
                Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Also blocks two-way write-back until the next update sets initialized again.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no on-demand elements, so every id throws.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            public bool SetDataRoot(object newDataRoot)
            {
                // Unsubscribes the outgoing root before replacing it.
                bindingsTracking.ReleaseAllListeners();
                // Null keeps the old dataRoot, already unsubscribed, and returns false so callers
                // skip the refresh.
                if (newDataRoot != null)
                {
                    dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry>(newDataRoot);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Update_ all of the bindings based on the specified phase
            /// </summary>
            private void Update_(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry obj, int phase)
            {
                // Re-subscribes to obj so later property changes are routed back as DATA_CHANGED
                // passes.
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Mask example: DATA_CHANGED (1 << 30) passes this first check but not the one
                    // below, so a property change updates IsEnabled and IsSelected and leaves
                    // ListedChildren and Title alone.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsEnabled(obj.IsEnabled, phase);
                        Update_IsSelected(obj.IsSelected, phase);
                    }
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_ListedChildren(obj.ListedChildren, phase);
                        Update_Title((global::System.String) obj.Title, phase);
                    }
                }
                // A null obj still reaches this setter and clears the item's DataContext.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (obj37.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem baseFig)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_DataContext(baseFig, obj, null);
                    }
                }
                // Constant glyph for this item's icon, written on full and phase-0 passes.
                Update_Obvoto_Icons_ObvotoIcons_Hotkey_Outlined_L((global::System.String) "\uEC6B", phase);
            }
            /// <summary>
            /// Repeats the phase test because PropertyChanged_ calls this helper directly.
            /// </summary>
            private void Update_IsEnabled(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (obj37.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem load_bound_NavigationViewItem_Control_IsEnabled_Mode_OneWay)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(load_bound_NavigationViewItem_Control_IsEnabled_Mode_OneWay, obj);
                    }
                }
            }
            private void Update_IsSelected(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (obj37.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem NavigationViewItemBase_IsSelected_UseTwoWay_ModeOneWay_GetMethod)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItemBase_IsSelected(NavigationViewItemBase_IsSelected_UseTwoWay_ModeOneWay_GetMethod, obj);
                    }
                }
            }
            /// <summary>
            /// Binds the entry's children as the nested menu items of this NavigationViewItem.
            /// </summary>
            private void Update_ListedChildren(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry> obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    if (obj37.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem load_bound_NavigationViewItem_MenuItemsSource_Mode_OneWay)
                    {
                        global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NavigationViewItem_MenuItemsSource(load_bound_NavigationViewItem_MenuItemsSource_Mode_OneWay, obj, null);
                    }
                }
            }
            private void Update_Obvoto_Icons_ObvotoIcons_Hotkey_Outlined_L(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj38, obj, null);
                }
            }
            private void Update_Title(global::System.String obj, int phase)
            {
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    global::Obvoto.Studio.Views.MainView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj39, obj, null);
                }
            }
            /// <summary>
            /// Writes the control's IsSelected back to the entry only when initialized and an entry
            /// is bound.
            /// </summary>
            private void UpdateTwoWay_37_IsSelected()
            {
                if (initialized && dataRoot != null)
                {
                    if (obj37.Target is global::Microsoft.UI.Xaml.Controls.NavigationViewItem baseFig)
                    {
                        dataRoot.IsSelected = baseFig.IsSelected;
                    }
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class MainView_obj37_BindingsTracking
            {
                /// <summary>
                /// Weak so the entry's PropertyChanged subscription does not keep the binding
                /// object alive.
                /// </summary>
                private global::System.WeakReference<global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings> weakRefToBindingObj; 

                public MainView_obj37_BindingsTracking(global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings>(obj);
                }
                /// <summary>
                /// Retrieves the associated binding class for the template.
                /// </summary>
                public global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings TryGetBindingObject()
                {
                    // Returns null once the binding object has been collected.
                    global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The Binding object has been collected.
                            weakRefToBindingObj = null;
                            // The field is already null, so this release's own lookup finds
                            // nothing and returns.
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Indicates that bindings from the template have gone away, for example the
                /// generated Recycle method is invoked on an x:Bind DataTemplate.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    // Null means detach from the current root and attach to nothing.
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Handler for PropertyChanged events from x:Bind class data sources.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // Any other sender type gives null, and nothing is updated.
                        global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry obj = sender as global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry;
                        // Null or empty name refreshes both tracked properties at once.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                bindings.Update_IsSelected(obj.IsSelected, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsEnabled":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsEnabled(obj.IsEnabled, DATA_CHANGED);
                                    }
                                    break;
                                case "IsSelected":
                                    if (obj != null)
                                    {
                                        bindings.Update_IsSelected(obj.IsSelected, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Moves the PropertyChanged subscription from the current dataRoot to obj,
                /// removing before adding so a root is never subscribed twice.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar.SidebarNavigationEntry obj)
                {
                    global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings binding = TryGetBindingObject();
                    if (binding != null)
                    {
                        if (binding.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)binding.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        // For null, dataRoot is left unchanged but unsubscribed.
                        if (obj != null)
                        {
                            binding.dataRoot = obj;
                            // Only a default arm; every non-null entry is subscribed, and the cast
                            // throws InvalidCastException if it lacks INotifyPropertyChanged.
                            switch(binding.dataRoot)
                            {
                                default:
                                    ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// The callback fires on each IsSelected change of the control and looks the
                /// binding object up weakly, so it becomes a no-op after collection.
                /// </summary>
                public void RegisterTwoWayListener_37(global::Microsoft.UI.Xaml.Controls.NavigationViewItem sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelectedProperty,
                       (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) => 
                       {
                             global::Obvoto.Studio.Views.MainView.MainView_obj37_Bindings bindings = TryGetBindingObject();
                             if (bindings != null)
                             {
                                 bindings.UpdateTwoWay_37_IsSelected();
                             }
                       }
                    );
                }
            }
        }
    }
}
