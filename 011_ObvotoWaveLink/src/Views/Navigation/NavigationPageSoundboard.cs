/*
 * Keeps the soundboard page's bindings in step with the objects they read from and the controls
 * they write back from. For each observed source it holds one cached instance and subscribes to
 * that instance's change events. Each event asks TryGetBindingObject for the bindings object,
 * pushes fresh property values through its Update_ methods, and then calls
 * CompleteUpdate(DATA_CHANGED). The UpdateChildListeners_ methods move the subscription when a
 * source instance is swapped. The RegisterTwoWayListener_ methods hook control properties so that
 * changes made in a control reach the bindings object through its UpdateTwoWay_ methods.
 */
namespace Obvoto.WaveLink.Views.Navigation
{
    internal sealed partial class NavigationPageSoundboard : 
        global::Microsoft.UI.Xaml.Controls.Page, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class NavigationPageSoundboard_obj1_Bindings : 
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            INavigationPageSoundboard_Bindings
        {
            private partial class NavigationPageSoundboard_obj1_BindingsTracking
            {
                /// <summary>
                /// The pad instance whose PropertyChanged event is currently subscribed. Only
                /// UpdateChildListeners_ViewModel_SelectedPad sets it, and it is null while no pad
                /// is watched.
                /// </summary>
                private global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel cache_ViewModel_SelectedPad;
                
                /// <summary>
                /// Handles PropertyChanged from the watched pad and forwards the changed value, or
                /// every value, to the bindings object. Nothing runs if the bindings object can't
                /// be obtained. Every event that gets past that check ends in exactly one
                /// CompleteUpdate call.
                /// </summary>
                public void PropertyChanged_ViewModel_SelectedPad(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // If no bindings object comes back, the event is dropped entirely, so a late
                    // event from a pad cannot touch bindings that are no longer available.
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // The as-cast gives null when the sender is not a SoundPadViewModel. In
                        // that case no property value is read, but CompleteUpdate below still
                        // runs.
                        global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel obj = sender as global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel;
                        // A null or empty property name is the INotifyPropertyChanged way of
                        // saying that every property may have changed. This branch therefore
                        // re-reads all 28 bound pad properties rather than guessing which one
                        // moved.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                // The 28 calls here name the same properties as the 28 switch
                                // cases below. A new bound pad property needs a call here and a
                                // case there, or a full refresh and a single-property change would
                                // behave differently.
                                bindings.Update_ViewModel_SelectedPad_IsFileMissing(obj.IsFileMissing, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_FileName(obj.FileName, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_FilePath(obj.FilePath, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_HasDuration(obj.HasDuration, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_DurationSeconds(obj.DurationSeconds, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_HasImage(obj.HasImage, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_Emoji(obj.Emoji, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_ImageSourceName(obj.ImageSourceName, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_ImagePath(obj.ImagePath, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_HasHotkeyWarning(obj.HasHotkeyWarning, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_HotkeyWarningMessage(obj.HotkeyWarningMessage, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_HotkeyWarningKind(obj.HotkeyWarningKind, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_HotkeyDisplayString(obj.HotkeyDisplayString, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_Mode(obj.Mode, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_Volume(obj.Volume, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_VolumeValue(obj.VolumeValue, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_WaveformBuckets(obj.WaveformBuckets, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_FadeInFraction(obj.FadeInFraction, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_AudibleFadeOutFraction(obj.AudibleFadeOutFraction, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_IsPlaying(obj.IsPlaying, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_PlaybackProgress(obj.PlaybackProgress, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_TrimEndFraction(obj.TrimEndFraction, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_TrimStartFraction(obj.TrimStartFraction, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_FadeMaxSeconds(obj.FadeMaxSeconds, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_FadeStepSeconds(obj.FadeStepSeconds, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_FadeOutSeconds(obj.FadeOutSeconds, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_FadeInSeconds(obj.FadeInSeconds, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedPad_Label(obj.Label, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Matching is by exact, case-sensitive string. A name that no case
                            // lists, for example "Foo", updates nothing, yet still reaches the
                            // CompleteUpdate call after the switch.
                            switch (propName)
                            {
                                case "IsFileMissing":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_IsFileMissing(obj.IsFileMissing, DATA_CHANGED);
                                    }
                                    break;
                                case "FileName":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_FileName(obj.FileName, DATA_CHANGED);
                                    }
                                    break;
                                case "FilePath":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_FilePath(obj.FilePath, DATA_CHANGED);
                                    }
                                    break;
                                case "HasDuration":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_HasDuration(obj.HasDuration, DATA_CHANGED);
                                    }
                                    break;
                                case "DurationSeconds":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_DurationSeconds(obj.DurationSeconds, DATA_CHANGED);
                                    }
                                    break;
                                case "HasImage":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_HasImage(obj.HasImage, DATA_CHANGED);
                                    }
                                    break;
                                case "Emoji":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_Emoji(obj.Emoji, DATA_CHANGED);
                                    }
                                    break;
                                case "ImageSourceName":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_ImageSourceName(obj.ImageSourceName, DATA_CHANGED);
                                    }
                                    break;
                                case "ImagePath":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_ImagePath(obj.ImagePath, DATA_CHANGED);
                                    }
                                    break;
                                case "HasHotkeyWarning":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_HasHotkeyWarning(obj.HasHotkeyWarning, DATA_CHANGED);
                                    }
                                    break;
                                case "HotkeyWarningMessage":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_HotkeyWarningMessage(obj.HotkeyWarningMessage, DATA_CHANGED);
                                    }
                                    break;
                                case "HotkeyWarningKind":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_HotkeyWarningKind(obj.HotkeyWarningKind, DATA_CHANGED);
                                    }
                                    break;
                                case "HotkeyDisplayString":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_HotkeyDisplayString(obj.HotkeyDisplayString, DATA_CHANGED);
                                    }
                                    break;
                                case "Mode":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_Mode(obj.Mode, DATA_CHANGED);
                                    }
                                    break;
                                // Volume and VolumeValue are separate names, and each case
                                // refreshes only its own binding. A view model that changes both
                                // has to raise both names for both bindings to update.
                                case "Volume":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_Volume(obj.Volume, DATA_CHANGED);
                                    }
                                    break;
                                case "VolumeValue":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_VolumeValue(obj.VolumeValue, DATA_CHANGED);
                                    }
                                    break;
                                case "WaveformBuckets":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_WaveformBuckets(obj.WaveformBuckets, DATA_CHANGED);
                                    }
                                    break;
                                // FadeInFraction and FadeInSeconds are handled by separate cases.
                                // Raising only one of them leaves the other binding showing its
                                // old value until its own notification or a full refresh arrives.
                                case "FadeInFraction":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_FadeInFraction(obj.FadeInFraction, DATA_CHANGED);
                                    }
                                    break;
                                case "AudibleFadeOutFraction":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_AudibleFadeOutFraction(obj.AudibleFadeOutFraction, DATA_CHANGED);
                                    }
                                    break;
                                case "IsPlaying":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_IsPlaying(obj.IsPlaying, DATA_CHANGED);
                                    }
                                    break;
                                // Each PlaybackProgress notification runs this single update plus
                                // one CompleteUpdate. A pad that reports progress many times a
                                // second causes that many rounds of binding work.
                                case "PlaybackProgress":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_PlaybackProgress(obj.PlaybackProgress, DATA_CHANGED);
                                    }
                                    break;
                                // TrimEndFraction and TrimStartFraction are independent cases, so
                                // a trim that moves both ends needs two notifications, each
                                // producing its own CompleteUpdate.
                                case "TrimEndFraction":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_TrimEndFraction(obj.TrimEndFraction, DATA_CHANGED);
                                    }
                                    break;
                                case "TrimStartFraction":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_TrimStartFraction(obj.TrimStartFraction, DATA_CHANGED);
                                    }
                                    break;
                                case "FadeMaxSeconds":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_FadeMaxSeconds(obj.FadeMaxSeconds, DATA_CHANGED);
                                    }
                                    break;
                                case "FadeStepSeconds":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_FadeStepSeconds(obj.FadeStepSeconds, DATA_CHANGED);
                                    }
                                    break;
                                case "FadeOutSeconds":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_FadeOutSeconds(obj.FadeOutSeconds, DATA_CHANGED);
                                    }
                                    break;
                                case "FadeInSeconds":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_FadeInSeconds(obj.FadeInSeconds, DATA_CHANGED);
                                    }
                                    break;
                                case "Label":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedPad_Label(obj.Label, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Runs once per handled event, whether one property, all properties or
                        // none were refreshed, so the bindings object always gets a chance to
                        // finish the pass with the DATA_CHANGED flag.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves the PropertyChanged subscription from the previously watched pad to obj.
                /// Passing null detaches from the old pad and leaves nothing watched.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SelectedPad(global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel obj)
                {
                    // Passing the pad already cached does nothing. Re-subscribing the same handler
                    // would add a second delegate and make every change be processed twice.
                    if (obj != cache_ViewModel_SelectedPad)
                    {
                        // The old pad is detached before the new one is attached, so events raised
                        // by a pad that is no longer selected stop reaching the bindings.
                        if (cache_ViewModel_SelectedPad != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SelectedPad).PropertyChanged -= PropertyChanged_ViewModel_SelectedPad;
                            cache_ViewModel_SelectedPad = null;
                        }
                        // With a null obj the cache stays null after the detach above, and the
                        // next non-null pad is attached on a later call.
                        if (obj != null)
                        {
                            // Caching before subscribing means the cache names the instance whose
                            // events are live, which the next call relies on to detach it.
                            cache_ViewModel_SelectedPad = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SelectedPad;
                        }
                    }
                }

                /// <summary>
                /// The output-channel option currently subscribed for PropertyChanged, or null when
                /// none is watched. It is maintained only by
                /// UpdateChildListeners_ViewModel_CurrentOutputChannel.
                /// </summary>
                private global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel cache_ViewModel_CurrentOutputChannel;
                
                /// <summary>
                /// Same pattern as the pad handler, but for the four bound properties of the
                /// current output channel option.
                /// </summary>
                public void PropertyChanged_ViewModel_CurrentOutputChannel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel obj = sender as global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel;
                        // An empty or null name refreshes all four channel properties, matching
                        // the four switch cases below.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_ViewModel_CurrentOutputChannel_HasChannelIcon(obj.HasChannelIcon, DATA_CHANGED);
                                bindings.Update_ViewModel_CurrentOutputChannel_Name(obj.Name, DATA_CHANGED);
                                // This hands over the collection instance only. Changes inside
                                // that collection are watched separately, through
                                // CollectionChanged_ViewModel_CurrentOutputChannel_InputChannels,
                                // once
                                // UpdateChildListeners_ViewModel_CurrentOutputChannel_InputChannels
                                // has subscribed to it.
                                bindings.Update_ViewModel_CurrentOutputChannel_InputChannels(obj.InputChannels, DATA_CHANGED);
                                bindings.Update_ViewModel_CurrentOutputChannel_SelectedIcon(obj.SelectedIcon, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Kind is not among these cases, so a Kind change on the output
                            // channel option refreshes nothing here, unlike the intro option
                            // handler further down.
                            switch (propName)
                            {
                                case "HasChannelIcon":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CurrentOutputChannel_HasChannelIcon(obj.HasChannelIcon, DATA_CHANGED);
                                    }
                                    break;
                                case "Name":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CurrentOutputChannel_Name(obj.Name, DATA_CHANGED);
                                    }
                                    break;
                                case "InputChannels":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CurrentOutputChannel_InputChannels(obj.InputChannels, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedIcon":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_CurrentOutputChannel_SelectedIcon(obj.SelectedIcon, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Reached for every event that obtained the bindings object, including
                        // names not matched above.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Swaps the output channel subscription in the same order as the pad version: skip
                /// when unchanged, detach old, then cache and attach new.
                /// </summary>
                public void UpdateChildListeners_ViewModel_CurrentOutputChannel(global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel obj)
                {
                    // Because an unchanged instance returns early, calling this repeatedly with
                    // the same option is harmless and adds no extra handlers.
                    if (obj != cache_ViewModel_CurrentOutputChannel)
                    {
                        if (cache_ViewModel_CurrentOutputChannel != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_CurrentOutputChannel).PropertyChanged -= PropertyChanged_ViewModel_CurrentOutputChannel;
                            cache_ViewModel_CurrentOutputChannel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_CurrentOutputChannel = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_CurrentOutputChannel;
                        }
                    }
                }

                /// <summary>
                /// The input channel collection of the current output option whose PropertyChanged
                /// and CollectionChanged events are both subscribed, or null.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> cache_ViewModel_CurrentOutputChannel_InputChannels;
                
                /// <summary>
                /// ObservableCollection raises PropertyChanged for its Count and indexer whenever
                /// its contents change. This handler reads no property and simply asks the bindings
                /// object to finish an update pass.
                /// </summary>
                public void PropertyChanged_ViewModel_CurrentOutputChannel_InputChannels(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> obj = sender as global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription>;
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Any collection change, whether add, remove, replace, move or reset, leads to the
                /// same CompleteUpdate call. The change arguments are not inspected, so a batch of
                /// single adds produces one call per add.
                /// </summary>
                public void CollectionChanged_ViewModel_CurrentOutputChannel_InputChannels(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Subscribes to both change events of the collection, so both content changes and
                /// the Count and indexer notifications reach the bindings.
                /// </summary>
                public void UpdateChildListeners_ViewModel_CurrentOutputChannel_InputChannels(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> obj)
                {
                    // Same-instance calls return early. A new collection swapped in, even one with
                    // identical items, still moves both subscriptions to it.
                    if (obj != cache_ViewModel_CurrentOutputChannel_InputChannels)
                    {
                        // ObservableCollection declares its PropertyChanged event as protected, so
                        // it is reached through the INotifyPropertyChanged cast. Both events are
                        // removed together so the old collection leaves no handler behind.
                        if (cache_ViewModel_CurrentOutputChannel_InputChannels != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_CurrentOutputChannel_InputChannels).PropertyChanged -= PropertyChanged_ViewModel_CurrentOutputChannel_InputChannels;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_CurrentOutputChannel_InputChannels).CollectionChanged -= CollectionChanged_ViewModel_CurrentOutputChannel_InputChannels;
                            cache_ViewModel_CurrentOutputChannel_InputChannels = null;
                        }
                        // Both handlers are added to the new collection right after caching it. A
                        // null obj leaves the cache cleared and nothing subscribed.
                        if (obj != null)
                        {
                            cache_ViewModel_CurrentOutputChannel_InputChannels = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_CurrentOutputChannel_InputChannels;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_CurrentOutputChannel_InputChannels;
                        }
                    }
                }

                /// <summary>
                /// The intro option currently watched for PropertyChanged, or null. Its type is the
                /// same as the output channel's, but it is cached and subscribed independently.
                /// </summary>
                private global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel cache_ViewModel_SelectedIntroOption;
                
                /// <summary>
                /// Forwards changes of the selected intro option to the bindings object, covering
                /// five properties instead of the output channel's four.
                /// </summary>
                public void PropertyChanged_ViewModel_SelectedIntroOption(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel obj = sender as global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel;
                        // A null or empty name refreshes all five intro option properties.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                // Kind is tracked for the intro option only. The output channel
                                // handler has no Kind case or call.
                                bindings.Update_ViewModel_SelectedIntroOption_Kind(obj.Kind, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedIntroOption_Name(obj.Name, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedIntroOption_HasChannelIcon(obj.HasChannelIcon, DATA_CHANGED);
                                // As with the output channel, only the collection reference is
                                // passed on here. Its contents are followed by the
                                // SelectedIntroOption_InputChannels handlers.
                                bindings.Update_ViewModel_SelectedIntroOption_InputChannels(obj.InputChannels, DATA_CHANGED);
                                bindings.Update_ViewModel_SelectedIntroOption_SelectedIcon(obj.SelectedIcon, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Unmatched names fall through with no update, and the CompleteUpdate
                            // call after the switch still runs.
                            switch (propName)
                            {
                                case "Kind":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedIntroOption_Kind(obj.Kind, DATA_CHANGED);
                                    }
                                    break;
                                case "Name":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedIntroOption_Name(obj.Name, DATA_CHANGED);
                                    }
                                    break;
                                case "HasChannelIcon":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedIntroOption_HasChannelIcon(obj.HasChannelIcon, DATA_CHANGED);
                                    }
                                    break;
                                case "InputChannels":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedIntroOption_InputChannels(obj.InputChannels, DATA_CHANGED);
                                    }
                                    break;
                                case "SelectedIcon":
                                    if (obj != null)
                                    {
                                        bindings.Update_ViewModel_SelectedIntroOption_SelectedIcon(obj.SelectedIcon, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // One CompleteUpdate per event that found the bindings object.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Swaps the intro option subscription: unchanged instance does nothing, old
                /// instance is detached, and a non-null new one is cached and attached.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SelectedIntroOption(global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel obj)
                {
                    // Prevents a second subscription when the same intro option is passed again.
                    if (obj != cache_ViewModel_SelectedIntroOption)
                    {
                        if (cache_ViewModel_SelectedIntroOption != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SelectedIntroOption).PropertyChanged -= PropertyChanged_ViewModel_SelectedIntroOption;
                            cache_ViewModel_SelectedIntroOption = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SelectedIntroOption = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SelectedIntroOption;
                        }
                    }
                }

                /// <summary>
                /// The intro option's input channel collection currently subscribed for both
                /// PropertyChanged and CollectionChanged, or null.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> cache_ViewModel_SelectedIntroOption_InputChannels;
                
                /// <summary>
                /// Collection-level property notifications, such as Count, only trigger
                /// CompleteUpdate. No individual binding value is re-read here.
                /// </summary>
                public void PropertyChanged_ViewModel_SelectedIntroOption_InputChannels(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> obj = sender as global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription>;
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Every content change of the intro option's input channels results in one
                /// CompleteUpdate, whatever kind of change it was.
                /// </summary>
                public void CollectionChanged_ViewModel_SelectedIntroOption_InputChannels(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves both collection subscriptions to obj, with the same early return,
                /// detach-first order and null handling as the output channel version.
                /// </summary>
                public void UpdateChildListeners_ViewModel_SelectedIntroOption_InputChannels(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> obj)
                {
                    if (obj != cache_ViewModel_SelectedIntroOption_InputChannels)
                    {
                        // The interface casts are needed to reach ObservableCollection's protected
                        // PropertyChanged. Both handlers come off the old collection before the
                        // cache is cleared.
                        if (cache_ViewModel_SelectedIntroOption_InputChannels != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_SelectedIntroOption_InputChannels).PropertyChanged -= PropertyChanged_ViewModel_SelectedIntroOption_InputChannels;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_SelectedIntroOption_InputChannels).CollectionChanged -= CollectionChanged_ViewModel_SelectedIntroOption_InputChannels;
                            cache_ViewModel_SelectedIntroOption_InputChannels = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel_SelectedIntroOption_InputChannels = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SelectedIntroOption_InputChannels;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_SelectedIntroOption_InputChannels;
                        }
                    }
                }

                /// <summary>
                /// The sections collection whose change events are currently subscribed, or null
                /// when none is watched.
                /// </summary>
                private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel> cache_ViewModel_Sections;
                
                /// <summary>
                /// Property notifications from the sections collection, such as Count, only prompt
                /// CompleteUpdate. Binding values are not refreshed one by one here.
                /// </summary>
                public void PropertyChanged_ViewModel_Sections(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel> obj = sender as global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel>;
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Adding, removing, moving or replacing a section, or resetting the list, each
                /// causes one CompleteUpdate.
                /// </summary>
                public void CollectionChanged_ViewModel_Sections(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
                {
                    NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                /// <summary>
                /// Moves both sections subscriptions to obj. Replacing the whole collection is
                /// handled here, while changes inside it are handled by the two handlers above.
                /// </summary>
                public void UpdateChildListeners_ViewModel_Sections(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel> obj)
                {
                    if (obj != cache_ViewModel_Sections)
                    {
                        // Detaching both events from the old collection before caching the new one
                        // keeps a discarded sections list from driving updates.
                        if (cache_ViewModel_Sections != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_Sections).PropertyChanged -= PropertyChanged_ViewModel_Sections;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_Sections).CollectionChanged -= CollectionChanged_ViewModel_Sections;
                            cache_ViewModel_Sections = null;
                        }
                        // A null obj leaves nothing subscribed, so no section events are processed
                        // until a non-null collection is passed in.
                        if (obj != null)
                        {
                            cache_ViewModel_Sections = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_Sections;
                            ((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_Sections;
                        }
                    }
                }
                /// <summary>
                /// Registers a callback on the toggle button's IsChecked property, so each change
                /// of its value, whatever caused it, is passed to UpdateTwoWay_21_IsChecked on the
                /// bindings object.
                /// </summary>
                public void RegisterTwoWayListener_21(global::Microsoft.UI.Xaml.Controls.AppBarToggleButton sourceObject)
                {
                    // The bindings object is looked up inside the callback on each call, not
                    // captured once. A change that arrives when none is available is ignored.
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_21_IsChecked();
                        }
                    });
                }
                /// <summary>
                /// IsChecked comes from ToggleButton and Value from RangeBase, the base classes
                /// where these dependency properties are declared. Every change of the slider's
                /// Value is reported, so dragging produces one UpdateTwoWay_22_Value call per value
                /// step.
                /// </summary>
                public void RegisterTwoWayListener_22(global::Microsoft.UI.Xaml.Controls.Slider sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_22_Value();
                        }
                    });
                }
                /// <summary>
                /// SelectedItemProperty is declared on Selector, the ComboBox base class. Each
                /// selection change, including a change to null, reaches
                /// UpdateTwoWay_65_SelectedItem.
                /// </summary>
                public void RegisterTwoWayListener_65(global::Microsoft.UI.Xaml.Controls.ComboBox sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_65_SelectedItem();
                        }
                    });
                }
                /// <summary>
                /// Two toggle switches are hooked separately. This one reports IsOn changes to
                /// UpdateTwoWay_73_IsOn.
                /// </summary>
                public void RegisterTwoWayListener_73(global::Microsoft.UI.Xaml.Controls.ToggleSwitch sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.ToggleSwitch.IsOnProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_73_IsOn();
                        }
                    });
                }
                /// <summary>
                /// The second toggle switch uses the same IsOn property but its own
                /// UpdateTwoWay_75_IsOn method, so the two switches never share a callback.
                /// </summary>
                public void RegisterTwoWayListener_75(global::Microsoft.UI.Xaml.Controls.ToggleSwitch sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.ToggleSwitch.IsOnProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_75_IsOn();
                        }
                    });
                }
                /// <summary>
                /// Each change of the text box's Text property is passed to UpdateTwoWay_92_Text,
                /// provided the bindings object is available at that moment.
                /// </summary>
                public void RegisterTwoWayListener_92(global::Microsoft.UI.Xaml.Controls.TextBox sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TextBox.TextProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
                    {
                        global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.NavigationPageSoundboard_obj1_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_92_Text();
                        }
                    });
                }
            }
        
            /// <summary>
            /// Signature for a callback that receives an integer phase and returns nothing.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);
        }
    }
}
