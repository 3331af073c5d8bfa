/*
 * Keeps a CustomEDIDSettingViewModel data root in sync with its template by listening to change
 * events at three levels: the view model itself, its AudioVideoState, and its Source collection of
 * EDID models. Each handler maps a property name to an Update_ call on the binding object with
 * DATA_CHANGED, and an empty name refreshes every property that handler knows. The tracker reaches
 * the binding object only through a weak reference. Once that object is gone, the next event drops
 * the AudioVideoState and Source subscriptions. Two-way listeners on the DeviceSetting toggle and
 * on the GroupedListView selection send control changes back through UpdateTwoWay_ methods.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;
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

namespace Obvoto.Studio.Ui
{
  public partial class CommonDataTemplates
  {
    private partial class CommonDataTemplates_obj19_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICommonDataTemplates_Bindings
    {
        /// <summary>
        /// Caches the AudioVideoState and Source objects it is subscribed to, so that each
        /// UpdateChildListeners_ call can unsubscribe the old object before subscribing the new
        /// one.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private class CommonDataTemplates_obj19_BindingsTracking 
        {
            /// <summary>
            /// Weak so that subscriptions held by view models do not keep the binding object alive.
            /// </summary>
            private global::System.WeakReference<CommonDataTemplates_obj19_Bindings> weakRefToBindingObj;
            /// <summary>
            /// Objects currently subscribed to; null means no subscription at that level.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState;
            private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.Models.EDID.IEDIDModel> cache_Source;

            public CommonDataTemplates_obj19_BindingsTracking(CommonDataTemplates_obj19_Bindings obj)
            {
              // Only a weak link is stored; the binding object owns this tracker, not the other
              // way round.
              weakRefToBindingObj = new global::System.WeakReference<CommonDataTemplates_obj19_Bindings>(obj);
            }

            public CommonDataTemplates_obj19_Bindings TryGetBindingObject()
            {
                CommonDataTemplates_obj19_Bindings bindingObject = null;
                // Once the target is found collected the reference is set to null, so later calls
                // return null at once without releasing again.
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
                // Passing null makes these two methods unsubscribe and clear their caches.
                UpdateChildListeners_AudioVideoState(null);
                UpdateChildListeners_Source(null);
            }

            public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                // Every handler starts with this lookup; a null result means the binding object is
                // gone and the event is ignored.
                CommonDataTemplates_obj19_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    // An event from a sender of another type falls through each branch without
                    // updating anything.
                    var senderAsCustomEDIDSettingViewModel = sender as global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel;
                    // By INotifyPropertyChanged convention an empty or null name means everything
                    // changed, so all six bound values are re-read.
                    if (string.IsNullOrEmpty(propName))
                    {
                        if (senderAsCustomEDIDSettingViewModel != null) 
                        {
                           bindings.Update_AudioVideoState(senderAsCustomEDIDSettingViewModel.AudioVideoState, DATA_CHANGED);
                           bindings.Update_IsCustomEDIDEnabled(senderAsCustomEDIDSettingViewModel.IsCustomEDIDEnabled, DATA_CHANGED);
                           bindings.Update_IsEDIDPickerEnabled(senderAsCustomEDIDSettingViewModel.IsEDIDPickerEnabled, DATA_CHANGED);
                           bindings.Update_IsSelectionInProgress(senderAsCustomEDIDSettingViewModel.IsSelectionInProgress, DATA_CHANGED);
                           bindings.Update_Source(senderAsCustomEDIDSettingViewModel.Source, DATA_CHANGED);
                           bindings.Update_SelectedEDIDModel(senderAsCustomEDIDSettingViewModel.SelectedEDIDModel, DATA_CHANGED);
                        }
                    } else {
                        // Names are compared exactly and case-sensitively; any other name does
                        // nothing.
                        if (propName == "AudioVideoState") {
                          if (senderAsCustomEDIDSettingViewModel != null) 
                          {
                            bindings.Update_AudioVideoState(senderAsCustomEDIDSettingViewModel.AudioVideoState, DATA_CHANGED);
                          }
                        }
                        else if (propName == "IsCustomEDIDEnabled") {
                          if (senderAsCustomEDIDSettingViewModel != null) 
                          {
                            bindings.Update_IsCustomEDIDEnabled(senderAsCustomEDIDSettingViewModel.IsCustomEDIDEnabled, DATA_CHANGED);
                          }
                        }
                        else if (propName == "IsEDIDPickerEnabled") {
                          if (senderAsCustomEDIDSettingViewModel != null) 
                          {
                            bindings.Update_IsEDIDPickerEnabled(senderAsCustomEDIDSettingViewModel.IsEDIDPickerEnabled, DATA_CHANGED);
                          }
                        }
                        else if (propName == "IsSelectionInProgress") {
                          if (senderAsCustomEDIDSettingViewModel != null) 
                          {
                            bindings.Update_IsSelectionInProgress(senderAsCustomEDIDSettingViewModel.IsSelectionInProgress, DATA_CHANGED);
                          }
                        }
                        else if (propName == "Source") {
                          if (senderAsCustomEDIDSettingViewModel != null) 
                          {
                            bindings.Update_Source(senderAsCustomEDIDSettingViewModel.Source, DATA_CHANGED);
                          }
                        }
                        else if (propName == "SelectedEDIDModel") {
                          if (senderAsCustomEDIDSettingViewModel != null) 
                          {
                            bindings.Update_SelectedEDIDModel(senderAsCustomEDIDSettingViewModel.SelectedEDIDModel, DATA_CHANGED);
                          }
                        }
                }
                }
            }

            /// <summary>
            /// Moves the root subscription from the current dataRoot to obj. It does nothing when
            /// the binding object has been collected.
            /// </summary>
            public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Video.CustomEDIDSettingViewModel obj)
            {
                CommonDataTemplates_obj19_Bindings bindings = TryGetBindingObject(); 
                // The old handler is removed before the new one is added, so passing the current
                // root again still leaves exactly one subscription.
                if (bindings != null)
                {
                  // Remove old obj PropertyChanged listener
                  if (bindings.dataRoot != null)
                  {
                      ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                  }

                  // Add new obj PropertyChanged listener
                  if (obj != null)
                  {      
                      // dataRoot is replaced only for a non-null obj, so a null call unsubscribes
                      // without clearing the stored root.
                      bindings.dataRoot = obj;
                      ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                  }
                }
            }

            /// <summary>
            /// Only IsModifyingSettingsAllowed is followed on AudioVideoState; an empty name
            /// refreshes that same value.
            /// </summary>
            public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                CommonDataTemplates_obj19_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    var senderAsIAudioVideoState = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
                    if (string.IsNullOrEmpty(propName)) 
                    {
                        if (senderAsIAudioVideoState != null)
                        {
                            bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(senderAsIAudioVideoState.IsModifyingSettingsAllowed, DATA_CHANGED);
                        }
                    } 
                    else if (propName == "IsModifyingSettingsAllowed") {
                        if (senderAsIAudioVideoState != null)
                        {
                            bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(senderAsIAudioVideoState.IsModifyingSettingsAllowed, DATA_CHANGED);
                        }
                    }
                }
            }

            public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
            {
                // Reference comparison: passing the cached object again does nothing. For example,
                // a view model that reports AudioVideoState as changed but keeps the same instance
                // keeps its single subscription.
                if (obj != this.cache_AudioVideoState)
                {
                    // Remove old obj PropertyChanged listener.
                    if ( this.cache_AudioVideoState != null ) 
                    { 
                        this.cache_AudioVideoState.PropertyChanged -= PropertyChanged_AudioVideoState;
                        // Cleared before the new object is examined, so a null obj leaves the
                        // cache empty.
                        this.cache_AudioVideoState = null;
                    }

                    // Add new obj PropertyChanged listener.
                    if (obj != null)
                    {
                        // Cached before subscribing so that the next call can find and remove this
                        // handler.
                        this.cache_AudioVideoState = obj;
                        obj.PropertyChanged += PropertyChanged_AudioVideoState;
                    }
                }
            }

            /// <summary>
            /// Updates no binding; its only effect is the TryGetBindingObject lookup, which drops
            /// the child listeners once the binding object is gone.
            /// </summary>
            public void PropertyChanged_Source(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                CommonDataTemplates_obj19_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    if (string.IsNullOrEmpty(propName)) 
                    {
                    }
                    else 
                    {
                    }
                }
            }

            /// <summary>
            /// Likewise only resolves the binding object; adding or removing items in Source
            /// triggers no property update here.
            /// </summary>
            public void CollectionChanged_Source(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                CommonDataTemplates_obj19_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                }
            }

            /// <summary>
            /// The PropertyChanged subscription goes through the INotifyPropertyChanged cast
            /// because ObservableCollection exposes that event publicly only through the interface.
            /// </summary>
            public void UpdateChildListeners_Source(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.Models.EDID.IEDIDModel> obj)
            {
                // Same identity rule as for AudioVideoState: the same collection instance is never
                // resubscribed.
                if (obj != this.cache_Source)
                {
                    // Remove old obj PropertyChanged listener.
                    if ( this.cache_Source != null ) 
                    { 
                        ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_Source).PropertyChanged -= PropertyChanged_Source;
                        ((System.Collections.Specialized.INotifyCollectionChanged)this.cache_Source).CollectionChanged -= CollectionChanged_Source;
                        // Both events are removed before the cache is cleared, so no handler
                        // outlives its collection reference.
                        this.cache_Source = null;
                    }

                    // Add new obj PropertyChanged listener.
                    if (obj != null)
                    {
                        // Cached first so that the matching unsubscribe can find this collection
                        // later.
                        this.cache_Source = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_Source;
                        ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_Source;
                    }
                }
            }

            // IsToggled
            public void RegisterTwoWayListener_19(Obvoto.BaseClasses.WinUI.Ui.Controls.Settings.DeviceSetting sourceObject)
            {
                // Fires on every change to the control's IsToggled dependency property. The
                // binding object is looked up each time, so a collected binding object simply
                // skips the push.
                sourceObject.RegisterPropertyChangedCallback(Obvoto.BaseClasses.WinUI.Ui.Controls.Settings.DeviceSetting.IsToggledProperty, (sender, prop) =>
                {
                    CommonDataTemplates_obj19_Bindings bindings = TryGetBindingObject();
                    if (bindings != null) 
                    {
                        bindings.UpdateTwoWay_19_IsToggled();
                    }
                });
            }
            // SelectedItem
            public void RegisterTwoWayListener_25(global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView sourceObject)
            {
                // Uses Selector.SelectedItemProperty, so any change of the list's selected item is
                // reported, and UpdateTwoWay_25_SelectedItem handles the write-back.
                sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (sender, prop) =>
                {
                    CommonDataTemplates_obj19_Bindings bindings = TryGetBindingObject();
                    if (bindings != null) 
                    {
                        bindings.UpdateTwoWay_25_SelectedItem();
                    }
                });
            }
        }
    }
  }
}
