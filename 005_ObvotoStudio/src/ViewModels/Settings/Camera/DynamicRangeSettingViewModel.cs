/*
 * Dynamic range option control that sends selection, the displayed index, device refresh and
 * restoring defaults to an HDR coordinator while one is present and reports HDR as supported, and
 * otherwise falls back to the base option behaviour. The constructor subscribes to the
 * coordinator's StateChanged event and Dispose removes that subscription. Each state change
 * re-applies the coordinator's device property to the combo and raises change notifications for
 * the framerate, note, pause and undo properties. TryCreateAsync finishes coordinator
 * initialization before the view model is built through the shared option helper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// The dynamic range (HDR) control, shown as a combo. When an
    /// <see cref="ICameraHdrCoordinator"/> is supplied and reports HDR as
    /// supported, selection, display, refresh and restoring defaults go
    /// through the coordinator, which also exposes framerate limits, a note
    /// and undo. With no coordinator the base option behaviour applies.
    /// </summary>
    internal partial class DynamicRangeSettingViewModel : CameraOptionSettingViewModel
    {
        /// <summary>
        /// The same UVC property id goes to the base constructor and to the option helper in
        /// TryCreateAsync, so both refer to one device property.
        /// </summary>
        private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIRT_DYNAMIC_RANGE;

        private readonly ICameraHdrCoordinator? _hdr;

        protected override IReadOnlyDictionary<string, string>? LabelToLocalizationKey =>
            CameraOptionLocalizationKeys.DynamicRange;

        public override string PropertyId => "dynamicRange";
        public override string LocalizationKey => "Main_DeviceSettings_DynamicRangeTitle";

        public DynamicRangeSettingViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            ILocalizationManager localizationManager,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState? audioVideoState = null,
            UvcOptionList? optionList = null,
            int initialOptionIndex = 0,
            ICameraHdrCoordinator? hdr = null)
            : base(model, dispatcher, localizationManager, yearlyStatistics, audioVideoState, Property, optionList)
        {
            // An out-of-range start index falls back to the first option: with three options, 5 or
            // -1 both become 0. With no options, 0 is still assigned.
            SelectedOptionIndex = initialOptionIndex >= 0 && initialOptionIndex < Options.Count
                ? initialOptionIndex
                : 0;
            // The coordinator is stored only after the base constructor and the initial selection
            // have run, so IsCoordinated is false during both and they use the base behaviour.
            _hdr = hdr;
            if (_hdr != null)
                _hdr.StateChanged += OnHdrStateChanged;
        }

        // -------- Coordinator-exposed state --------

        public bool IsHdrPaused => IsCoordinated && _hdr!.IsHdrPaused;
        public bool CanUseHdrFramerate => IsCoordinated && _hdr!.CanUseHdrFramerate;
        /// <summary>
        /// These two framerate values need only a non-null coordinator, not IsSupported, so they
        /// can be non-null even when the other coordinator properties report false or null.
        /// </summary>
        public Fraction? CurrentFramerate => _hdr?.CurrentFramerate;
        public Fraction? HdrMaxFramerate => _hdr?.HdrMaxFramerate;
        public HdrFramerateNote? FramerateNote => IsCoordinated ? _hdr!.Note : null;
        /// <summary>
        /// This is derived from FramerateNote, so OnHdrStateChanged raises both names to keep them
        /// in step.
        /// </summary>
        public bool HasFramerateNote => FramerateNote != null;
        public bool CanUndo => IsCoordinated && _hdr!.CanUndo;

        /// <summary>
        /// True only when a coordinator exists and IsSupported is true at the moment of reading. An
        /// unsupported coordinator is treated like no coordinator for selection, display, refresh
        /// and defaults, but the commands below still call it.
        /// </summary>
        private bool IsCoordinated => _hdr is { IsSupported: true };

        /// <summary>
        /// Initializes the coordinator, if any, then creates the model through
        /// the shared option helper.
        /// </summary>
        public static async Task<DynamicRangeSettingViewModel?> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState,
            ILocalizationManager localizationManager,
            ICameraHdrCoordinator? hdr = null)
        {
            // Initialization is awaited first, so the coordinator is set up before the constructor
            // subscribes to it and reads IsSupported.
            if (hdr != null)
                await hdr.EnsureInitializedAsync();

            // The coordinator is captured by the factory lambda, and initialOptionIndex keeps its
            // default of 0.
            return await TryCreateOptionAsync(
                model,
                dispatcher,
                yearlyStatistics,
                audioVideoState,
                localizationManager,
                Property,
                (m, d, ys, avs, lm, optionList) => new DynamicRangeSettingViewModel(
                    m, d, lm, ys, avs, optionList, hdr: hdr));
        }

        public override void Dispose()
        {
            // Removing the handler stops the coordinator from calling into a disposed view model
            // and from keeping it reachable through the event.
            if (_hdr != null)
                _hdr.StateChanged -= OnHdrStateChanged;
            base.Dispose();
        }

        internal override Task RestoreDefaultsAsync()
        {
            return !IsCoordinated ? base.RestoreDefaultsAsync() : _hdr!.RestoreDefaultAsync();
        }

        // With a coordinator, every option is selectable; the coordinator
        // handles the request and reports the resulting index.
        protected override bool IsOptionSelectable(int optionIndex, CameraUiProperty uiProperty)
        {
            return IsCoordinated || base.IsOptionSelectable(optionIndex, uiProperty);
        }

        protected override int GetDisplayedOptionIndex(CameraUiProperty uiProperty)
        {
            // A negative RequestedOptionIndex means the coordinator has no index to show, so the
            // base index is used. For example, -1 uses the base index, while 2 shows option 2.
            return !IsCoordinated || _hdr!.RequestedOptionIndex < 0
                ? base.GetDisplayedOptionIndex(uiProperty)
                : _hdr.RequestedOptionIndex;
        }

        protected override Task WriteUserSelectionAsync(int optionIndex)
        {
            return !IsCoordinated ? base.WriteUserSelectionAsync(optionIndex) : _hdr!.RequestOptionAsync(optionIndex);
        }

        protected override Task RefreshFromDeviceAsync()
        {
            // With a coordinator, nothing is read here. The combo is updated instead when
            // OnHdrStateChanged applies the coordinator's DeviceProperty.
            if (IsCoordinated)
                return Task.CompletedTask;

            return base.RefreshFromDeviceAsync();
        }

        [RelayCommand]
        private Task Undo() => _hdr?.UndoAsync() ?? Task.CompletedTask;

        [RelayCommand]
        private void UseHdrFramerate() => _hdr?.UseHdrFramerate();

        [RelayCommand]
        private void DismissNote() => _hdr?.DismissNote();

        private void OnHdrStateChanged(object? sender, EventArgs e)
        {
            // The device value is applied only when coordinated and DeviceProperty is non-null,
            // but the notifications below are raised on every state change.
            if (IsCoordinated && _hdr!.DeviceProperty is { } p)
                ApplyUiIndex(p);

            OnPropertyChanged(nameof(IsHdrPaused));
            OnPropertyChanged(nameof(CanUseHdrFramerate));
            OnPropertyChanged(nameof(CurrentFramerate));
            OnPropertyChanged(nameof(HdrMaxFramerate));
            OnPropertyChanged(nameof(FramerateNote));
            OnPropertyChanged(nameof(HasFramerateNote));
            OnPropertyChanged(nameof(CanUndo));
        }
    }
}
