/*
 * Keeps the main page's bindings in step with its view models by subscribing to change events
 * along each bound property path and calling back into the owning MainView_obj1_Bindings. Each
 * UpdateChildListeners_ method moves a subscription from the previously cached object to a new
 * one, and the cache_ fields are the state shared between those methods and the event handlers.
 * PropertyChanged_ handlers read the changed sub-property from the sender, pass it to the matching
 * Update_ method, then call CompleteUpdate; CollectionChanged_ handlers only call CompleteUpdate.
 * RegisterTwoWayListener_ methods work in the other direction, hooking dependency property
 * callbacks on controls so their changes reach UpdateTwoWay_ methods.
 */
namespace Obvoto.Studio.Views
{
    /// <summary>
    /// MainView
    /// </summary>
    public sealed partial class MainView : global::Microsoft.UI.Xaml.Controls.Page, global::Obvoto.BaseClasses.WinUI.Ui.TitleBar.IHasCustomTitleBar, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class MainView_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IMainView_Bindings
        {
            private partial class MainView_obj1_BindingsTracking
            {
                /// <summary>
                /// The RecordingInfoViewModel whose PropertyChanged event is currently hooked; null
                /// means no subscription is held. Each cache_ field below follows the same rule and
                /// is replaced through the UpdateChildListeners_ method with the same suffix, which
                /// compares against it before touching any event.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo;
                /// <summary>
                /// The quality mode list being watched. As an ObservableCollection it is hooked
                /// twice: PropertyChanged covers its own Count and Item[] notifications,
                /// CollectionChanged covers adds, removes, moves, replacements and resets.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode> > cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes;
                /// <summary>
                /// The selected quality mode entry, watched through PropertyChanged so that changes
                /// to the entry's own properties reach the bindings.
                /// </summary>
                private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode> cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode;
                /// <summary>
                /// Root of the ViewModel paths; PropertyChanged_ViewModel reacts to it by
                /// re-reading NavigationViewModel and UpdateViewModel.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.MainViewModel cache_ViewModel;
                /// <summary>
                /// Navigation view model reached through ViewModel; its handler fans out to four
                /// sub-properties, three of which have their own cache field.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Navigation.StudioNavigationViewModel cache_ViewModel_NavigationViewModel;
                /// <summary>
                /// Footer entry list, watched for both property and collection events independently
                /// of the menu list.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry> cache_ViewModel_NavigationViewModel_FooterNavigationViewItems;
                /// <summary>
                /// Menu entry list; replacing it leaves the footer list's subscription untouched,
                /// since each list has its own field and handlers.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry> cache_ViewModel_NavigationViewModel_MenuNavigationViewItems;
                /// <summary>
                /// Selected navigation entry, typed as the interface INavigationEntry; subscribing
                /// requires the concrete entry to implement INotifyPropertyChanged.
                /// </summary>
                private global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry cache_ViewModel_NavigationViewModel_SelectedNavigationEntry;
                /// <summary>
                /// Update view model; its handler forwards a single property, IsBlueDotVisible.
                /// </summary>
                private global::Obvoto.BaseClasses.WinUI.Update.UpdateViewModel cache_ViewModel_UpdateViewModel;
                /// <summary>
                /// Promo view model. Its path does not start at ViewModel, so it is tracked on its
                /// own and is not refreshed when cache_ViewModel changes.
                /// </summary>
                private global::Obvoto.BaseClasses.WinUI.Promo.PromoViewModel cache__promoViewModel;
                /// <summary>
                /// Dismiss command of the promo view model. IAsyncRelayCommand in
                /// CommunityToolkit.Mvvm extends INotifyPropertyChanged, so the cast used on this
                /// field gives a usable reference for any implementation.
                /// </summary>
                private global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache__promoViewModel_DismissSidebarPromoCommand;
                /// <summary>
                /// Moves the PropertyChanged subscription to a new RecordingInfoViewModel. Example:
                /// with A cached, a call with B unhooks A and hooks B; a later call with null
                /// unhooks B and leaves the cache empty; a call with B while B is cached does
                /// nothing.
                /// </summary>
                public void UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_RecordingInfo(global::Obvoto.Studio.ViewModels.AudioVideoInfo.RecordingInfoViewModel obj)
                {
                    // Returning early for the object already cached keeps repeated refreshes from
                    // adding the handler a second time, which would double every notification.
                    if (obj != cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo)
                    {
                        // The old object is detached before the field is overwritten; once its
                        // reference is lost the handler could not be removed, and the old object
                        // would keep calling CompleteUpdate and keep this tracker reachable
                        // through its event.
                        if (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo != null)
                        {
                            (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo;
                            // Cleared here so that a null argument leaves the cache empty rather
                            // than pointing at an object that is no longer hooked.
                            cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo = null;
                        }
                        // Null is an accepted input, meaning the path is broken at this step; the
                        // method then ends with nothing subscribed.
                        if (obj != null)
                        {
                            // The field is set before subscribing, so the cache and the live
                            // subscription refer to the same object.
                            cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo = obj;
                            (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo;
                        }
                    }
                }
                /// <summary>
                /// Handles the quality mode collection's own property notifications. The property
                /// name is not used; one Add on an ObservableCollection raises Count and Item[] and
                /// then CollectionChanged, so this handler and the CollectionChanged one below can
                /// both run for a single edit.
                /// </summary>
                public void PropertyChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // If TryGetBindingObject does not yield a MainView_obj1_Bindings, null
                    // included, the event is dropped without error.
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                        }
                        // Passes DATA_CHANGED, as each change handler in this class does.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Nothing from e is read: whatever the action (Add, Remove, Replace, Move or
                /// Reset), the same CompleteUpdate call is made.
                /// </summary>
                public void CollectionChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Hooks both events an ObservableCollection exposes and unhooks both from the
                /// previous collection; the add and remove pairs must stay matched or one stale
                /// handler would remain attached to the old list.
                /// </summary>
                public void UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode> > obj)
                {
                    if (obj != cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes)
                    {
                        if (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes != null)
                        {
                            (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes;
                            (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes as global::System.Collections.Specialized.INotifyCollectionChanged).CollectionChanged -= CollectionChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes;
                            cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes = obj;
                            (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes;
                            (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes as global::System.Collections.Specialized.INotifyCollectionChanged).CollectionChanged += CollectionChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_QualityModes;
                        }
                    }
                }
                /// <summary>
                /// Any property change on the selected quality mode entry, named or not, ends in
                /// one CompleteUpdate; no Update_ call is made because no deeper path is tracked
                /// from this entry.
                /// </summary>
                public void PropertyChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Swaps the subscription when a different entry object is selected; selecting the
                /// same object again changes nothing.
                /// </summary>
                public void UpdateChildListeners_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.Studio.DataTypes.RecordingQualityMode> obj)
                {
                    if (obj != cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode)
                    {
                        if (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode != null)
                        {
                            (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode;
                            cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode = null;
                        }
                        if (obj != null)
                        {
                            cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode = obj;
                            (cache_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_DeviceSessionRegistry_ActiveController_Info_RecordingInfo_SelectedQualityMode;
                        }
                    }
                }
                /// <summary>
                /// Reacts to the page's MainViewModel: refreshes whichever of its two tracked
                /// children changed, then completes the update.
                /// </summary>
                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        // The values come from sender rather than cache_ViewModel, so they are
                        // read from whichever MainViewModel raised the event; a sender of another
                        // type gives null and skips every Update_ call, though CompleteUpdate
                        // still runs.
                        global::Obvoto.Studio.ViewModels.MainViewModel obj = sender as global::Obvoto.Studio.ViewModels.MainViewModel;
                        // A null or empty name is the INotifyPropertyChanged signal that all
                        // properties may have changed, so both NavigationViewModel and
                        // UpdateViewModel are re-read.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_NavigationViewModel(obj.NavigationViewModel, DATA_CHANGED);
                                bindings.Update_ViewModel_UpdateViewModel(obj.UpdateViewModel, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // A name other than the two cases matches nothing and goes straight to
                            // CompleteUpdate.
                            switch(propName)
                            {
                                case "NavigationViewModel":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_NavigationViewModel(obj.NavigationViewModel, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "UpdateViewModel":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_UpdateViewModel(obj.UpdateViewModel, DATA_CHANGED);
                                    }
                                    break;
                                }
                            }
                        }
                        // Reached for every event that passed the binding check, matched or not,
                        // and after any Update_ calls.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Tracks the ViewModel root. When the page is given a new MainViewModel, the old
                /// one is unhooked so its later changes no longer reach these bindings.
                /// </summary>
                public void UpdateChildListeners_ViewModel(global::Obvoto.Studio.ViewModels.MainViewModel obj)
                {
                    if (obj != cache_ViewModel)
                    {
                        if (cache_ViewModel != null)
                        {
                            (cache_ViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel;
                            cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel = obj;
                            (cache_ViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
                /// <summary>
                /// Reacts to the navigation view model by forwarding whichever of its four bound
                /// properties changed.
                /// </summary>
                public void PropertyChanged_ViewModel_NavigationViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Navigation.StudioNavigationViewModel obj = sender as global::Obvoto.Studio.ViewModels.Navigation.StudioNavigationViewModel;
                        // Empty name: all four values are re-read, in the order footer items, pane
                        // state, menu items, selected entry.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_NavigationViewModel_FooterNavigationViewItems(obj.FooterNavigationViewItems, DATA_CHANGED);
                                // IsNavigationPaneOpen has no cache field or UpdateChildListeners_
                                // method in this class, so its value is forwarded but nothing
                                // inside it is watched.
                                bindings.Update_ViewModel_NavigationViewModel_IsNavigationPaneOpen(obj.IsNavigationPaneOpen, DATA_CHANGED);
                                bindings.Update_ViewModel_NavigationViewModel_MenuNavigationViewItems(obj.MenuNavigationViewItems, DATA_CHANGED);
                                bindings.Update_ViewModel_NavigationViewModel_SelectedNavigationEntry(obj.SelectedNavigationEntry, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                // This case reports a new list instance on the view model; edits
                                // inside an existing list arrive instead through the collection
                                // handlers further down.
                                case "FooterNavigationViewItems":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_NavigationViewModel_FooterNavigationViewItems(obj.FooterNavigationViewItems, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "IsNavigationPaneOpen":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_NavigationViewModel_IsNavigationPaneOpen(obj.IsNavigationPaneOpen, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "MenuNavigationViewItems":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_NavigationViewModel_MenuNavigationViewItems(obj.MenuNavigationViewItems, DATA_CHANGED);
                                    }
                                    break;
                                }
                                // Reports a different selected entry object; changes inside the
                                // same entry arrive through
                                // PropertyChanged_ViewModel_NavigationViewModel_SelectedNavigationEntry.
                                case "SelectedNavigationEntry":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_NavigationViewModel_SelectedNavigationEntry(obj.SelectedNavigationEntry, DATA_CHANGED);
                                    }
                                    break;
                                }
                            }
                        }
                        // Runs once per event, even when the empty-name branch refreshed all four
                        // values.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Follows the navigation view model reached through ViewModel; passing null
                /// unhooks the previous one and leaves nothing attached.
                /// </summary>
                public void UpdateChildListeners_ViewModel_NavigationViewModel(global::Obvoto.Studio.ViewModels.Navigation.StudioNavigationViewModel obj)
                {
                    if (obj != cache_ViewModel_NavigationViewModel)
                    {
                        if (cache_ViewModel_NavigationViewModel != null)
                        {
                            (cache_ViewModel_NavigationViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_NavigationViewModel;
                            cache_ViewModel_NavigationViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_NavigationViewModel = obj;
                            (cache_ViewModel_NavigationViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_NavigationViewModel;
                        }
                    }
                }
                /// <summary>
                /// Property notifications from the footer list itself, such as Count; the name is
                /// ignored and a single CompleteUpdate follows.
                /// </summary>
                public void PropertyChanged_ViewModel_NavigationViewModel_FooterNavigationViewItems(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Footer list edits of any kind lead to CompleteUpdate with no detail from e
                /// passed along.
                /// </summary>
                public void CollectionChanged_ViewModel_NavigationViewModel_FooterNavigationViewItems(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Swaps both event subscriptions when the footer list instance changes; the same
                /// instance again is a no-op, so repeated refreshes add no duplicate handlers.
                /// </summary>
                public void UpdateChildListeners_ViewModel_NavigationViewModel_FooterNavigationViewItems(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry> obj)
                {
                    if (obj != cache_ViewModel_NavigationViewModel_FooterNavigationViewItems)
                    {
                        if (cache_ViewModel_NavigationViewModel_FooterNavigationViewItems != null)
                        {
                            (cache_ViewModel_NavigationViewModel_FooterNavigationViewItems as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_NavigationViewModel_FooterNavigationViewItems;
                            (cache_ViewModel_NavigationViewModel_FooterNavigationViewItems as global::System.Collections.Specialized.INotifyCollectionChanged).CollectionChanged -= CollectionChanged_ViewModel_NavigationViewModel_FooterNavigationViewItems;
                            cache_ViewModel_NavigationViewModel_FooterNavigationViewItems = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_NavigationViewModel_FooterNavigationViewItems = obj;
                            (cache_ViewModel_NavigationViewModel_FooterNavigationViewItems as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_NavigationViewModel_FooterNavigationViewItems;
                            (cache_ViewModel_NavigationViewModel_FooterNavigationViewItems as global::System.Collections.Specialized.INotifyCollectionChanged).CollectionChanged += CollectionChanged_ViewModel_NavigationViewModel_FooterNavigationViewItems;
                        }
                    }
                }
                /// <summary>
                /// Menu list counterpart of the footer property handler; the name is ignored.
                /// </summary>
                public void PropertyChanged_ViewModel_NavigationViewModel_MenuNavigationViewItems(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Menu list edits of any kind lead to CompleteUpdate.
                /// </summary>
                public void CollectionChanged_ViewModel_NavigationViewModel_MenuNavigationViewItems(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Swaps both event subscriptions when the menu list instance changes, unhooking
                /// the old list first so it cannot keep signalling.
                /// </summary>
                public void UpdateChildListeners_ViewModel_NavigationViewModel_MenuNavigationViewItems(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry> obj)
                {
                    if (obj != cache_ViewModel_NavigationViewModel_MenuNavigationViewItems)
                    {
                        if (cache_ViewModel_NavigationViewModel_MenuNavigationViewItems != null)
                        {
                            (cache_ViewModel_NavigationViewModel_MenuNavigationViewItems as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_NavigationViewModel_MenuNavigationViewItems;
                            (cache_ViewModel_NavigationViewModel_MenuNavigationViewItems as global::System.Collections.Specialized.INotifyCollectionChanged).CollectionChanged -= CollectionChanged_ViewModel_NavigationViewModel_MenuNavigationViewItems;
                            cache_ViewModel_NavigationViewModel_MenuNavigationViewItems = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_NavigationViewModel_MenuNavigationViewItems = obj;
                            (cache_ViewModel_NavigationViewModel_MenuNavigationViewItems as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_NavigationViewModel_MenuNavigationViewItems;
                            (cache_ViewModel_NavigationViewModel_MenuNavigationViewItems as global::System.Collections.Specialized.INotifyCollectionChanged).CollectionChanged += CollectionChanged_ViewModel_NavigationViewModel_MenuNavigationViewItems;
                        }
                    }
                }
                /// <summary>
                /// Changes inside the selected navigation entry, whatever the name, lead to one
                /// CompleteUpdate.
                /// </summary>
                public void PropertyChanged_ViewModel_NavigationViewModel_SelectedNavigationEntry(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Called with null when no entry is selected; the previous entry is then unhooked
                /// and nothing new is attached.
                /// </summary>
                public void UpdateChildListeners_ViewModel_NavigationViewModel_SelectedNavigationEntry(global::Obvoto.BaseClasses.WinUI.DataTypes.INavigationEntry obj)
                {
                    if (obj != cache_ViewModel_NavigationViewModel_SelectedNavigationEntry)
                    {
                        if (cache_ViewModel_NavigationViewModel_SelectedNavigationEntry != null)
                        {
                            (cache_ViewModel_NavigationViewModel_SelectedNavigationEntry as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_NavigationViewModel_SelectedNavigationEntry;
                            cache_ViewModel_NavigationViewModel_SelectedNavigationEntry = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_NavigationViewModel_SelectedNavigationEntry = obj;
                            (cache_ViewModel_NavigationViewModel_SelectedNavigationEntry as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_NavigationViewModel_SelectedNavigationEntry;
                        }
                    }
                }
                /// <summary>
                /// Forwards only IsBlueDotVisible from the update view model; with a single tracked
                /// name an if/else-if does the matching, and other names only reach CompleteUpdate.
                /// </summary>
                public void PropertyChanged_ViewModel_UpdateViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not an UpdateViewModel gives null, so the value is not
                        // forwarded.
                        global::Obvoto.BaseClasses.WinUI.Update.UpdateViewModel obj = sender as global::Obvoto.BaseClasses.WinUI.Update.UpdateViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_UpdateViewModel_IsBlueDotVisible(obj.IsBlueDotVisible, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsBlueDotVisible")
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_UpdateViewModel_IsBlueDotVisible(obj.IsBlueDotVisible, DATA_CHANGED);
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Follows the update view model; the same reference twice keeps the existing
                /// subscription as is.
                /// </summary>
                public void UpdateChildListeners_ViewModel_UpdateViewModel(global::Obvoto.BaseClasses.WinUI.Update.UpdateViewModel obj)
                {
                    if (obj != cache_ViewModel_UpdateViewModel)
                    {
                        if (cache_ViewModel_UpdateViewModel != null)
                        {
                            (cache_ViewModel_UpdateViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel_UpdateViewModel;
                            cache_ViewModel_UpdateViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_UpdateViewModel = obj;
                            (cache_ViewModel_UpdateViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel_UpdateViewModel;
                        }
                    }
                }
                /// <summary>
                /// Reacts to the promo view model by forwarding whichever of its three bound
                /// properties changed.
                /// </summary>
                public void PropertyChanged__promoViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.BaseClasses.WinUI.Promo.PromoViewModel obj = sender as global::Obvoto.BaseClasses.WinUI.Promo.PromoViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                // Empty name: destination URL, dismiss command and current promo
                                // are all re-read before the single CompleteUpdate.
                                bindings.Update__promoViewModel_CurrentSidebarDestinationURL(obj.CurrentSidebarDestinationURL, DATA_CHANGED);
                                bindings.Update__promoViewModel_DismissSidebarPromoCommand(obj.DismissSidebarPromoCommand, DATA_CHANGED);
                                bindings.Update__promoViewModel_CurrentSidebarPromo(obj.CurrentSidebarPromo, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "CurrentSidebarDestinationURL":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update__promoViewModel_CurrentSidebarDestinationURL(obj.CurrentSidebarDestinationURL, DATA_CHANGED);
                                    }
                                    break;
                                }
                                // Reports a different command object on the promo view model;
                                // changes of state within the same command come through
                                // PropertyChanged__promoViewModel_DismissSidebarPromoCommand
                                // instead.
                                case "DismissSidebarPromoCommand":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update__promoViewModel_DismissSidebarPromoCommand(obj.DismissSidebarPromoCommand, DATA_CHANGED);
                                    }
                                    break;
                                }
                                case "CurrentSidebarPromo":
                                {
                                    if (obj != null)
                                    {
                                        bindings.Update__promoViewModel_CurrentSidebarPromo(obj.CurrentSidebarPromo, DATA_CHANGED);
                                    }
                                    break;
                                }
                            }
                        }
                        // Runs for every event that passed the binding check, including names that
                        // match no case.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Follows the promo view model; it is unhooked before any replacement, so only one
                /// promo view model drives these bindings at a time.
                /// </summary>
                public void UpdateChildListeners__promoViewModel(global::Obvoto.BaseClasses.WinUI.Promo.PromoViewModel obj)
                {
                    if (obj != cache__promoViewModel)
                    {
                        if (cache__promoViewModel != null)
                        {
                            (cache__promoViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged__promoViewModel;
                            cache__promoViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache__promoViewModel = obj;
                            (cache__promoViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged__promoViewModel;
                        }
                    }
                }
                /// <summary>
                /// The command raises PropertyChanged as its state changes, for example IsRunning
                /// while an execution is in progress; each such change leads to one CompleteUpdate.
                /// </summary>
                public void PropertyChanged__promoViewModel_DismissSidebarPromoCommand(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                    {
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves the subscription to a new command instance, unhooking the previous command
                /// first.
                /// </summary>
                public void UpdateChildListeners__promoViewModel_DismissSidebarPromoCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj)
                {
                    if (obj != cache__promoViewModel_DismissSidebarPromoCommand)
                    {
                        if (cache__promoViewModel_DismissSidebarPromoCommand != null)
                        {
                            (cache__promoViewModel_DismissSidebarPromoCommand as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged__promoViewModel_DismissSidebarPromoCommand;
                            cache__promoViewModel_DismissSidebarPromoCommand = null;
                        }
                        if (obj != null)
                        {
                            cache__promoViewModel_DismissSidebarPromoCommand = obj;
                            (cache__promoViewModel_DismissSidebarPromoCommand as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged__promoViewModel_DismissSidebarPromoCommand;
                        }
                    }
                }
                /// <summary>
                /// Sends changes of a ToggleSwitch's IsOn back through UpdateTwoWay_4_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_4(global::Microsoft.UI.Xaml.Controls.ToggleSwitch sourceObject)
                {
                    // The callback fires on any change of IsOn, including one set by a binding,
                    // not only a user toggle.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.ToggleSwitch.IsOnProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        // The lambda captures this, so the tracker stays reachable while the
                        // control holds the callback; when no bindings object is available the
                        // change is ignored.
                        if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_4_IsOn();
                        }
                    });
                }
                /// <summary>
                /// Sends changes of another ToggleSwitch's IsOn back through UpdateTwoWay_5_IsOn;
                /// the listener is keyed by the number in its name.
                /// </summary>
                public void RegisterTwoWayListener_5(global::Microsoft.UI.Xaml.Controls.ToggleSwitch sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.ToggleSwitch.IsOnProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_5_IsOn();
                        }
                    });
                }
                /// <summary>
                /// Sends IsOn changes of a third ToggleSwitch back through UpdateTwoWay_6_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_6(global::Microsoft.UI.Xaml.Controls.ToggleSwitch sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.ToggleSwitch.IsOnProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_6_IsOn();
                        }
                    });
                }
                /// <summary>
                /// Watches Selector.SelectedItemProperty on a ComboBoxEx and sends each change to
                /// UpdateTwoWay_10_SelectedItem.
                /// </summary>
                public void RegisterTwoWayListener_10(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_10_SelectedItem();
                        }
                    });
                }
                /// <summary>
                /// Same SelectedItem listener for a second ComboBoxEx, routed to
                /// UpdateTwoWay_11_SelectedItem.
                /// </summary>
                public void RegisterTwoWayListener_11(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_11_SelectedItem();
                        }
                    });
                }
                /// <summary>
                /// Same SelectedItem listener for a third ComboBoxEx, routed to
                /// UpdateTwoWay_12_SelectedItem.
                /// </summary>
                public void RegisterTwoWayListener_12(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_12_SelectedItem();
                        }
                    });
                }
                /// <summary>
                /// Registers two separate callbacks on one NavigationView, so a pane open or close
                /// and a selection change each trigger only their own write-back method.
                /// </summary>
                public void RegisterTwoWayListener_89(global::Microsoft.UI.Xaml.Controls.NavigationView sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpenProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_89_IsPaneOpen();
                        }
                    });
                    // A change of the NavigationView's SelectedItem triggers
                    // UpdateTwoWay_89_SelectedItem.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NavigationView.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        if (this.TryGetBindingObject() is MainView_obj1_Bindings bindings)
                        {
                            bindings.UpdateTwoWay_89_SelectedItem();
                        }
                    });
                }
            }
            /// <summary>
            /// Delegate type for a method that takes an int phase and returns nothing.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }
    }
}
