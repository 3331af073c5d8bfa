/*
 * Keeps the page's on-screen bindings in step with its view model by listening for change
 * notifications on the page view model and on several objects it exposes, and passing each change
 * on to the enclosing bindings object. Each UpdateChildListeners_ method moves a single event
 * subscription from the cached instance to a new one, so a tracked object never has this tracker's
 * handler attached twice. Each PropertyChanged_ handler first gets the bindings object through
 * TryGetBindingObject and does nothing if that returns null. Otherwise it pushes the changed
 * property through the matching Update_ method, or every tracked property when the name is null or
 * empty, and then calls CompleteUpdate. ReleaseAllListeners passes null to every
 * UpdateChildListeners_ method so that cached subscriptions are dropped.
 */
#nullable disable
namespace Obvoto.Studio.Views.Navigation;
internal sealed partial class CaptureDevicePage : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.Markup.IComponentConnector")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CameraRecordingFlyoutControl_CameraRecordingFlyoutControl_obj1_BindingsWinRTTypeDetails))]
    private partial class CaptureDevicePage_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, ICaptureDevicePage_Bindings
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class CaptureDevicePage_obj1_BindingsTracking
        {
            /// <summary>
            /// The page view model that currently has PropertyChanged_ViewModel attached to its
            /// PropertyChanged event; null means no subscription exists, and
            /// UpdateChildListeners_ViewModel is the only method here that writes it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel cache_ViewModel;
            /// <summary>
            /// The selected video device that currently has
            /// PropertyChanged_ViewModel_SelectedVideoDevice attached; its Id, Name, IsInitialized,
            /// IsAnyDeviceUpdateAvailable and Image changes reach the bindings only while it is
            /// cached here.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel cache_ViewModel_SelectedVideoDevice;
            /// <summary>
            /// The capture settings collection being watched; it carries two subscriptions,
            /// PropertyChanged and CollectionChanged, and both are added and removed together so
            /// neither is left attached when the collection is replaced.
            /// </summary>
            private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel> cache_ViewModel_CaptureSettings;
            /// <summary>
            /// The selected capture setting category being watched; only its IsLoading
            /// notifications lead to a value update, while any other property name just completes
            /// the update.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel cache_ViewModel_SelectedCaptureSettingCategory;
            /// <summary>
            /// Passing null to each UpdateChildListeners_ method removes the handler from whatever
            /// instance is cached and clears the field. A field that is already null makes the call
            /// a no-op because null equals the cache. Afterwards the tracked objects hold no
            /// delegates pointing at this tracker, so they cannot call into it or keep it reachable
            /// through their events.
            /// </summary>
            public void ReleaseAllListeners()
            {
                UpdateChildListeners_ViewModel(null);
                UpdateChildListeners_ViewModel_SelectedVideoDevice(null);
                // The collection's release removes two handlers, the PropertyChanged one and the
                // CollectionChanged one, and not one like the others.
                UpdateChildListeners_ViewModel_CaptureSettings(null);
                UpdateChildListeners_ViewModel_SelectedCaptureSettingCategory(null);
                UpdateChildListeners_ViewModel_AudioVideoController(null);
                UpdateChildListeners_ViewModel_AudioSourceSelection(null);
                UpdateChildListeners_ViewModel_PreviewToPrompter(null);
                UpdateChildListeners_ViewModel_AudioVideoController_CaptureSnapshotCommand(null);
                UpdateChildListeners_ViewModel_Recordings(null);
                UpdateChildListeners_ViewModel_Recordings_LastRecording(null);
                UpdateChildListeners_ViewModel_CameraHud(null);
                UpdateChildListeners_ViewModel_PermissionScreenViewModel(null);
                UpdateChildListeners_ViewModel_CurrentNotification(null);
                UpdateChildListeners_ViewModel_AudioVideoController_Info(null);
                UpdateChildListeners_ViewModel_AudioVideoController_Info_VideoPreviewInfo(null);
                UpdateChildListeners_ViewModel_AudioVideoController_Info_InputSignalInfo(null);
                UpdateChildListeners_ViewModel_AudioVideoController_Info_RecordingInfo(null);
                UpdateChildListeners_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(null);
                UpdateChildListeners_ViewModel_CameraDeviceInfoSettingGroupVm(null);
            }
            /// <summary>
            /// Handles PropertyChanged from the page view model. A null or empty property name
            /// follows the INotifyPropertyChanged convention for "all properties changed", so every
            /// tracked property is read again. A named property reads only that one. A name that
            /// matches no case updates nothing but still reaches CompleteUpdate. Example: a
            /// "Recordings" notification from a live view model calls Update_ViewModel_Recordings
            /// with obj.Recordings and DATA_CHANGED, then CompleteUpdate, and leaves the other
            /// seventeen bindings alone.
            /// </summary>
            public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                // When TryGetBindingObject returns null the whole body is skipped, CompleteUpdate
                // included, so a notification that arrives then is dropped and not replayed later.
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.CaptureDevicePage_obj1_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    // The as cast yields null, not an exception, when the sender is null or of
                    // another type; the branches below treat that null as "no source" and call a
                    // fallback update only where one exists.
                    global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj = sender as global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel;
                    // Full refresh path: every property is read from the sender at this moment,
                    // not taken from the event.
                    if (string.IsNullOrEmpty(propName))
                    {
                        if (obj is not null)
                        {
                            // These eighteen calls cover the same properties, in the same order,
                            // as the named cases in the switch below, so a full refresh matches
                            // what eighteen separate notifications would do.
                            bindings.Update_ViewModel_IsDeviceSettingsPaneOpen(obj.IsDeviceSettingsPaneOpen, DATA_CHANGED);
                            bindings.Update_ViewModel_SelectedVideoDevice(obj.SelectedVideoDevice, DATA_CHANGED);
                            bindings.Update_ViewModel_CaptureSettings(obj.CaptureSettings, DATA_CHANGED);
                            bindings.Update_ViewModel_SelectedCaptureSettingCategoryIndex(obj.SelectedCaptureSettingCategoryIndex, DATA_CHANGED);
                            bindings.Update_ViewModel_IsSelectedVideoDeviceInitialized(obj.IsSelectedVideoDeviceInitialized, DATA_CHANGED);
                            bindings.Update_ViewModel_SelectedCaptureSettingCategory(obj.SelectedCaptureSettingCategory, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController(obj.AudioVideoController, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioSourceSelection(obj.AudioSourceSelection, DATA_CHANGED);
                            bindings.Update_ViewModel_PreviewToPrompter(obj.PreviewToPrompter, DATA_CHANGED);
                            bindings.Update_ViewModel_IsSelectedVideoDeviceCamera(obj.IsSelectedVideoDeviceCamera, DATA_CHANGED);
                            bindings.Update_ViewModel_IsCameraHudAvailable(obj.IsCameraHudAvailable, DATA_CHANGED);
                            bindings.Update_ViewModel_Recordings(obj.Recordings, DATA_CHANGED);
                            bindings.Update_ViewModel_CameraHud(obj.CameraHud, DATA_CHANGED);
                            bindings.Update_ViewModel_IsCameraHudVisible(obj.IsCameraHudVisible, DATA_CHANGED);
                            bindings.Update_ViewModel_PermissionScreenViewModel(obj.PermissionScreenViewModel, DATA_CHANGED);
                            bindings.Update_ViewModel_CurrentNotification(obj.CurrentNotification, DATA_CHANGED);
                            bindings.Update_ViewModel_SelectedAudioInput(obj.SelectedAudioInput, DATA_CHANGED);
                            bindings.Update_ViewModel_CameraDeviceInfoSettingGroupVm(obj.CameraDeviceInfoSettingGroupVm, DATA_CHANGED);
                        }
                        else
                        {
                            // Only three properties have a fallback; the other fifteen bindings
                            // keep whatever value they last received when the sender is not the
                            // page view model.
                            bindings.UpdateFallback_ViewModel_SelectedCaptureSettingCategory(DATA_CHANGED);
                            bindings.UpdateFallback_ViewModel_AudioVideoController(DATA_CHANGED);
                            bindings.UpdateFallback_ViewModel_PermissionScreenViewModel(DATA_CHANGED);
                        }
                    }
                    else
                    {
                        // Names are matched as exact, case-sensitive literals, so a notification
                        // raised with different casing or spelling falls through every case and
                        // only reaches CompleteUpdate.
                        switch (propName)
                        {
                            // Like most cases here, this one has no else branch, so with no usable
                            // sender the binding keeps its previous value.
                            case "IsDeviceSettingsPaneOpen":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_IsDeviceSettingsPaneOpen(obj.IsDeviceSettingsPaneOpen, DATA_CHANGED);
                                }
                                break;
                            // Only the new device value is passed on; moving the child
                            // subscription to it is left to Update_ViewModel_SelectedVideoDevice,
                            // and this handler does not touch cache_ViewModel_SelectedVideoDevice
                            // itself.
                            case "SelectedVideoDevice":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_SelectedVideoDevice(obj.SelectedVideoDevice, DATA_CHANGED);
                                }
                                break;
                            case "CaptureSettings":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_CaptureSettings(obj.CaptureSettings, DATA_CHANGED);
                                }
                                break;
                            // The index and the category object are raised and handled as two
                            // separate names, so a change to one refreshes only its own binding.
                            case "SelectedCaptureSettingCategoryIndex":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_SelectedCaptureSettingCategoryIndex(obj.SelectedCaptureSettingCategoryIndex, DATA_CHANGED);
                                }
                                break;
                            case "IsSelectedVideoDeviceInitialized":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_IsSelectedVideoDeviceInitialized(obj.IsSelectedVideoDeviceInitialized, DATA_CHANGED);
                                }
                                break;
                            // One of the three cases with a fallback: a sender that is not the
                            // page view model still produces an update, through
                            // UpdateFallback_ViewModel_SelectedCaptureSettingCategory.
                            case "SelectedCaptureSettingCategory":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_SelectedCaptureSettingCategory(obj.SelectedCaptureSettingCategory, DATA_CHANGED);
                                }
                                else
                                {
                                    bindings.UpdateFallback_ViewModel_SelectedCaptureSettingCategory(DATA_CHANGED);
                                }
                                break;
                            // Has a fallback like the case above, so a null sender does not leave
                            // the controller-bound values untouched.
                            case "AudioVideoController":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController(obj.AudioVideoController, DATA_CHANGED);
                                }
                                else
                                {
                                    bindings.UpdateFallback_ViewModel_AudioVideoController(DATA_CHANGED);
                                }
                                break;
                            case "AudioSourceSelection":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioSourceSelection(obj.AudioSourceSelection, DATA_CHANGED);
                                }
                                break;
                            case "PreviewToPrompter":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_PreviewToPrompter(obj.PreviewToPrompter, DATA_CHANGED);
                                }
                                break;
                            case "IsSelectedVideoDeviceCamera":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_IsSelectedVideoDeviceCamera(obj.IsSelectedVideoDeviceCamera, DATA_CHANGED);
                                }
                                break;
                            case "IsCameraHudAvailable":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_IsCameraHudAvailable(obj.IsCameraHudAvailable, DATA_CHANGED);
                                }
                                break;
                            case "Recordings":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_Recordings(obj.Recordings, DATA_CHANGED);
                                }
                                break;
                            case "CameraHud":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_CameraHud(obj.CameraHud, DATA_CHANGED);
                                }
                                break;
                            case "IsCameraHudVisible":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_IsCameraHudVisible(obj.IsCameraHudVisible, DATA_CHANGED);
                                }
                                break;
                            // The third and last case with a fallback, matching the three fallback
                            // calls in the full refresh branch.
                            case "PermissionScreenViewModel":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_PermissionScreenViewModel(obj.PermissionScreenViewModel, DATA_CHANGED);
                                }
                                else
                                {
                                    bindings.UpdateFallback_ViewModel_PermissionScreenViewModel(DATA_CHANGED);
                                }
                                break;
                            case "CurrentNotification":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_CurrentNotification(obj.CurrentNotification, DATA_CHANGED);
                                }
                                break;
                            case "SelectedAudioInput":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_SelectedAudioInput(obj.SelectedAudioInput, DATA_CHANGED);
                                }
                                break;
                            // Last named case; any property name not listed above takes no branch
                            // at all.
                            case "CameraDeviceInfoSettingGroupVm":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_CameraDeviceInfoSettingGroupVm(obj.CameraDeviceInfoSettingGroupVm, DATA_CHANGED);
                                }
                                break;
                        }
                    }
                    // Runs exactly once per notification that got a bindings object, whichever
                    // branch ran and whether or not any Update_ call was made.
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// Moves the page view model subscription to obj. Example: with A cached, passing B
            /// removes the handler from A, clears the field, caches B and attaches the handler to
            /// B; passing A while A is cached does nothing; passing null while A is cached only
            /// unhooks A.
            /// </summary>
            public void UpdateChildListeners_ViewModel(global::Obvoto.Studio.ViewModels.Navigation.CaptureDevicePageViewModel obj)
            {
                // Comparing with the cached instance first stops a repeat call with the same
                // object from attaching the handler a second time, which would make every
                // notification run twice.
                if (obj != cache_ViewModel)
                {
                    // The old instance is unhooked before the new one is hooked, so at most one
                    // view model can call PropertyChanged_ViewModel at a time.
                    if (cache_ViewModel != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                        // Clearing the field here keeps it null when obj is null, so the cache
                        // never names an object that no longer carries the handler.
                        cache_ViewModel = null;
                    }
                    if (obj != null)
                    {
                        // The field is written before the handler is attached, so the cache
                        // already names obj by the time obj can raise PropertyChanged.
                        cache_ViewModel = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel;
                    }
                }
            }
            /// <summary>
            /// Handles PropertyChanged from the selected video device. It has no fallback at all:
            /// if the sender is not a VideoDeviceViewModel, no value is updated and only
            /// CompleteUpdate runs.
            /// </summary>
            public void PropertyChanged_ViewModel_SelectedVideoDevice(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.CaptureDevicePage_obj1_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    // A null result here means the sender is null or not a VideoDeviceViewModel;
                    // both cases skip every update below.
                    global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel obj = sender as global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel;
                    // A null or empty name reads all five tracked properties again, in the same
                    // order as the named cases.
                    if (string.IsNullOrEmpty(propName))
                    {
                        if (obj is not null)
                        {
                            // Values are read from the sender, which is the object that raised the
                            // event; they are not read from cache_ViewModel_SelectedVideoDevice.
                            bindings.Update_ViewModel_SelectedVideoDevice_Id(obj.Id, DATA_CHANGED);
                            bindings.Update_ViewModel_SelectedVideoDevice_Name(obj.Name, DATA_CHANGED);
                            bindings.Update_ViewModel_SelectedVideoDevice_IsInitialized(obj.IsInitialized, DATA_CHANGED);
                            bindings.Update_ViewModel_SelectedVideoDevice_IsAnyDeviceUpdateAvailable(obj.IsAnyDeviceUpdateAvailable, DATA_CHANGED);
                            bindings.Update_ViewModel_SelectedVideoDevice_Image(obj.Image, DATA_CHANGED);
                        }
                    }
                    else
                    {
                        // Any name other than these five is ignored apart from the CompleteUpdate
                        // below.
                        switch (propName)
                        {
                            case "Id":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_SelectedVideoDevice_Id(obj.Id, DATA_CHANGED);
                                }
                                break;
                            case "Name":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_SelectedVideoDevice_Name(obj.Name, DATA_CHANGED);
                                }
                                break;
                            case "IsInitialized":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_SelectedVideoDevice_IsInitialized(obj.IsInitialized, DATA_CHANGED);
                                }
                                break;
                            case "IsAnyDeviceUpdateAvailable":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_SelectedVideoDevice_IsAnyDeviceUpdateAvailable(obj.IsAnyDeviceUpdateAvailable, DATA_CHANGED);
                                }
                                break;
                            // Image is passed on as its current value; a change inside the image
                            // object itself does not raise a notification here.
                            case "Image":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_SelectedVideoDevice_Image(obj.Image, DATA_CHANGED);
                                }
                                break;
                        }
                    }
                    // Reached for every notification from the device once a bindings object
                    // exists, including names that match no case.
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// Same move-the-subscription steps as UpdateChildListeners_ViewModel, applied to the
            /// selected video device and its own handler.
            /// </summary>
            public void UpdateChildListeners_ViewModel_SelectedVideoDevice(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel obj)
            {
                // Passing the same device again is a no-op, so repeated refreshes of the parent
                // property do not stack handlers on one device.
                if (obj != cache_ViewModel_SelectedVideoDevice)
                {
                    // The previous device is unhooked first, so a device that is no longer
                    // selected cannot update the bindings.
                    if (cache_ViewModel_SelectedVideoDevice != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SelectedVideoDevice).PropertyChanged -= PropertyChanged_ViewModel_SelectedVideoDevice;
                        cache_ViewModel_SelectedVideoDevice = null;
                    }
                    if (obj != null)
                    {
                        // The new device is cached before its handler is attached, in the same
                        // order as the other UpdateChildListeners_ methods.
                        cache_ViewModel_SelectedVideoDevice = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SelectedVideoDevice;
                    }
                }
            }
            /// <summary>
            /// Any property change the collection reports leads only to CompleteUpdate. The
            /// property name is read into a discard and not used to choose an update.
            /// </summary>
            public void PropertyChanged_ViewModel_CaptureSettings(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.CaptureDevicePage_obj1_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    // No per-property update exists for the collection, so the name has no effect
                    // on what happens next.
                    string _ = e.PropertyName;
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// Adds, removes, replaces, moves and resets all take the same path; the event
            /// arguments are not inspected.
            /// </summary>
            public void CollectionChanged_ViewModel_CaptureSettings(global::System.Object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.CaptureDevicePage_obj1_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    // Like the other handlers, nothing happens when TryGetBindingObject returns
                    // null.
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// The casts to INotifyPropertyChanged and INotifyCollectionChanged are needed because
            /// ObservableCollection&lt;T&gt; exposes its own PropertyChanged as a protected event
            /// and implements the interface event explicitly.
            /// </summary>
            public void UpdateChildListeners_ViewModel_CaptureSettings(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel> obj)
            {
                // The test compares collection instances, not their contents. Swapping in a
                // different collection with the same items still moves both subscriptions, while
                // changing items in the cached one does not come here.
                if (obj != cache_ViewModel_CaptureSettings)
                {
                    // Both handlers are removed from the old collection before the field is
                    // cleared, so neither event can reach this tracker from a replaced collection.
                    if (cache_ViewModel_CaptureSettings != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_CaptureSettings).PropertyChanged -= PropertyChanged_ViewModel_CaptureSettings;
                        ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_CaptureSettings).CollectionChanged -= CollectionChanged_ViewModel_CaptureSettings;
                        cache_ViewModel_CaptureSettings = null;
                    }
                    // A null collection leaves both subscriptions off and the cache null.
                    if (obj != null)
                    {
                        // Both subscriptions are added only after the field is set, and always as
                        // a pair, so the cache and the attached handlers stay in step.
                        cache_ViewModel_CaptureSettings = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_CaptureSettings;
                        ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_CaptureSettings;
                    }
                }
            }
            /// <summary>
            /// Handles PropertyChanged from the selected capture setting category. Only IsLoading
            /// is forwarded. With no usable sender, both the full refresh and the IsLoading case
            /// fall back through UpdateFallback_ViewModel_SelectedCaptureSettingCategory_IsLoading.
            /// </summary>
            public void PropertyChanged_ViewModel_SelectedCaptureSettingCategory(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.CaptureDevicePage_obj1_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel;
                    // A null or empty name counts as a change to IsLoading, the only property
                    // tracked here.
                    if (string.IsNullOrEmpty(propName))
                    {
                        if (obj is not null)
                        {
                            bindings.Update_ViewModel_SelectedCaptureSettingCategory_IsLoading(obj.IsLoading, DATA_CHANGED);
                        }
                        else
                        {
                            // The fallback runs when the sender is not a
                            // CaptureSettingCategoryViewModel, so the IsLoading binding does not
                            // keep a value read from an earlier category.
                            bindings.UpdateFallback_ViewModel_SelectedCaptureSettingCategory_IsLoading(DATA_CHANGED);
                        }
                    }
                    else if (propName == "IsLoading")
                    {
                        if (obj is not null)
                        {
                            bindings.Update_ViewModel_SelectedCaptureSettingCategory_IsLoading(obj.IsLoading, DATA_CHANGED);
                        }
                        else
                        {
                            bindings.UpdateFallback_ViewModel_SelectedCaptureSettingCategory_IsLoading(DATA_CHANGED);
                        }
                    }
                    // Runs whether or not IsLoading was touched, as in the other handlers.
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
            /// <summary>
            /// Same subscription-move steps as the other UpdateChildListeners_ methods, applied to
            /// the selected category.
            /// </summary>
            public void UpdateChildListeners_ViewModel_SelectedCaptureSettingCategory(global::Obvoto.Studio.ViewModels.Settings.CaptureSettingCategoryViewModel obj)
            {
                // Reselecting the category already cached changes nothing, so its handler is never
                // attached twice.
                if (obj != cache_ViewModel_SelectedCaptureSettingCategory)
                {
                    if (cache_ViewModel_SelectedCaptureSettingCategory != null)
                    {
                        ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SelectedCaptureSettingCategory).PropertyChanged -= PropertyChanged_ViewModel_SelectedCaptureSettingCategory;
                        // The field is cleared even when obj is null, which leaves no category
                        // listened to.
                        cache_ViewModel_SelectedCaptureSettingCategory = null;
                    }
                    if (obj != null)
                    {
                        cache_ViewModel_SelectedCaptureSettingCategory = obj;
                        ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SelectedCaptureSettingCategory;
                    }
                }
            }
            /// <summary>
            /// Handles PropertyChanged from the audio/video controller, which has the most tracked
            /// values here: twenty-four properties plus a ToInfoScreen converter update that takes
            /// no value argument. Five properties and the converter update have fallbacks for a
            /// sender that is not an AudioVideoControllerViewModel.
            /// </summary>
            public void PropertyChanged_ViewModel_AudioVideoController(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                global::Obvoto.Studio.Views.Navigation.CaptureDevicePage.CaptureDevicePage_obj1_Bindings bindings = TryGetBindingObject();
                if (bindings != null)
                {
                    string propName = e.PropertyName;
                    // A null result sends the full refresh to the six fallbacks, and a named
                    // notification to its fallback if the case has one.
                    global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel obj = sender as global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel;
                    // A null or empty name refreshes all twenty-four properties and then the
                    // converter-based value.
                    if (string.IsNullOrEmpty(propName))
                    {
                        if (obj is not null)
                        {
                            // These calls follow the order of the named cases below, each passing
                            // the value read from the sender now.
                            bindings.Update_ViewModel_AudioVideoController_IsAudioMuted(obj.IsAudioMuted, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_AudioVolume(obj.AudioVolume, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_AudioPeakVolume(obj.AudioPeakVolume, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_IsPreviewRequested(obj.IsPreviewRequested, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_IsFullscreen(obj.IsFullscreen, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_IsCameraHudShown(obj.IsCameraHudShown, DATA_CHANGED);
                            // Only the command object is passed; whether it can run is not re-read
                            // here.
                            bindings.Update_ViewModel_AudioVideoController_CaptureSnapshotCommand(obj.CaptureSnapshotCommand, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_IsRecordingAllowed(obj.IsRecordingAllowed, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_IsRecording(obj.IsRecording, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_RecordDuration(obj.RecordDuration, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_RecordSizeBytes(obj.RecordSizeBytes, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_AudioMediaSource(obj.AudioMediaSource, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_IsPreviewOnPrompter(obj.IsPreviewOnPrompter, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_Status(obj.Status, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_PreviewController(obj.PreviewController, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_MediaPlayerStatus(obj.MediaPlayerStatus, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_UseSwapChainPreview(obj.UseSwapChainPreview, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_VideoMediaSource(obj.VideoMediaSource, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_AppUsingVideoDevice(obj.AppUsingVideoDevice, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_Info(obj.Info, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_IsVideoFormatSetByOtherApp(obj.IsVideoFormatSetByOtherApp, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(obj.IsInUseByOtherAppBadgeVisible, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_IsStreaming(obj.IsStreaming, DATA_CHANGED);
                            bindings.Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(obj.AppUsingVideoDeviceIcon, DATA_CHANGED);
                            // Comes last in the full refresh, after every controller property has
                            // been pushed, and takes only DATA_CHANGED.
                            bindings.Update_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(DATA_CHANGED);
                        }
                        else
                        {
                            // These six are the only controller bindings with fallbacks; the other
                            // nineteen properties keep their last values when the sender is not
                            // the controller.
                            bindings.UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume(DATA_CHANGED);
                            bindings.UpdateFallback_ViewModel_AudioVideoController_IsRecordingAllowed(DATA_CHANGED);
                            bindings.UpdateFallback_ViewModel_AudioVideoController_Status(DATA_CHANGED);
                            bindings.UpdateFallback_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(DATA_CHANGED);
                            bindings.UpdateFallback_ViewModel_AudioVideoController_IsStreaming(DATA_CHANGED);
                            bindings.UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(DATA_CHANGED);
                        }
                    }
                    else
                    {
                        // Each case handles exactly one name. For example, "RecordDuration"
                        // refreshes only the duration, and RecordSizeBytes waits for its own
                        // notification.
                        switch (propName)
                        {
                            case "IsAudioMuted":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsAudioMuted(obj.IsAudioMuted, DATA_CHANGED);
                                }
                                break;
                            case "AudioVolume":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_AudioVolume(obj.AudioVolume, DATA_CHANGED);
                                }
                                break;
                            // First of the cases with a fallback, matching the fallback list in
                            // the full refresh branch.
                            case "AudioPeakVolume":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_AudioPeakVolume(obj.AudioPeakVolume, DATA_CHANGED);
                                }
                                else
                                {
                                    bindings.UpdateFallback_ViewModel_AudioVideoController_AudioPeakVolume(DATA_CHANGED);
                                }
                                break;
                            case "IsPreviewRequested":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsPreviewRequested(obj.IsPreviewRequested, DATA_CHANGED);
                                }
                                break;
                            case "IsFullscreen":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsFullscreen(obj.IsFullscreen, DATA_CHANGED);
                                }
                                break;
                            case "IsCameraHudShown":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsCameraHudShown(obj.IsCameraHudShown, DATA_CHANGED);
                                }
                                break;
                            // Only a replacement of the command object is seen here; a change in
                            // whether the command can run does not raise this name.
                            case "CaptureSnapshotCommand":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_CaptureSnapshotCommand(obj.CaptureSnapshotCommand, DATA_CHANGED);
                                }
                                break;
                            // Has a fallback, so a null sender clears or resets this binding
                            // through
                            // UpdateFallback_ViewModel_AudioVideoController_IsRecordingAllowed
                            // instead of leaving it.
                            case "IsRecordingAllowed":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsRecordingAllowed(obj.IsRecordingAllowed, DATA_CHANGED);
                                }
                                else
                                {
                                    bindings.UpdateFallback_ViewModel_AudioVideoController_IsRecordingAllowed(DATA_CHANGED);
                                }
                                break;
                            case "IsRecording":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsRecording(obj.IsRecording, DATA_CHANGED);
                                }
                                break;
                            // Duration and size are separate names, so a view model that changes
                            // both must raise both to refresh both.
                            case "RecordDuration":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_RecordDuration(obj.RecordDuration, DATA_CHANGED);
                                }
                                break;
                            case "RecordSizeBytes":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_RecordSizeBytes(obj.RecordSizeBytes, DATA_CHANGED);
                                }
                                break;
                            case "AudioMediaSource":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_AudioMediaSource(obj.AudioMediaSource, DATA_CHANGED);
                                }
                                break;
                            case "IsPreviewOnPrompter":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsPreviewOnPrompter(obj.IsPreviewOnPrompter, DATA_CHANGED);
                                }
                                break;
                            // Has a fallback like AudioPeakVolume and IsRecordingAllowed.
                            case "Status":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_Status(obj.Status, DATA_CHANGED);
                                }
                                else
                                {
                                    bindings.UpdateFallback_ViewModel_AudioVideoController_Status(DATA_CHANGED);
                                }
                                break;
                            case "PreviewController":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_PreviewController(obj.PreviewController, DATA_CHANGED);
                                }
                                break;
                            case "MediaPlayerStatus":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_MediaPlayerStatus(obj.MediaPlayerStatus, DATA_CHANGED);
                                }
                                break;
                            case "UseSwapChainPreview":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_UseSwapChainPreview(obj.UseSwapChainPreview, DATA_CHANGED);
                                }
                                break;
                            case "VideoMediaSource":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_VideoMediaSource(obj.VideoMediaSource, DATA_CHANGED);
                                }
                                break;
                            case "AppUsingVideoDevice":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_AppUsingVideoDevice(obj.AppUsingVideoDevice, DATA_CHANGED);
                                }
                                break;
                            // Passes the new Info object; moving the child listeners for Info and
                            // its nested preview, signal and recording objects is left to
                            // Update_ViewModel_AudioVideoController_Info.
                            case "Info":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_Info(obj.Info, DATA_CHANGED);
                                }
                                break;
                            case "IsVideoFormatSetByOtherApp":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsVideoFormatSetByOtherApp(obj.IsVideoFormatSetByOtherApp, DATA_CHANGED);
                                }
                                break;
                            // Has a fallback, as does IsStreaming below.
                            case "IsInUseByOtherAppBadgeVisible":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(obj.IsInUseByOtherAppBadgeVisible, DATA_CHANGED);
                                }
                                else
                                {
                                    bindings.UpdateFallback_ViewModel_AudioVideoController_IsInUseByOtherAppBadgeVisible(DATA_CHANGED);
                                }
                                break;
                            case "IsStreaming":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_IsStreaming(obj.IsStreaming, DATA_CHANGED);
                                }
                                else
                                {
                                    bindings.UpdateFallback_ViewModel_AudioVideoController_IsStreaming(DATA_CHANGED);
                                }
                                break;
                            // Last controller property with a value argument; the icon object is
                            // passed on as it is.
                            case "AppUsingVideoDeviceIcon":
                                if (obj is not null)
                                {
                                    bindings.Update_ViewModel_AudioVideoController_AppUsingVideoDeviceIcon(obj.AppUsingVideoDeviceIcon, DATA_CHANGED);
                                }
                                break;
                            // "ToInfoScreen" is not read from the sender. The name only triggers
                            // the converter update, which takes no value argument, and a null
                            // sender selects its fallback.
                            case "ToInfoScreen":
                                if (obj is not null)
                                {
                                    bindings.Update_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(DATA_CHANGED);
                                }
                                else
                                {
                                    bindings.UpdateFallback_Obvoto_Studio_Ui_Converters_Converter_M_ToInfoScreen1_520617838(DATA_CHANGED);
                                }
                                break;
                        }
                    }
                    // Runs once for every controller notification that got a bindings object,
                    // matched or not.
                    bindings.CompleteUpdate(DATA_CHANGED);
                }
            }
        }
    }
}
