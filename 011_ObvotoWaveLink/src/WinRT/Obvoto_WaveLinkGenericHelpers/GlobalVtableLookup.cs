/*
 * Maps a runtime type to the COM interface entries an object of that type exposes to native
 * callers. Each entry pairs an interface ID with a vtable pointer. A single private method
 * switches on the text of the type. Each case first reads a batch of Initialized members and
 * discards the values, then builds a new ComWrappers.ComInterfaceEntry array from the IID and
 * AbiToProjectionVftablePtr of ABI helper classes. Types whose interface sets are identical share
 * one case body. Any unlisted type yields null, and no state is kept between calls.
 */
using System;
using ComInterfaceEntry = System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry;



namespace WinRT.Obvoto_WaveLinkGenericHelpers
{
    internal static partial class GlobalVtableLookup
    {
        /// <summary>
        /// Builds a new array on every call and caches nothing, so a caller may keep or alter the
        /// array it receives without affecting any later lookup. Each entry's IID and Vtable come
        /// from a generic ABI helper closed over one element or key/value type. The same closed
        /// helper, such as the one over object, reappears across many cases. As a result, an
        /// interface ID can occur in many of the arrays this method returns.
        /// </summary>
        private static System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] LookupVtableEntries(Type type)
        {
            // Matching uses the string form of the type, so a label must equal Type.ToString
            // output exactly: ordinal and case-sensitive. That text writes generic types with a
            // backtick arity and bracketed, namespace-qualified arguments. For example,
            // typeof(List<string>).ToString() gives
            // System.Collections.Generic.List`1[System.String], which lands in the string-list
            // case. A null type throws a NullReferenceException here, before any case is tried.
            string typeName = type.ToString();
            // Every case body ends in a return, so control never falls from one body into the
            // next. Several labels stacked over one body share that body's array. C# rejects a
            // duplicate case string at compile time, so a given type text belongs to exactly one
            // group. Moving a type to a different interface set means deleting its label from the
            // old group.
            switch (typeName)
            {
                // An enumerator adapter over object-to-object pairs gets two entries: the generic
                // enumerator of that pair type, and IDisposable, which IEnumerator<T> inherits.
                // KeyValuePair is a struct, so generic variance gives no IEnumerator<object> view
                // of it. For that reason no object enumerator entry is listed here, unlike the
                // adapters over reference types later in the switch.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Collections.Generic.KeyValuePair`2[System.Object,System.Object]]":
                    {
                        // The discard throws away each value, so these two reads matter only for
                        // whatever accessing Initialized does on each member. They run in written
                        // order: the pair helper first, then the enumerator helper, both before
                        // the IID and vtable reads in the array below.
                        _ = KeyValuePair_object_object.Initialized;
                        _ = IEnumerator_System_Collections_Generic_KeyValuePair_object__object_.Initialized;
                        // Entries are laid out in the order written: the typed enumerator first,
                        // IDisposable second. The IDisposable entry describes the enumerator
                        // itself, not the pairs it yields.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // This IID comes from the enumerator helper closed over the exact
                                // pair type. An enumerator over pairs with different key or value
                                // types therefore needs its own case, as the string-to-double
                                // adapter further down shows.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<object, object>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<object, object>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // A read-only dictionary keyed and valued by object exposes four entries: the
                // IDictionary view, the IReadOnlyDictionary view, the generic enumerable of pairs
                // and the non-generic enumerable. ReadOnlyDictionary<TKey,TValue> implements
                // IDictionary<TKey,TValue> in the base library. That is why the mutable dictionary
                // interface is listed for a read-only wrapper.
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[System.Object,System.Object]":
                    {
                        // Four reads come first: one for each generic interface listed below, plus
                        // one for the pair type. The non-generic IEnumerable entry has no read of
                        // its own. The reads run in written order and their values are discarded.
                        _ = IDictionary_object_object.Initialized;
                        _ = IReadOnlyDictionary_object_object.Initialized;
                        _ = KeyValuePair_object_object.Initialized;
                        _ = IEnumerable_System_Collections_Generic_KeyValuePair_object__object_.Initialized;
                        // Dictionary views come before enumerable views. The last entry is the
                        // non-generic IEnumerable, which every dictionary-shaped case in this
                        // switch includes.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // Both type arguments are object, so this entry serves only the
                                // object-to-object dictionary. A dictionary with string keys and
                                // double values has its own case further down, built on helpers
                                // closed over those types.
                                IID = ABI.System.Collections.Generic.IDictionaryMethods<object, object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IDictionaryMethods<object, object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyDictionaryMethods<object, object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyDictionaryMethods<object, object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<object, object>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<object, object>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // Sixty-two List, ReadOnlyCollection and Collection types share this body, with
                // four entries each: object read-only list, object enumerable, non-generic IList
                // and non-generic IEnumerable. For reference-type elements, covariance lets
                // IReadOnlyList<T> and IEnumerable<T> be treated as the object-typed interfaces.
                // That is how one object entry can serve every element type in the group. The rule
                // does not extend to value-type elements.
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Services.Obs.Dto.ObsSceneRef]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowNodeState]":
                // A List and a ReadOnlyCollection of the same element type write different type
                // text. Each therefore needs its own label, and listing one never makes the other
                // match.
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Views.Resources.Icons.ISelectableIcon]":
                // Collection<T> and its subclass ObservableCollection<T> also differ in text. The
                // observable form of this element type sits in a separate group that adds the
                // change-notification entries.
                case "System.Collections.ObjectModel.Collection`1[Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Services.EventTracker.MarketplaceDownloadInfo]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Services.Settings.SettingsBackupInfo]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Models.Obs.SlotDiffEntry]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteChannelDeviceParameterDto]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteWaveCastPeerMixDto]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData]":
                // Interface element types are matched by the interface's own full name. A list of
                // some concrete class implementing that interface writes the class name instead
                // and needs its own label.
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Models.IAudioEffectCategoryTree]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundCategoryModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Models.Obs.SlotDiffEntry]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Services.WebSocket.Dto.InputDeviceConfig]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteProcessDto]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Settings.BlockedPluginItemViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteChannelDeviceParameterDto]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Models.Obs.DiffRow]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Views.Resources.Icons.IIconDescription]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteWaveCastPeerMixDto]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundImportSkipped]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundboardCategoryOptionViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowNodeState]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Navigation.INavigationItemViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Models.IAudioEffectVendorTree]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Models.Obs.MixerDiffEntry]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Services.Settings.SettingsBackupInfo]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteProcessDto]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Services.WebSocket.Dto.OutputDeviceConfig]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Models.Obs.DiffRow]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Models.IAudioEffectNode]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Settings.RestorePreviewRow]":
                // The element type here is an interface, so the string names the interface rather
                // than any implementation. Covariance still applies because interface types are
                // reference types.
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.DataTypes.ICategorizable]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.DataTypes.ICategorizable]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Services.Obs.Dto.ObsSlotResult]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Models.Soundboard.SoundCategoryModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Services.Obs.Dto.ObsDeviceItem]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Views.Resources.Icons.ISelectableIcon]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundImportResult]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.EmojiSectionViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Navigation.INavigationItemViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.WaveCastRoutingDestinationOption]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Views.Resources.Icons.IIconDescription]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Services.Mocks.PresentationFakeApp]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginExportData]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Services.Obs.Dto.ObsSceneRef]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Models.Obs.MixerDiffEntry]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Models.IAudioEffectNode]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Models.IAudioEffectCategoryTree]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundboardCategoryOptionViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Models.IAudioEffectVendorTree]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.UI.IComboNode]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginExportData]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Services.Mocks.PresentationFakeApp]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Services.WebSocket.Dto.InputDeviceConfig]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Services.WebSocket.Dto.OutputDeviceConfig]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Services.EventTracker.MarketplaceDownloadInfo]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundImportResult]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Services.Obs.Dto.ObsDeviceItem]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Services.Obs.Dto.ObsSlotResult]":
                    {
                        // Only the two object helpers are read. In this switch the non-generic
                        // IList and IEnumerable entries are never preceded by a read of their own.
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_object.Initialized;
                        // Four entries: the generic read-only list, the generic enumerable, then
                        // the non-generic IList and IEnumerable. IList<T> is invariant, so an
                        // IList of a derived element type cannot stand in for IList<object>. For
                        // that reason no generic IList entry is offered for these element types.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // Closed over object rather than the element type, this IID is the
                                // same across every case that offers an object read-only list. It
                                // is the one generic interface ID shared by most collection groups
                                // in this switch.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // Fifty-five types whose elements are also offered as INotifyPropertyChanged. Each
                // array carries read-only list and enumerable views over both
                // INotifyPropertyChanged and object. Covariance makes the INotifyPropertyChanged
                // views valid only when the element type is a reference type implementing that
                // interface. A type added here whose elements do not implement it would be given
                // entries its contents cannot satisfy.
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.WaveCastRoutingConflictRowViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Settings.PresentationModeFakeAppRowViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Onboarding.ITutorial]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowNodeViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.DiscoveredPeer]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Settings.PresentationModeFakeDeviceRowViewModel]":
                case "System.Collections.ObjectModel.Collection`1[Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription]":
                // A generic element type nests its own brackets inside the outer ones, so
                // EnumViewModel closed over an enum appears as EnumViewModel`1[...] within the
                // list's brackets. The whole nested text, including both sets of brackets, must
                // match for the label to hit.
                case "System.Collections.ObjectModel.Collection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Settings.BackupRestoreItem]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Onboarding.PartialTutorial]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Soundboard.EmojiItemViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Models.Obs.BackupEntry]":
                // A nested type is written with a plus sign between the outer and inner names, as
                // with the DialFunction type inside WaveDeviceDefinitions here. A label using a
                // dot at that point would never equal the text Type.ToString produces.
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions+DialFunction]]":
                case "System.Collections.ObjectModel.Collection`1[Obvoto.WaveLink.Views.MixingTable.CompactMixSelector]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.LedDirection]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowConnectionViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.Obs.ObsBackupFilter]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.EmojiTabViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Onboarding.PartialTutorial]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowConnectionViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.LightingSpeed]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Settings.PresentationModeOptionViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.AudioDevices.MainOutputPriorityItemViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.HWSWMixerTransition.XLRProSelectChannelItemViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Models.Obs.RestoreOperation]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProSubDeviceViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.EmojiItemViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowIssueViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Settings.ManagedPeerItem]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteOutputDeviceCandidate]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.AppLogic.Services.AudioMixing.DuckingSpeed]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowIssueViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.Settings.SettingsBackupFilter]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.SelectableMixItem]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Settings.PresentationModeOptionViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.AppLogic.Services.AudioMixing.DuckingSensitivity]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteProcessRowViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundImportFileViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Models.Obs.RestoreOperation]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.SampleRecorder.SampleBarViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceXLRProSubDeviceViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Views.MixingTable.CompactMixSelector]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.XlrMicType]]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.WaveCast.WaveCastRoutingConflictRowViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Models.Obs.BackupEntry]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.LightingColorMode]]":
                    {
                        // Reads run interface by interface: both read-only list helpers first,
                        // then both enumerable helpers. Within each pair, INotifyPropertyChanged
                        // comes before object, matching the order of the entries built below.
                        _ = IReadOnlyList_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerable_object.Initialized;
                        // Six entries: read-only lists over INotifyPropertyChanged and object, the
                        // same two enumerables, then non-generic IList and IEnumerable. Within
                        // each generic interface the narrower element view is written before the
                        // object view.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // This entry is closed over INotifyPropertyChanged, not over each
                                // element type. The lists in this group therefore share the same
                                // interface ID whatever their concrete element type.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // Eleven ObservableCollection types whose arrays equal the plain object list
                // group, plus INotifyCollectionChanged and INotifyPropertyChanged.
                // ObservableCollection<T> implements both of these in the base library. Several of
                // these element types also appear in the plain List and ReadOnlyCollection group.
                // Changing an element type's views therefore means editing both groups.
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Settings.BlockedPluginItemViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.WaveCastRoutingDestinationOption]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Settings.RestorePreviewRow]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.EmojiSectionViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.UI.IComboNode]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Navigation.INavigationItemViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundboardCategoryOptionViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.Views.MixingTable.HorizontalChannelStripData]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteWaveCastPeerMixDto]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundImportSkipped]":
                    {
                        // The reads are the same two as in the plain object list group. The two
                        // notification entries added below have no reads of their own.
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_object.Initialized;
                        // Six entries. The collection-level notification interfaces come last,
                        // after the four list and enumerable views. The INotifyPropertyChanged
                        // entry here belongs to the collection itself, unlike the element-typed
                        // INotifyPropertyChanged lists used in other groups.
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.IID,
                                Vtable = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                                Vtable = ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator adapter whose elements are IEnumerable<INotifyPropertyChanged>
                // sequences. It offers each element as that type, as non-generic IEnumerable and
                // as object, and adds IDisposable for the enumerator itself. IEnumerator<T> is
                // covariant, and IEnumerable<INotifyPropertyChanged> converts to both IEnumerable
                // and object, so those wider enumerator views are valid here.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Collections.Generic.IEnumerable`1[System.ComponentModel.INotifyPropertyChanged]]":
                    {
                        // The helper for the element interface,
                        // IEnumerable<INotifyPropertyChanged>, is read before the three enumerator
                        // helpers that are closed over element types.
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerator_System_Collections_Generic_IEnumerable_global__System_ComponentModel_INotifyPropertyChanged_.Initialized;
                        _ = IEnumerator_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerator_object.Initialized;
                        // Four entries, running from the exact element type outward to object,
                        // with IDisposable last. Every enumerator adapter case in this switch ends
                        // with that IDisposable entry.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The generic argument here is itself a generic interface. This
                                // IID therefore identifies an enumerator of sequences, not an
                                // enumerator of INotifyPropertyChanged values.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.INotifyPropertyChanged>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.INotifyPropertyChanged>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // Eight ObservableCollection types whose elements are offered under three views:
                // INotifyPropertyChanged, IDisposable and object. Each view appears as both a
                // read-only list and an enumerable. With the non-generic and notification entries,
                // that gives ten. The IDisposable views rely on the same covariance rule as the
                // INotifyPropertyChanged ones. They hold only for reference-type elements that
                // implement IDisposable.
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.AudioEffects.AudioEffectViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.MixingTableOutputMixViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerMixViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Settings.PresentationModeChannelPatternViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerElementViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.MixingTableElementViewModel]":
                    {
                        // Six reads: the three read-only list helpers first, then the three
                        // enumerable helpers. Each trio is ordered INotifyPropertyChanged,
                        // IDisposable, object.
                        _ = IReadOnlyList_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IReadOnlyList_System_IDisposable.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerable_System_IDisposable.Initialized;
                        _ = IEnumerable_object.Initialized;
                        // Ten entries: six generic views, then non-generic IList and IEnumerable,
                        // then the collection's own INotifyCollectionChanged and
                        // INotifyPropertyChanged. The first eight match the List and
                        // ReadOnlyCollection group further down that shares these element types.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The three-view groups always put INotifyPropertyChanged before
                                // IDisposable and object. Keeping that order lets the observable
                                // and plain arrays differ only by the two trailing notification
                                // entries.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.IID,
                                Vtable = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                                Vtable = ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr }};
                    }
                // Three entries: the IAnimationObject enumerator, the object enumerator reached by
                // covariance, and IDisposable for the enumerator itself.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Composition.IAnimationObject]":
                    {
                        // One helper is read per typed enumerator entry. IDisposable, as in every
                        // adapter case, has no read.
                        _ = IEnumerator_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // Eight entries cover FrameworkElement and the types WinUI lets it be viewed as.
                // These are the composition interfaces IAnimationObject, IVisualElement and
                // IVisualElement2, then UIElement, DependencyObject and object, with IDisposable
                // last. Covariance of IEnumerator<T> lets one enumerator of FrameworkElement
                // answer for any of these wider element types.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Xaml.FrameworkElement]":
                    {
                        // Seven reads, with the exact element type first and object last. The
                        // composition interfaces are read before the XAML base classes, matching
                        // the entry order below.
                        _ = IEnumerator_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // This first entry is the exact element type. Later entries widen
                                // step by step to object, so a caller asking for any listed
                                // element type finds its matching entry.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // Twenty-three List and ReadOnlyCollection types get the same six generic views as
                // the three-view ObservableCollection group, plus non-generic IList and
                // IEnumerable. They have no change-notification entries, because List<T> and
                // ReadOnlyCollection<T> do not implement INotifyCollectionChanged in the base
                // library.
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.AudioDevices.GenericOutputDeviceViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.AudioDevices.GenericOutputDeviceViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Ducking.DuckingRelationViewModel]":
                // The element type is an interface, so only its own full name matches. A list
                // typed by a class implementing that interface needs a separate label.
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IObvotoHardwareAudioInputModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Onboarding.TutorialContentViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.MixingTableOutputMixViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.AudioDevices.GenericInputDeviceViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.AudioEffects.AudioEffectViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerElementViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.AudioEffects.AudioEffectViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Settings.PresentationModeChannelPatternViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IObvotoHardwareAudioInputModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Onboarding.TutorialContentViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerMixViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.MixingTableElementViewModel]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.AudioDevices.GenericIODeviceViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Ducking.DuckingRelationViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.AudioDevices.GenericIODeviceViewModel]":
                    {
                        // These are the same six reads, in the same order, as the three-view
                        // ObservableCollection group.
                        _ = IReadOnlyList_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IReadOnlyList_System_IDisposable.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerable_System_IDisposable.Initialized;
                        _ = IEnumerable_object.Initialized;
                        // Eight entries: the element-typed views first, then the two non-generic
                        // collection interfaces.
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // This entry is shared by every three-view group. Adding a fourth
                                // element view would mean adding both a read and an entry to each
                                // of those groups.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // The ABI splittable map closed over object has three entries: read-only
                // dictionary, enumerable of pairs and non-generic enumerable. Unlike the object
                // ReadOnlyDictionary case, its array has no IDictionary entry.
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[System.Object,System.Object]":
                    {
                        // Three reads: the dictionary helper, the pair helper and the
                        // enumerable-of-pairs helper. This is the set from the object
                        // ReadOnlyDictionary case without the IDictionary read.
                        _ = IReadOnlyDictionary_object_object.Initialized;
                        _ = KeyValuePair_object_object.Initialized;
                        _ = IEnumerable_System_Collections_Generic_KeyValuePair_object__object_.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The read-only dictionary view comes first because it is the most
                                // specific interface this map offers here.
                                IID = ABI.System.Collections.Generic.IReadOnlyDictionaryMethods<object, object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyDictionaryMethods<object, object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<object, object>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<object, object>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator over Control elements has nine entries. Control heads the list,
                // then the composition interfaces, then FrameworkElement, UIElement,
                // DependencyObject and object, with IDisposable closing it.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Xaml.Controls.Control]":
                    {
                        // The reads follow the same order as the entries below: Control, the
                        // composition interfaces, the three XAML base classes, then object.
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerator_object.Initialized;
                        // This is one entry more than the FrameworkElement adapter; the added
                        // entry is Control itself at the front.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The exact element type's IID comes first. The composition
                                // interfaces follow before the class chain, the same ordering the
                                // other XAML element adapters use.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // Thirty-six observable types whose elements get INotifyPropertyChanged and object
                // views only. With the non-generic and collection-level notification entries, that
                // makes eight. The element-typed INotifyPropertyChanged views presume
                // reference-type elements implementing that interface.
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.Views.MixingTable.CompactMixSelector]":
                // ReadOnlyObservableCollection matches here as well. In the base library it
                // implements INotifyCollectionChanged and INotifyPropertyChanged just as
                // ObservableCollection does.
                case "System.Collections.ObjectModel.ReadOnlyObservableCollection`1[Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundboardChannelOptionViewModel]":
                // A nested generic argument is written with its own backtick arity and brackets
                // inside the outer brackets. The label must repeat the whole string exactly.
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.Settings.SettingsBackupFilter]]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.EmojiTabViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.DiscoveredPeer]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.XlrMicType]]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteOutputDeviceCandidate]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Settings.ManagedPeerItem]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.SampleRecorder.SampleBarViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.LightingSpeed]]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.AppLogic.Services.AudioMixing.DuckingSpeed]]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundboardSectionViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.LightingColorMode]]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Settings.PresentationModeFakeDeviceRowViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowIssueViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Onboarding.ITutorial]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.Models.Obs.RestoreOperation]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.Models.Obs.BackupEntry]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.AudioFlow.AudioFlowNodeViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.AudioDevices.MainOutputPriorityItemViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.HWSWMixerTransition.XLRProSelectChannelItemViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.AppLogic.Services.AudioMixing.DuckingSensitivity]]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions+DialFunction]]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues]]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.ObvotoDevice.LedDirection]]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Settings.PresentationModeFakeAppRowViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.WaveCastRoutingConflictRowViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.MixingTable.SelectableMixItem]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.WaveCast.RemoteProcessRowViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Soundboard.SoundImportFileViewModel]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.ViewModels.Settings.BackupRestoreItem]":
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.BaseClasses.WinUI.Ui.EnumViewModel`1[Obvoto.WaveLink.ViewModels.Obs.ObsBackupFilter]]":
                    {
                        // The reads follow the two-view pattern: read-only lists for
                        // INotifyPropertyChanged and then object, and enumerables in the same
                        // order.
                        _ = IReadOnlyList_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerable_object.Initialized;
                        // Eight entries. The first six repeat the ReadOnlyCollection group with
                        // INotifyPropertyChanged elements, and the last two are the collection's
                        // own notification interfaces.
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // Each element type in this group also appears in the plain
                                // two-view group as a List or ReadOnlyCollection. Changing the
                                // views for one element type therefore means editing both groups.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.IID,
                                Vtable = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                                Vtable = ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr }};
                    }
                // Twenty-four dictionary, read-only dictionary, splittable map and JsonObject
                // types get a single entry, the non-generic IEnumerable, with no reads. None of
                // these types' arrays includes a generic dictionary or pair view. Such a view
                // would need helpers closed over these exact key and value types, as in the
                // object-keyed and string-to-double cases.
                case "System.Collections.Generic.Dictionary`2[Obvoto.WaveLink.AppLogic.Datatypes.AudioMixId,System.Boolean]":
                case "System.Collections.Generic.Dictionary`2[System.String,Obvoto.WaveLink.Services.WaveCast.StreamDeck.RemoteChannelParts]":
                case "System.Collections.Generic.Dictionary`2[System.String,Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel]":
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[System.String,System.Text.Json.Nodes.JsonNode]":
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[System.String,Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerMixViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[System.String,Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerMixViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[System.String,Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteProcessDto]":
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[System.String,Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteProcessDto]":
                case "System.Collections.Generic.Dictionary`2[System.String,Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteProcessDto]":
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[System.String,Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[System.String,System.Text.Json.Nodes.JsonNode]":
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[System.String,Obvoto.WaveLink.Services.WaveCast.StreamDeck.RemoteMixParts]":
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[System.String,Obvoto.WaveLink.Services.WaveCast.StreamDeck.RemoteMixParts]":
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[(System.String ChannelId, System.String MixId)`2[System.String,System.String],Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerElementViewModel]":
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[System.String,Obvoto.WaveLink.Services.WaveCast.StreamDeck.RemoteChannelParts]":
                case "System.Collections.Generic.Dictionary`2[System.String,Obvoto.WaveLink.Services.WaveCast.StreamDeck.RemoteMixParts]":
                case "System.Collections.Generic.Dictionary`2[(System.String ChannelId, System.String MixId)`2[System.String,System.String],Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerElementViewModel]":
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[System.String,Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel]":
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[Obvoto.WaveLink.AppLogic.Datatypes.AudioMixId,System.Boolean]":
                // JsonObject is not generic, so its label is the plain namespace-qualified class
                // name. It shares the single non-generic enumerable entry with the dictionaries
                // around it.
                case "System.Text.Json.Nodes.JsonObject":
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[Obvoto.WaveLink.AppLogic.Datatypes.AudioMixId,System.Boolean]":
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[(System.String ChannelId, System.String MixId)`2[System.String,System.String],Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerElementViewModel]":
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[System.String,Obvoto.WaveLink.Services.WaveCast.StreamDeck.RemoteChannelParts]":
                case "System.Collections.Generic.Dictionary`2[System.String,Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerMixViewModel]":
                    {
                        // A one-element array with no preceding reads. The other one-entry results
                        // are the IDisposable-only group and the two pair cases.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The non-generic IEnumerable helper is not closed over any type.
                                // Its IID is the same in every array that includes it.
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // Two HashSet types get the object enumerable and the non-generic enumerable only.
                // HashSet<T> implements neither IList nor IReadOnlyList. The object view depends
                // on the elements being of a reference type for covariance to apply.
                case "System.Collections.Generic.HashSet`1[Obvoto.WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameter]":
                case "System.Collections.Generic.HashSet`1[Obvoto.WaveLink.ViewModels.Navigation.INavigationItemViewModel]":
                    {
                        // One read, for the object enumerable helper. The non-generic entry needs
                        // none.
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The generic view comes first, ahead of the non-generic one, as
                                // in the list groups.
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // An enumerator over string-to-double pairs has the same shape as the object-pair
                // adapter at the top: the typed enumerator and IDisposable. The pair is a value
                // type, so no object view is offered.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Collections.Generic.KeyValuePair`2[System.String,System.Double]]":
                    {
                        // The pair helper is read before the enumerator helper closed over it, the
                        // same order as the object-pair adapter.
                        _ = KeyValuePair_string_double.Initialized;
                        _ = IEnumerator_System_Collections_Generic_KeyValuePair_string__double_.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<string, double>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<string, double>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator of IDisposable elements gets three entries: the typed view, the
                // object view and IDisposable. The last entry is the enumerator's own IDisposable,
                // inherited from IEnumerator<T>, and is not one of the element views.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.IDisposable]":
                    {
                        _ = IEnumerator_System_IDisposable.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // Here an element view and the enumerator's own interface both
                                // involve IDisposable. They are different interfaces with
                                // different IDs: IEnumerator<IDisposable> versus IDisposable.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.IDisposable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.IDisposable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // Nineteen List, ReadOnlyCollection and array types get only the non-generic IList
                // and IEnumerable entries, with no reads. No generic view is offered for any of
                // these element types.
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.Settings.WaveCastSettingsViewModel+NetworkAdapterNodeSpec]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[(System.Guid, Obvoto.WaveLink.AppLogic.Models.Soundboard.HotkeyBinding)`2[System.Guid,Obvoto.WaveLink.AppLogic.Models.Soundboard.HotkeyBinding]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.ViewModels.DriverAndPermissions.ActionItems]":
                case "System.Collections.Generic.List`1[(System.Guid, Obvoto.WaveLink.AppLogic.Models.Soundboard.HotkeyBinding)`2[System.Guid,Obvoto.WaveLink.AppLogic.Models.Soundboard.HotkeyBinding]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Views.Resources.LinearSpan]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Views.Resources.TileBounds]":
                case "System.Collections.Generic.List`1[(System.Guid SoundId, Obvoto.WaveLink.AppLogic.Models.Soundboard.HotkeyBinding Hotkey)`2[System.Guid,Obvoto.WaveLink.AppLogic.Models.Soundboard.HotkeyBinding]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[System.Collections.Generic.KeyValuePair`2[System.String,System.Text.Json.Nodes.JsonNode]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Views.Resources.TileBounds]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[(System.Guid SoundId, Obvoto.WaveLink.AppLogic.Models.Soundboard.HotkeyBinding Hotkey)`2[System.Guid,Obvoto.WaveLink.AppLogic.Models.Soundboard.HotkeyBinding]]":
                case "System.Collections.Specialized.ReadOnlyList":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Views.Resources.LinearSpan]":
                case "System.Collections.Specialized.SingleItemReadOnlyList":
                // The elements of this array are value tuples. Generic variance does not reach
                // value types, so an object-typed generic view could not apply to them.
                case "(System.Double, System.Double)[]":
                case "System.Collections.Generic.List`1[(System.String Key, System.Func Create)`2[System.String,System.Func`1[Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription]]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[(System.String Key, System.Func Create)`2[System.String,System.Func`1[Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription]]]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Services.WebSocket.Dto.SdDeviceType]":
                // An array type is written as the element name followed by []. A multidimensional
                // array is written with commas inside the brackets, so this label would not match
                // it.
                case "Obvoto.WaveLink.ViewModels.ObvotoDevice.SelfMonitoringLatencyWarningTrigger[]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.ViewModels.Settings.WaveCastSettingsViewModel+NetworkAdapterNodeSpec]":
                    {
                        // Two entries, non-generic IList first. Every array case in this switch
                        // puts IList ahead of its other entries.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // String lists get eleven entries. IList<T> is invariant, so only IList<string> is
                // listed. IReadOnlyList<T> and IEnumerable<T> are covariant, and string implements
                // IEnumerable<char> and IEnumerable. Each of those two interfaces is therefore
                // offered over string, IEnumerable<char>, IEnumerable and object. For example, a
                // List<string> queried for IReadOnlyList<object> is served by the fifth entry.
                case "System.Collections.Generic.List`1[System.String]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[System.String]":
                    {
                        // Ten reads: IList and IReadOnlyList of string, then the IEnumerable<char>
                        // helper, then the wider read-only list helpers, then the four enumerable
                        // helpers from string down to object.
                        _ = IList_string.Initialized;
                        _ = IReadOnlyList_string.Initialized;
                        _ = IEnumerable_char.Initialized;
                        _ = IReadOnlyList_System_Collections_Generic_IEnumerable_char_.Initialized;
                        _ = IReadOnlyList_System_Collections_IEnumerable.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_string.Initialized;
                        _ = IEnumerable_System_Collections_Generic_IEnumerable_char_.Initialized;
                        _ = IEnumerable_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerable_object.Initialized;
                        // All nine generic views come first, from the exact element type outward,
                        // and the two non-generic interfaces close the array.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // This is the only mutable generic list view here. An IList over a
                                // wider element type would not be a valid view of a string list,
                                // because IList<T> is invariant.
                                IID = ABI.System.Collections.Generic.IListMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IListMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // An observable collection of SegmentedItem gets twenty-six entries. It has
                // read-only list and enumerable views over eleven element types: the composition
                // interfaces, then ListViewItem, SelectorItem, ContentControl, Control,
                // FrameworkElement, UIElement and DependencyObject, then object. Non-generic IList
                // and IEnumerable and the two notification interfaces follow. These element views
                // hold only if SegmentedItem derives from ListViewItem along the WinUI class
                // chain.
                case "System.Collections.ObjectModel.ObservableCollection`1[CommunityToolkit.WinUI.Controls.SegmentedItem]":
                    {
                        // Twenty-two reads: eleven read-only list helpers, then eleven enumerable
                        // helpers, both in the entry order. SegmentedItem itself has no helper and
                        // no entry; its views start at ListViewItem.
                        _ = IReadOnlyList_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_ListViewItem.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_Primitives_SelectorItem.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_ContentControl.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_ListViewItem.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_Primitives_SelectorItem.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_ContentControl.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerable_object.Initialized;
                        // The composition interfaces are listed first, then the XAML classes from
                        // ListViewItem down to DependencyObject, then object. The enumerable half
                        // repeats that ordering.
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // All eleven element views are closed over framework or interface
                                // types, never over SegmentedItem. The same IIDs therefore
                                // reappear in the MenuFlyoutItemBase and FrameworkElement cases.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.UIElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.UIElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.IID,
                                Vtable = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                                Vtable = ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr }};
                    }
                // Six arrays whose only element views are over object. The order here places
                // non-generic IList first and non-generic IEnumerable last around the two generic
                // views, which differs from the List groups that use the same views.
                case "Obvoto.WaveLink.AppLogic.Services.Soundboard.SoundboardCategoryInfo[]":
                case "Obvoto.WaveLink.ViewModels.Settings.PresentationMeterPatternChoice[]":
                case "Obvoto.WaveLink.AppLogic.Services.Mocks.PresentationFakeApp[]":
                case "Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto.RemoteAudioDeviceDto[]":
                case "Obvoto.WaveLink.ViewModels.Soundboard.SoundImportResult[]":
                case "Obvoto.WaveLink.ViewModels.Navigation.INavigationItemViewModel[]":
                    {
                        // These are the same two reads as the plain object list group; only the
                        // entry order differs.
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The non-generic list entry comes first here, the ordering used
                                // for every array case in this switch.
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // The plainest enumerator adapter: the object enumerator and IDisposable, two
                // entries after a single read.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Object]":
                    {
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // Five arrays whose elements are offered as INotifyPropertyChanged and object.
                // That makes six entries, with non-generic IList first and non-generic IEnumerable
                // last.
                case "Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription[]":
                case "Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerChannelViewModel[]":
                case "Obvoto.WaveLink.ViewModels.MixingTable.IMixingTableOutputMixViewModel[]":
                case "Obvoto.WaveLink.AppLogic.Models.IODevices.IIOAudioDevice[]":
                case "Obvoto.WaveLink.AppLogic.Models.AudioAppModel[]":
                    {
                        // The reads match the two-view List group: read-only lists for
                        // INotifyPropertyChanged and object, then enumerables in the same order.
                        _ = IReadOnlyList_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // Except for where the non-generic IList sits, this array holds
                                // the same six interfaces as the ReadOnlyCollection group with
                                // INotifyPropertyChanged elements.
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // A List and a ReadOnlyCollection of IMMAudioDeviceModel get IDisposable and
                // object element views but no INotifyPropertyChanged views, six entries in all.
                // The IDisposable entries hold only if that element interface can be viewed as
                // IDisposable.
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel]":
                    {
                        // Four reads, IDisposable before object within each interface, the same
                        // pattern as the other element-view groups.
                        _ = IReadOnlyList_System_IDisposable.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_System_IDisposable.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // The first entry is the IDisposable read-only list. It sits where
                                // the INotifyPropertyChanged list sits in the other groups,
                                // because that view does not apply here.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // Four arrays with the three element views INotifyPropertyChanged, IDisposable and
                // object. That makes eight entries, framed by non-generic IList first and
                // non-generic IEnumerable last.
                case "Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IHardwareAudioInputModel[]":
                case "Obvoto.WaveLink.ViewModels.WaveCast.RemoteMixerMixViewModel[]":
                case "Obvoto.WaveLink.ViewModels.MixingTable.MixingTableInputChannelViewModel[]":
                case "Obvoto.WaveLink.ViewModels.AudioDevices.GenericOutputDeviceViewModel[]":
                    {
                        // These are the same six reads as the three-view ObservableCollection and
                        // List groups.
                        _ = IReadOnlyList_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IReadOnlyList_System_IDisposable.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerable_System_IDisposable.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // The non-generic IList is placed at the front as in every array
                                // case. Otherwise the entries match the three-view List group.
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // Three types need only an IDisposable entry: WindowThemeManager, MemoryStream and
                // Task. Each returns a one-entry array with no reads. MemoryStream and Task
                // implement IDisposable in the base library.
                case "Obvoto.BaseClasses.WinUI.Theme.WindowThemeManager":
                case "System.IO.MemoryStream":
                case "System.Threading.Tasks.Task":
                    {
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // IDisposable has a single ABI helper with no generic argument, so
                                // its IID is the same wherever it appears, including at the end of
                                // every enumerator adapter.
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator over non-generic IList elements: IList, IEnumerable (which IList
                // extends) and object views, then IDisposable for the enumerator itself.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Collections.IList]":
                    {
                        // Three reads, from the exact element interface outward to object.
                        _ = IEnumerator_System_Collections_IList.Initialized;
                        _ = IEnumerator_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // This enumerator is closed over the non-generic IList type as its
                                // element, which is different from the non-generic IList entry
                                // found in the collection cases.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IList>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IList>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // With object as the element type, IList<object> is exact and can be offered. In
                // the typed observable groups, IList<T> invariance prevents this. That gives seven
                // entries, ending with the two notification interfaces.
                case "System.Collections.ObjectModel.ObservableCollection`1[System.Object]":
                    {
                        // Three reads: the list, read-only list and enumerable helpers, all closed
                        // over object.
                        _ = IList_object.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // The mutable generic list view comes first. Of the observable
                                // groups, only the object and string collections carry one.
                                IID = ABI.System.Collections.Generic.IListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.IID,
                                Vtable = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                                Vtable = ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr }};
                    }
                // An object-to-object pair itself gets just its own KeyValuePair interface entry.
                // It is the counterpart of the pair enumerator adapter at the top of the switch.
                case "System.Collections.Generic.KeyValuePair`2[System.Object,System.Object]":
                    {
                        // A single read of the pair helper that is also read by the object
                        // dictionary and object-pair enumerator cases.
                        _ = KeyValuePair_object_object.Initialized;
                        return new ComInterfaceEntry[] { 
                            new ComInterfaceEntry {
                                // This IID is closed over object for both key and value. The
                                // string-to-double pair further down uses its own closed helper.
                                IID = ABI.System.Collections.Generic.KeyValuePairMethods<object, object>.IID,
                                Vtable = ABI.System.Collections.Generic.KeyValuePairMethods<object, object>.AbiToProjectionVftablePtr } }; 
                    }
                // InputGroup lists are treated as lists of lists. Each InputGroup is offered under
                // seven views: IReadOnlyList and IEnumerable over INotifyPropertyChanged and over
                // object, IList, IEnumerable and object. The outer read-only list and enumerable
                // are each given over all seven, which with the two non-generic entries makes
                // sixteen. These views hold only if InputGroup is a reference type implementing
                // those interfaces.
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Obvoto.WaveLink.Views.MixingTable.InputGroup]":
                case "System.Collections.Generic.List`1[Obvoto.WaveLink.Views.MixingTable.InputGroup]":
                    {
                        // Sixteen reads. Besides the outer helpers, they include the inner
                        // IReadOnlyList and IEnumerable helpers over INotifyPropertyChanged and
                        // object. These are interleaved with the outer helpers rather than
                        // grouped, so the read order differs from the entry order below.
                        _ = IReadOnlyList_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IReadOnlyList_System_Collections_Generic_IReadOnlyList_global__System_ComponentModel_INotifyPropertyChanged_.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IReadOnlyList_System_Collections_Generic_IReadOnlyList_object_.Initialized;
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IReadOnlyList_System_Collections_Generic_IEnumerable_global__System_ComponentModel_INotifyPropertyChanged_.Initialized;
                        _ = IEnumerable_object.Initialized;
                        _ = IReadOnlyList_System_Collections_Generic_IEnumerable_object_.Initialized;
                        _ = IReadOnlyList_System_Collections_IList.Initialized;
                        _ = IReadOnlyList_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerable_System_Collections_Generic_IReadOnlyList_global__System_ComponentModel_INotifyPropertyChanged_.Initialized;
                        _ = IEnumerable_System_Collections_Generic_IReadOnlyList_object_.Initialized;
                        _ = IEnumerable_System_Collections_Generic_IEnumerable_global__System_ComponentModel_INotifyPropertyChanged_.Initialized;
                        _ = IEnumerable_System_Collections_Generic_IEnumerable_object_.Initialized;
                        _ = IEnumerable_System_Collections_IList.Initialized;
                        _ = IEnumerable_System_Collections_IEnumerable.Initialized;
                        // Seven read-only list entries come before seven enumerable entries. Each
                        // set runs from IReadOnlyList of INotifyPropertyChanged down to object,
                        // and IList and IEnumerable close the array.
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The element type of this outer read-only list is itself a
                                // read-only list, so the interface ID describes the nesting as a
                                // whole, not either level alone.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IReadOnlyList<global::System.ComponentModel.INotifyPropertyChanged>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IReadOnlyList<global::System.ComponentModel.INotifyPropertyChanged>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IReadOnlyList<object>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IReadOnlyList<object>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.INotifyPropertyChanged>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.INotifyPropertyChanged>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<object>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<object>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IList>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IList>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IReadOnlyList<global::System.ComponentModel.INotifyPropertyChanged>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IReadOnlyList<global::System.ComponentModel.INotifyPropertyChanged>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IReadOnlyList<object>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IReadOnlyList<object>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.INotifyPropertyChanged>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.INotifyPropertyChanged>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<object>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<object>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IList>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IList>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // Three entries: the DependencyObject enumerator, the object enumerator and
                // IDisposable. DependencyObject is at the root of the XAML class chain, so no
                // wider XAML class views follow.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Xaml.DependencyObject]":
                    {
                        // One typed read plus the object enumerator read, as in the other
                        // three-entry adapters.
                        _ = IEnumerator_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // An int enumerator offers only the exact int view and IDisposable. Because int is
                // a value type, covariance gives no object enumerator view.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Int32]":
                    {
                        // Only the int enumerator helper is read; there is no object helper to
                        // touch for a value type.
                        _ = IEnumerator_int.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The element type is written as System.Int32 in the label above
                                // but as its full struct name in this helper; both refer to the
                                // same type.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Int32>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Int32>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // A Dictionary and a ReadOnlyDictionary with string keys and double values get the
                // same four entries: IDictionary, IReadOnlyDictionary, enumerable of pairs and
                // non-generic enumerable. Dictionary<TKey,TValue> implements both dictionary
                // interfaces in the base library.
                case "System.Collections.Generic.Dictionary`2[System.String,System.Double]":
                case "System.Collections.ObjectModel.ReadOnlyDictionary`2[System.String,System.Double]":
                    {
                        // The pair helper is read between the dictionary helpers and the
                        // enumerable-of-pairs helper, the same order as the object dictionary
                        // case.
                        _ = IDictionary_string_double.Initialized;
                        _ = IReadOnlyDictionary_string_double.Initialized;
                        _ = KeyValuePair_string_double.Initialized;
                        _ = IEnumerable_System_Collections_Generic_KeyValuePair_string__double_.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // This mutable dictionary view is given for both the mutable
                                // Dictionary and its read-only wrapper, since ReadOnlyDictionary
                                // also implements IDictionary.
                                IID = ABI.System.Collections.Generic.IDictionaryMethods<string, double>.IID, 
                                Vtable = ABI.System.Collections.Generic.IDictionaryMethods<string, double>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyDictionaryMethods<string, double>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyDictionaryMethods<string, double>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<string, double>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<string, double>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // An observable collection of strings gets thirteen entries: the eleven from the
                // string list case plus INotifyCollectionChanged and INotifyPropertyChanged.
                // IList<string> is exact, so the mutable generic view applies here too.
                case "System.Collections.ObjectModel.ObservableCollection`1[System.String]":
                    {
                        // These are the same ten reads as the string list and string array cases.
                        _ = IList_string.Initialized;
                        _ = IReadOnlyList_string.Initialized;
                        _ = IEnumerable_char.Initialized;
                        _ = IReadOnlyList_System_Collections_Generic_IEnumerable_char_.Initialized;
                        _ = IReadOnlyList_System_Collections_IEnumerable.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_string.Initialized;
                        _ = IEnumerable_System_Collections_Generic_IEnumerable_char_.Initialized;
                        _ = IEnumerable_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The first eleven entries match the string list case in the same
                                // order, so changes to string views must be repeated in both cases
                                // and in the string array case.
                                IID = ABI.System.Collections.Generic.IListMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IListMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.IID,
                                Vtable = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                                Vtable = ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr }};
                    }
                // A ReadOnlyCollection and a List of SegmentedItem get twenty-four entries: the
                // same element views as the observable collection of SegmentedItem, without the
                // two notification interfaces.
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[CommunityToolkit.WinUI.Controls.SegmentedItem]":
                case "System.Collections.Generic.List`1[CommunityToolkit.WinUI.Controls.SegmentedItem]":
                    {
                        // These are the same twenty-two reads, in the same order, as the
                        // observable SegmentedItem case.
                        _ = IReadOnlyList_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_ListViewItem.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_Primitives_SelectorItem.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_ContentControl.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_ListViewItem.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_Primitives_SelectorItem.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_ContentControl.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // The element views run from the composition interfaces through
                                // the XAML class chain to object, the same ordering as the
                                // observable SegmentedItem case.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.UIElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.UIElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator over non-generic IEnumerable elements: that view, the object view
                // and IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Collections.IEnumerable]":
                    {
                        _ = IEnumerator_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // Closing the enumerator helper over the non-generic IEnumerable
                                // makes this the view several other adapters list as their
                                // second-to-last element view.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // The string-to-double pair itself gets a single entry for its own KeyValuePair
                // interface.
                case "System.Collections.Generic.KeyValuePair`2[System.String,System.Double]":
                    {
                        // This is the same pair helper that the string-to-double dictionary, map
                        // and enumerator cases read.
                        _ = KeyValuePair_string_double.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.KeyValuePairMethods<string, double>.IID, 
                                Vtable = ABI.System.Collections.Generic.KeyValuePairMethods<string, double>.AbiToProjectionVftablePtr }}; 
                    }
                // An enumerator over ContentControl elements has ten entries. ContentControl comes
                // first, then the composition interfaces, then Control, FrameworkElement,
                // UIElement, DependencyObject and object, with IDisposable last.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Xaml.Controls.ContentControl]":
                    {
                        // Nine reads: the exact type, the composition interfaces, the four XAML
                        // base classes and object, matching the entries.
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_ContentControl.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // There is one more class view than in the Control adapter:
                                // ContentControl itself sits at the head, ahead of Control.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator over INotifyPropertyChanged elements has three entries: the typed
                // view, the object view and IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.ComponentModel.INotifyPropertyChanged]":
                    {
                        _ = IEnumerator_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // This adapter covers enumeration of the
                                // INotifyPropertyChanged-typed lists offered by many collection
                                // groups above.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // The string-to-double splittable map gets three entries: read-only dictionary,
                // enumerable of pairs and non-generic enumerable. Its array has no IDictionary
                // entry, unlike the Dictionary and ReadOnlyDictionary of the same types.
                case "ABI.System.Collections.Generic.ConstantSplittableMap`2[System.String,System.Double]":
                    {
                        // Three reads, the same as the string-to-double dictionary case without
                        // its IDictionary read.
                        _ = IReadOnlyDictionary_string_double.Initialized;
                        _ = KeyValuePair_string_double.Initialized;
                        _ = IEnumerable_System_Collections_Generic_KeyValuePair_string__double_.Initialized;
                        return new ComInterfaceEntry [] {
                            new ComInterfaceEntry {
                                // The read-only dictionary view is listed first, in the same
                                // position the object-keyed map uses.
                                IID = ABI.System.Collections.Generic.IReadOnlyDictionaryMethods<string, double>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyDictionaryMethods<string, double>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<string, double>>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<string, double>>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // Two FilteredObservableCollection types get the ten entries of the three-view
                // observable group, plus a final IDisposable entry for the collection itself,
                // eleven in all. The earlier IDisposable entries are element views and the last
                // one is not.
                case "Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection`1[Obvoto.WaveLink.ViewModels.AudioDevices.GenericInputDeviceViewModel]":
                case "Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection`1[Obvoto.WaveLink.ViewModels.AudioDevices.GenericOutputDeviceViewModel]":
                    {
                        // These are the same six reads as the three-view groups. The
                        // collection-level IDisposable entry, like the notification entries, has
                        // no read.
                        _ = IReadOnlyList_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IReadOnlyList_System_IDisposable.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerable_System_IDisposable.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // Apart from the trailing IDisposable, this array holds the same
                                // ten entries, in the same order, as the three-view
                                // ObservableCollection group.
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.IDisposable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.ComponentModel.INotifyPropertyChanged>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.IDisposable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.IID,
                                Vtable = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                                Vtable = ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.IDisposableMethods.IID,
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // A Collection and a ReadOnlyCollection of object get five entries: IList<object>,
                // IReadOnlyList<object>, IEnumerable<object>, non-generic IList and IEnumerable.
                // IList<object> is exact for these element types, so the mutable generic view can
                // be offered.
                case "System.Collections.ObjectModel.Collection`1[System.Object]":
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[System.Object]":
                    {
                        // These are the same three reads as the observable object collection,
                        // which differs only by its two notification entries.
                        _ = IList_object.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // The mutable generic list comes first, ahead of the read-only and
                                // enumerable views.
                                IID = ABI.System.Collections.Generic.IListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr } };
                    }
                // An enumerator over IReadOnlyList<INotifyPropertyChanged> elements gets six
                // entries. They are enumerator views over that list,
                // IEnumerable<INotifyPropertyChanged>, IEnumerable<object>, non-generic
                // IEnumerable and object, then IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Collections.Generic.IReadOnlyList`1[System.ComponentModel.INotifyPropertyChanged]]":
                    {
                        // Eight reads mix the element interfaces' own helpers with the enumerator
                        // helpers closed over them. For example, the IReadOnlyList of
                        // INotifyPropertyChanged helper is read before the enumerator helper over
                        // it.
                        _ = IReadOnlyList_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerator_System_Collections_Generic_IReadOnlyList_global__System_ComponentModel_INotifyPropertyChanged_.Initialized;
                        _ = IEnumerable_System_ComponentModel_INotifyPropertyChanged.Initialized;
                        _ = IEnumerator_System_Collections_Generic_IEnumerable_global__System_ComponentModel_INotifyPropertyChanged_.Initialized;
                        _ = IEnumerable_object.Initialized;
                        _ = IEnumerator_System_Collections_Generic_IEnumerable_object_.Initialized;
                        _ = IEnumerator_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The first enumerator view is closed over the exact read-only
                                // list type. The later views widen through the enumerable
                                // interfaces it extends.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IReadOnlyList<global::System.ComponentModel.INotifyPropertyChanged>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IReadOnlyList<global::System.ComponentModel.INotifyPropertyChanged>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.INotifyPropertyChanged>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<global::System.ComponentModel.INotifyPropertyChanged>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<object>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<object>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // An enumerator over UIElement elements has seven entries: UIElement, the three
                // composition interfaces, DependencyObject and object, then IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Xaml.UIElement]":
                    {
                        // Six reads: the exact type, the composition interfaces, DependencyObject
                        // and object.
                        _ = IEnumerator_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // Compared with the FrameworkElement adapter, only
                                // FrameworkElement itself is absent from the front, because
                                // UIElement sits below it in the class chain.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // A string enumerator gets five entries: the string view, IEnumerable<char>,
                // non-generic IEnumerable and object, then IDisposable. The middle two apply
                // because string implements both enumerable interfaces and IEnumerator<T> is
                // covariant.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.String]":
                    {
                        // The IEnumerable<char> helper is read between the string enumerator and
                        // the enumerator over IEnumerable<char>, which puts the element
                        // interface's helper before the enumerator built over it.
                        _ = IEnumerator_string.Initialized;
                        _ = IEnumerable_char.Initialized;
                        _ = IEnumerator_System_Collections_Generic_IEnumerable_char_.Initialized;
                        _ = IEnumerator_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The element is written here as System.String, the same type the
                                // label names. No char-level enumerator view is offered, because
                                // the enumerator yields whole strings.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.String>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.String>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // A string array gets the same eleven interfaces as the string list case. As in
                // every array case, the non-generic IList moves to the front. The reads are the
                // same ten.
                case "System.String[]":
                    {
                        // These reads are identical to those of the string list and observable
                        // string collection, in the same order.
                        _ = IList_string.Initialized;
                        _ = IReadOnlyList_string.Initialized;
                        _ = IEnumerable_char.Initialized;
                        _ = IReadOnlyList_System_Collections_Generic_IEnumerable_char_.Initialized;
                        _ = IReadOnlyList_System_Collections_IEnumerable.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_string.Initialized;
                        _ = IEnumerable_System_Collections_Generic_IEnumerable_char_.Initialized;
                        _ = IEnumerable_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The non-generic IList comes first, so the generic IList<string>
                                // moves to second place compared with the string list case.
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IListMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IListMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // An observable collection of SdDeviceType gets four entries: the non-generic
                // IList and IEnumerable plus the two collection notification interfaces. It has no
                // generic views and no reads, consistent with the ReadOnlyCollection of the same
                // element type, which gets non-generic entries only.
                case "System.Collections.ObjectModel.ObservableCollection`1[Obvoto.WaveLink.Services.WebSocket.Dto.SdDeviceType]":
                    {
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // Non-generic entries come first and the collection-level
                                // notifications last, the same positions those interfaces take in
                                // the other observable groups.
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.IID,
                                Vtable = ABI.System.Collections.Specialized.INotifyCollectionChangedMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                                Vtable = ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator over IVisualElement2 elements has three entries: the typed view,
                // the object view and IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Composition.IVisualElement2]":
                    {
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] {
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.IDisposableMethods.IID,
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator over IVisualElement elements has the same three-entry shape as the
                // IVisualElement2 adapter above.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Composition.IVisualElement]":
                    {
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.IDisposableMethods.IID,
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator whose elements are IEnumerable<object> sequences gets four
                // entries: that view, non-generic IEnumerable, object and IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Collections.Generic.IEnumerable`1[System.Object]]":
                    {
                        // The IEnumerable<object> helper, the element interface itself, is read
                        // before the three enumerator helpers.
                        _ = IEnumerable_object.Initialized;
                        _ = IEnumerator_System_Collections_Generic_IEnumerable_object_.Initialized;
                        _ = IEnumerator_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<object>>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<object>>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.IDisposableMethods.IID,
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // The dependency-injection ServiceProvider is exposed as IServiceProvider and
                // IDisposable, two entries with no reads. Both helpers are non-generic ABI System
                // classes.
                case "Microsoft.Extensions.DependencyInjection.ServiceProvider":
                    {
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // The IServiceProvider entry is the only use of that helper in
                                // this switch, and it sits ahead of IDisposable.
                                IID = ABI.System.IServiceProviderMethods.IID,
                                Vtable = ABI.System.IServiceProviderMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.IDisposableMethods.IID,
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator over IReadOnlyList<object> elements gets five entries: that view,
                // IEnumerable<object>, non-generic IEnumerable and object, then IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Collections.Generic.IReadOnlyList`1[System.Object]]":
                    {
                        // Six reads. The IReadOnlyList and IEnumerable helpers over object are
                        // read just before the enumerator helpers closed over them.
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerator_System_Collections_Generic_IReadOnlyList_object_.Initialized;
                        _ = IEnumerable_object.Initialized;
                        _ = IEnumerator_System_Collections_Generic_IEnumerable_object_.Initialized;
                        _ = IEnumerator_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IReadOnlyList<object>>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IReadOnlyList<object>>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<object>>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<object>>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.IDisposableMethods.IID,
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // A List and a ReadOnlyCollection of int get only int-typed generic views:
                // IList<int>, IReadOnlyList<int> and IEnumerable<int>. The non-generic IList and
                // IEnumerable follow, making five entries. No object views appear, because
                // covariance never converts int-typed interfaces to object-typed ones.
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[System.Int32]":
                case "System.Collections.Generic.List`1[System.Int32]":
                    {
                        // Three reads, all closed over int. No object helper is touched in this
                        // case.
                        _ = IList_int.Initialized;
                        _ = IReadOnlyList_int.Initialized;
                        _ = IEnumerable_int.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // IList<int> is exact for both the list and its read-only wrapper,
                                // so the mutable generic view is offered for both.
                                IID = ABI.System.Collections.Generic.IListMethods<int>.IID,
                                Vtable = ABI.System.Collections.Generic.IListMethods<int>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<int>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<int>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<int>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<int>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr } };
                    }
                // A ReadOnlyCollection and a List of MenuFlyoutItemBase get twenty-one entries.
                // They are IList<MenuFlyoutItemBase>, then read-only list and enumerable views
                // over MenuFlyoutItemBase, the composition interfaces, Control, FrameworkElement,
                // UIElement, DependencyObject and object, then non-generic IList and IEnumerable.
                // The class views follow WinUI, where MenuFlyoutItemBase derives from Control.
                case "System.Collections.ObjectModel.ReadOnlyCollection`1[Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase]":
                case "System.Collections.Generic.List`1[Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase]":
                    {
                        // Nineteen reads: the list helper, nine read-only list helpers and nine
                        // enumerable helpers, in the entry order below.
                        _ = IList_Microsoft_UI_Xaml_Controls_MenuFlyoutItemBase.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_MenuFlyoutItemBase.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_MenuFlyoutItemBase.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // Here the exact element type gets a mutable generic list view.
                                // The wider element types do not, since IList<T> is invariant.
                                IID = ABI.System.Collections.Generic.IListMethods<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase>.IID,
                                Vtable = ABI.System.Collections.Generic.IListMethods<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.UIElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.UIElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr } };
                    }
                // A FrameworkElement array gets seventeen entries. The non-generic IList comes
                // first, then IList<FrameworkElement>, then read-only list and enumerable views
                // over FrameworkElement, the composition interfaces, UIElement, DependencyObject
                // and object, with non-generic IEnumerable last.
                case "Microsoft.UI.Xaml.FrameworkElement[]":
                    {
                        // Fifteen reads: the exact list helper, seven read-only list helpers and
                        // seven enumerable helpers.
                        _ = IList_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IReadOnlyList_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IReadOnlyList_object.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerable_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry[] {
                            new ComInterfaceEntry {
                                // The non-generic IList opens the array, following the same array
                                // ordering used for string and float arrays.
                                IID = ABI.System.Collections.IListMethods.IID,
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.UIElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.UIElement>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID,
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr },
                            new ComInterfaceEntry {
                                IID = ABI.System.Collections.IEnumerableMethods.IID,
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }};
                    }
                // A HashSet of strings gets five enumerable entries: generic enumerables over
                // string, IEnumerable<char>, non-generic IEnumerable and object, then the
                // non-generic IEnumerable. A set offers no list interfaces, so only the enumerable
                // half of the string views applies.
                case "System.Collections.Generic.HashSet`1[System.String]":
                    {
                        // Five reads, the string enumerable helper first, then the
                        // IEnumerable<char> helper ahead of the enumerable helper over it.
                        _ = IEnumerable_string.Initialized;
                        _ = IEnumerable_char.Initialized;
                        _ = IEnumerable_System_Collections_Generic_IEnumerable_char_.Initialized;
                        _ = IEnumerable_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerable_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // These are the same four generic enumerable views that the string
                                // list offers, in the same order, with no read-only list entries.
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<string>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<string>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // A float enumerator offers the exact float view and IDisposable only. float is a
                // value type, so no object view applies.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Single]":
                    {
                        _ = IEnumerator_float.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Single>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Single>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // A float array gets five entries: non-generic IList, IList<float>,
                // IReadOnlyList<float>, IEnumerable<float> and non-generic IEnumerable. No
                // object-typed views appear for the value-type element.
                case "System.Single[]":
                    {
                        // Three reads, all closed over float, matching the three generic entries
                        // below.
                        _ = IList_float.Initialized;
                        _ = IReadOnlyList_float.Initialized;
                        _ = IEnumerable_float.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The non-generic IList comes first as in every array case, which
                                // places it before IList<float>, unlike the int list case.
                                IID = ABI.System.Collections.IListMethods.IID, 
                                Vtable = ABI.System.Collections.IListMethods.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IListMethods<global::System.Single>.IID, 
                                Vtable = ABI.System.Collections.Generic.IListMethods<global::System.Single>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Single>.IID, 
                                Vtable = ABI.System.Collections.Generic.IReadOnlyListMethods<global::System.Single>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Single>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumerableMethods<global::System.Single>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.IEnumerableMethods.IID, 
                                Vtable = ABI.System.Collections.IEnumerableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // An enumerator whose elements are IEnumerable<char> sequences gets four entries:
                // that view, non-generic IEnumerable, object and IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[System.Collections.Generic.IEnumerable`1[System.Char]]":
                    {
                        // The IEnumerable<char> helper is read before the enumerator helper closed
                        // over it, as in the string enumerator case.
                        _ = IEnumerable_char.Initialized;
                        _ = IEnumerator_System_Collections_Generic_IEnumerable_char_.Initialized;
                        _ = IEnumerator_System_Collections_IEnumerable.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.IEnumerable<global::System.Char>>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.IEnumerable>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }
                // An enumerator over SelectorItem elements has eleven entries. SelectorItem comes
                // first, then the composition interfaces, then ContentControl, Control,
                // FrameworkElement, UIElement, DependencyObject and object, then IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Xaml.Controls.Primitives.SelectorItem]":
                    {
                        // Ten reads cover every typed enumerator entry below; IDisposable has
                        // none.
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_Primitives_SelectorItem.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_ContentControl.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // This is one class view more than the ContentControl adapter,
                                // with SelectorItem at the head.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // An enumerator over MenuFlyoutItemBase elements has ten entries.
                // MenuFlyoutItemBase comes first, then the composition interfaces, then Control,
                // FrameworkElement, UIElement, DependencyObject and object, then IDisposable.
                // ContentControl does not appear, since it is not in this element type's class
                // chain.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase]":
                    {
                        // Nine reads in the same order as the entries below.
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_MenuFlyoutItemBase.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The element views here match those in the MenuFlyoutItemBase
                                // list case. This adapter handles enumeration of those elements.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItemBase>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }}; 
                    }
                // An enumerator over ListViewItem elements has twelve entries, the longest
                // enumerator adapter in this switch. ListViewItem comes first, then the
                // composition interfaces, then SelectorItem, ContentControl, Control,
                // FrameworkElement, UIElement, DependencyObject and object, then IDisposable.
                case "ABI.System.Collections.Generic.ToAbiEnumeratorAdapter`1[Microsoft.UI.Xaml.Controls.ListViewItem]":
                    {
                        // Eleven reads, in the same order as the entries below.
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_ListViewItem.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IAnimationObject.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Composition_IVisualElement2.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_Primitives_SelectorItem.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_ContentControl.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_Controls_Control.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_FrameworkElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_UIElement.Initialized;
                        _ = IEnumerator_Microsoft_UI_Xaml_DependencyObject.Initialized;
                        _ = IEnumerator_object.Initialized;
                        return new ComInterfaceEntry [] { 
                            new ComInterfaceEntry { 
                                // The class views from SelectorItem down to DependencyObject match
                                // the element views the SegmentedItem collections list. This
                                // adapter covers enumeration at the ListViewItem level.
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.ListViewItem>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IAnimationObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Composition.IVisualElement2>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Primitives.SelectorItem>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.ContentControl>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.Controls.Control>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.FrameworkElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.UIElement>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<global::Microsoft.UI.Xaml.DependencyObject>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.Collections.Generic.IEnumeratorMethods<object>.IID, 
                                Vtable = ABI.System.Collections.Generic.IEnumeratorMethods<object>.AbiToProjectionVftablePtr }, 
                            new ComInterfaceEntry { 
                                IID = ABI.System.IDisposableMethods.IID, 
                                Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr }};
                    }

                // Any type text not listed above yields null rather than an empty array, whatever
                // interfaces that type implements. No partial match or base-type fallback is
                // tried. A subclass of a listed collection, or the same generic type closed over
                // an unlisted argument, therefore also gets null.
                default:
                    return null;
            }
        }
    }
}
