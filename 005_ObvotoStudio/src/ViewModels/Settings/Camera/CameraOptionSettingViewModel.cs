using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    ///     Shared base for camera settings whose underlying UVC property is an OPTION_INDEX enum. It wires up model
    ///     initialization, user-driven writes and re-syncs the selection after every write.
    ///     <see cref="ValuePropertyName" /> names the observable property that drives the selection so generic callers
    ///     can locate the enum selector ViewModel.
    /// </summary>
    internal abstract partial class CameraOptionSettingViewModel : CameraSettingViewModel
    {
        /// <summary>
        ///     Options currently rendered in the combo box: every enabled option plus the currently selected one.
        /// </summary>
        public ObservableCollection<CameraEnumOption> VisibleOptions { get; } = [];

        protected CameraOptionSettingViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            ILocalizationManager localizationManager,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState,
            EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID propertyId,
            UvcOptionList? optionList)
            : base(model, dispatcher, yearlyStatistics, audioVideoState)
        {
            // The property id is set before anything else, since later device reads and writes all
            // go through UvcPropertyId.
            UvcPropertyId = propertyId;
            Options = CameraEnumOptions.Build(optionList, LabelToLocalizationKey, localizationManager);
            // At this point SelectedOptionIndex is still 0, so option 0 stays visible whatever its
            // enabled flag until the first ApplyUiIndex replaces the selection.
            RefreshVisibleOptions();
        }

        /// <summary>
        ///     Mapping from a device-provided option label to the localization key used to render it.
        /// </summary>
        protected abstract IReadOnlyDictionary<string, string> LabelToLocalizationKey { get; }

        /// <summary>
        ///     Options built from the device's option list, in device order; the position of an option is its UVC
        ///     option index.
        /// </summary>
        public IReadOnlyList<CameraEnumOption> Options { get; }

        /// <summary>
        /// Generic callers watch the device index, not SelectedVisibleIndex, which only has meaning
        /// inside the current VisibleOptions list.
        /// </summary>
        public override string ValuePropertyName => nameof(SelectedOptionIndex);

        /// <summary>
        ///     0-based index of the currently selected option as reported by the UVC property. Subclasses that change the
        ///     device property must keep this in sync after every write so the UI does not desync from hidden state.
        /// </summary>
        [ObservableProperty]
        public partial int SelectedOptionIndex { get; set; }

        /// <summary>
        ///     Index into <see cref="VisibleOptions" />. The view binds this property so the combo always contains the
        ///     visible option set and can never fall back to the raw device index when an unavailable option is hidden.
        /// </summary>
        [ObservableProperty]
        public partial int SelectedVisibleIndex { get; set; }

        /// <summary>
        ///     Returns whether the device permits selecting the option at <paramref name="optionIndex" />. The default
        ///     follows the device's per-option enabled flags and allows options beyond the reported flags; subclasses
        ///     override to add further conditions.
        /// </summary>
        protected virtual bool IsOptionSelectable(int optionIndex, CameraUiProperty uiProperty) =>
            optionIndex >= uiProperty.OptionEnabled.Count || uiProperty.OptionEnabled[optionIndex];

        /// <summary>
        ///     Picks which option index to highlight after a device read. The default returns the raw
        ///     <see cref="CameraUiProperty.CurrentOptionIndex" />; subclasses override to fall back to a safe index
        ///     when the current value points at a disabled row.
        /// </summary>
        protected virtual int GetDisplayedOptionIndex(CameraUiProperty uiProperty) => uiProperty.CurrentOptionIndex;

        /// <summary>
        ///     Routes a user-driven selection change to the device. The default writes the index directly via
        ///     <see cref="WriteOptionIndexAsync" />; subclasses override when the displayed index needs translation before
        ///     reaching the device.
        /// </summary>
        protected virtual Task WriteUserSelectionAsync(int optionIndex) => WriteOptionIndexAsync(optionIndex);

        /// <summary>Recomputes the visible selection index from the model index without re-triggering model writes.</summary>
        private void SetSelectedVisibleIndexFrom(int deviceIndex)
        {
            // While this flag is set, OnSelectedVisibleIndexChanged returns early, so moving the
            // combo selection here never feeds back into SelectedOptionIndex or starts a device
            // write.
            _isSyncingSelection = true;
            try
            {
                // IndexOf yields -1 when the option is not in VisibleOptions, which leaves the
                // combo with no selection.
                SelectedVisibleIndex = VisibleOptions.IndexOf(Options[deviceIndex]);
            }
            finally
            {
                _isSyncingSelection = false;
            }
        }

        /// <summary>
        /// Matches by reference, so two options with equal labels still map to their own device
        /// index. Returns -1 when absent, and OnSelectedOptionIndexChanged ignores that value.
        /// </summary>
        private static int IndexOfOption(IReadOnlyList<CameraEnumOption> options, CameraEnumOption option)
        {
            for (int i = 0; i < options.Count; i++)
            {
                if (ReferenceEquals(options[i], option))
                {
                    return i;
                }
            }

            return -1;
        }

        private void RefreshVisibleOptions()
        {
            // The selected option is kept even when disabled so the combo can still show the
            // device's current state. For example, with options 0..3, option 2 disabled and 2
            // selected, all four remain; if 1 is selected instead, option 2 is dropped.
            var visibleOptions = Options
                .Where((option, index) => option.IsEnabled || index == SelectedOptionIndex)
                .ToList();
            // The list is only rebuilt when the set changes. Clear makes the bound combo reset its
            // index, and the flag stops that reset from being taken as a user choice.
            if (!visibleOptions.SequenceEqual(VisibleOptions))
            {
                _isSyncingSelection = true;
                try
                {
                    VisibleOptions.Clear();
                    foreach (var visibleOption in visibleOptions)
                    {
                        VisibleOptions.Add(visibleOption);
                    }
                }
                finally
                {
                    _isSyncingSelection = false;
                }
            }

            // The visible index is re-pointed after every refresh because a rebuild can shift the
            // selected option's position.
            if (SelectedOptionIndex >= 0 && SelectedOptionIndex < Options.Count)
            {
                SetSelectedVisibleIndexFrom(SelectedOptionIndex);
            }
        }

        // ---------------------------------------------------------------------
        // Shared init / write logic
        // ---------------------------------------------------------------------

        protected override EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID UvcPropertyId { get; }

        /// <summary>
        ///     Applies a queried OPTION_INDEX property to the view model: the per-option enabled flags, the displayed
        ///     selection and the resulting visible/hidden option set.
        /// </summary>
        protected void ApplyUiIndex(CameraUiProperty? uiProperty)
        {
            if (uiProperty is null)
            {
                return;
            }

            // Device-level enabled state is applied even when the property turns out not to be
            // OPTION_INDEX.
            ApplyDeviceEnabled(uiProperty.IsEnabled);

            if (!uiProperty.IsOptionIndex)
            {
                return;
            }

            // Per-option flags must be set before RefreshVisibleOptions, which filters on them.
            for (int i = 0; i < Options.Count; i++)
            {
                Options[i].IsEnabled = IsOptionSelectable(i, uiProperty);
            }

            int displayedIndex = GetDisplayedOptionIndex(uiProperty);
            if (displayedIndex >= 0 && displayedIndex < Options.Count)
            {
                // A device read goes through ApplyFromModel so OnSelectedOptionIndexChanged skips
                // it and nothing is written back. An out-of-range index keeps the previous
                // selection.
                ApplyFromModel(() => SelectedOptionIndex = displayedIndex);
            }

            // Runs even when the index did not change, since the enabled flags alone can change
            // the visible set.
            RefreshVisibleOptions();
        }

        /// <summary>
        ///     Factory shared by every OPTION_INDEX enum setting. Returns null when the property is unavailable or not an
        ///     OPTION_INDEX property; otherwise builds the view model from the device's option list and applies the
        ///     queried state.
        /// </summary>
        protected static async Task<T?> TryCreateOptionAsync<T>(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState,
            ILocalizationManager localizationManager,
            EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID propertyId,
            Func<IVideoDeviceModel, IDispatcherQueueWrapper, IYearlyStatisticsRecorder, IAudioVideoState,
                ILocalizationManager, UvcOptionList?, T> factory)
            where T : CameraOptionSettingViewModel
        {
            var uiProperty = await model.Camera_GetUVCPropertyUIAsync(propertyId);
            var log = Log.LoggerFactory.CreateLogger<T>();

            // Null means the setting is not offered at all; the log names which of the three
            // checks failed.
            if (uiProperty is null || !uiProperty.IsSupported || !uiProperty.IsOptionIndex)
            {
                log.LogDebug("{PropertyId} unavailable on {Device}: {Reason}",
                    propertyId,
                    model.Info?.Name,
                    uiProperty is null
                        ? "query returned null"
                        : !uiProperty.IsSupported
                            ? "reported as not supported"
                            : "not an OPTION_INDEX property");
                return null;
            }

            log.LogDebug("{PropertyId} available on {Device}: value {Value}",
                propertyId,
                model.Info?.Name,
                uiProperty.Value);

            var vm = factory(model, dispatcher, yearlyStatistics, audioVideoState, localizationManager,
                UvcOptionList.FromUiProperty(uiProperty));
            // The constructor only gets the option list, so the current value and per-option flags
            // are applied here from the same query, without a second device read.
            vm.ApplyUiIndex(uiProperty);
            return vm;
        }

        /// <summary>
        ///     Re-applies the currently selected option index to the device.
        /// </summary>
        public void RestoreSelection()
        {
            // The same range and enabled check is repeated in WriteOptionIndexAsync. The write
            // here is started but not awaited.
            if (SelectedOptionIndex < 0 || SelectedOptionIndex >= Options.Count ||
                !Options[SelectedOptionIndex].IsEnabled)
            {
                return;
            }

            _ = WriteOptionIndexAsync(SelectedOptionIndex);
        }

        protected async Task WriteOptionIndexAsync(int optionIndex)
        {
            if (optionIndex < 0 || optionIndex >= Options.Count || !Options[optionIndex].IsEnabled)
            {
                return;
            }

            // After a failed write the state is re-read, so the UI shows what the device holds
            // rather than the rejected choice.
            if (!await SetUiValueAsync(UvcPropertyId, optionIndex))
            {
                await RefreshFromDeviceAsync();
            }
        }

        protected override async Task RefreshFromDeviceAsync()
        {
            ApplyUiIndex(await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId));
        }

        internal override async Task RestoreDefaultsAsync()
        {
            var uiProperty = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
            if (uiProperty is null)
            {
                return;
            }

            // The device default is written directly, without the enabled-option check used for
            // user writes, and the state is then re-read. A null query leaves everything
            // unchanged.
            await SetUiValueAsync(UvcPropertyId, uiProperty.DefaultValue);
            await RefreshFromDeviceAsync();
        }

        /// <summary>
        /// Remote readers get -1 when there is no valid selection. The listed values cover every
        /// option, including disabled ones, and are keyed by device index.
        /// </summary>
        public override IWebSocketProperty CreateWebSocketProperty(string localizedName) =>
            new WebSocketProperty<int?>(
                PropertyId,
                localizedName,
                () => GetSelectedIndex() ?? -1,
                value =>
                {
                    if (value is null)
                    {
                        throw new ArgumentNullException(nameof(value),
                            "The requested camera enum value cannot be null.");
                    }

                    // Unlike the UI path, which silently reverts, an invalid remote index throws,
                    // so the caller sees the failure.
                    SetSelectedIndex(value.Value);
                    return Task.CompletedTask;
                },
                () => IsReadOnly,
                () => WebSocketValueInfo.EnumValues(Options.Select(static (option, index) =>
                    new WebSocketEnumValue(index, option.ToString())).ToArray()));

        private int? GetSelectedIndex() =>
            SelectedOptionIndex >= 0 && SelectedOptionIndex < Options.Count
                ? SelectedOptionIndex
                : null;

        private void SetSelectedIndex(int index)
        {
            if (index < 0 || index >= Options.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index), index,
                    "The requested camera enum index is not supported by this device.");
            }

            if (!Options[index].IsEnabled)
            {
                throw new InvalidOperationException("The requested camera enum index is currently unavailable.");
            }

            // This assignment goes through OnSelectedOptionIndexChanged, which writes to the
            // device and syncs the visible index.
            SelectedOptionIndex = index;
        }

        // ---------------------------------------------------------------------
        // Combo selection sync
        //
        // The model index (SelectedOptionIndex) and the visible index into VisibleOptions
        // (SelectedVisibleIndex) are two views of the same choice. Keep them in lockstep
        // and route user-driven changes to the device.
        // ---------------------------------------------------------------------

        private bool _isSyncingSelection;

        partial void OnSelectedOptionIndexChanged(int oldValue, int newValue)
        {
            // Changes applied from device reads must not be written back to the device.
            if (IsApplyingFromModel)
            {
                return;
            }

            if (newValue < 0 || newValue >= Options.Count)
            {
                return;
            }

            if (!Options[newValue].IsEnabled)
            {
                // A disabled choice is reverted inside ApplyFromModel so the revert itself
                // triggers no write.
                ApplyFromModel(() => SelectedOptionIndex = oldValue);
                if (oldValue >= 0 && oldValue < Options.Count)
                {
                    SetSelectedVisibleIndexFrom(oldValue);
                }

                return;
            }

            // The write is started before the visible index is synced, and it is not awaited.
            _ = WriteUserSelectionAsync(newValue);
            SetSelectedVisibleIndexFrom(newValue);
        }

        /// <summary>
        ///     Keeps the model index in lockstep with the visible combo selection (the view binds
        ///     <see cref="SelectedVisibleIndex" /> to the combo so it cannot fall back to the raw device index when an
        ///     unavailable option is hidden).
        /// </summary>
        partial void OnSelectedVisibleIndexChanged(int oldValue, int newValue)
        {
            if (_isSyncingSelection)
            {
                return;
            }

            if (newValue < 0 || newValue >= VisibleOptions.Count)
            {
                return;
            }

            // Translates the combo position back to the device index; -1 when the option is not
            // found is ignored downstream.
            SelectedOptionIndex = IndexOfOption(Options, VisibleOptions[newValue]);
        }
    }
}
