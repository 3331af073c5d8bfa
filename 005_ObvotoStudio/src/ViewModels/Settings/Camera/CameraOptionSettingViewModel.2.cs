using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
	/// <summary>
	/// Base for enum curve properties driven by Camera_AV's <see cref="CameraUiProperty"/> metadata
	/// (Option Index mode). Surfaces the enabled options plus the current one. Derived classes pick
	/// the UVC property id, the localized labels and the WebSocket property.
	/// </summary>
	internal abstract partial class CameraOptionSettingViewModel : CameraSettingViewModel
	{
		protected abstract IReadOnlyDictionary<string, string> LabelToLocalizationKey { get; }

		/// <summary>
		/// Filtered view of Options for the picker: enabled options plus the current one. Rebuilt
		/// only in RefreshVisibleOptions.
		/// </summary>
		public ObservableCollection<CameraEnumOption> VisibleOptions { get; } = [];

		protected CameraOptionSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ILocalizationManager localizationManager, IAudioVideoState? audioVideoState, CAMERA_UVC_PROPERTY_ID propertyId, UvcOptionList? optionList)
			: base(model, dispatcher, audioVideoState)
		{
			UvcPropertyId = propertyId;

			// Built before RefreshVisibleOptions, which indexes into Options;
			// LabelToLocalizationKey is read here, so derived classes must return it without
			// relying on their own constructor having run.
			Options = CameraEnumOptions.Build(optionList, LabelToLocalizationKey, localizationManager);

			RefreshVisibleOptions();
		}

		public IReadOnlyList<CameraEnumOption> Options { get; }

		public override string ValuePropertyName => nameof(SelectedOptionIndex);

		[ObservableProperty]
		private int _selectedOptionIndex;

		[ObservableProperty]
		private int _selectedVisibleIndex;

		/// <summary>
		/// Set while VisibleOptions or SelectedVisibleIndex is changed by code, so
		/// OnSelectedVisibleIndexChanged does not treat the change as a user pick and write to the
		/// device.
		/// </summary>
		private bool _isSyncingSelection;

		/// <summary>
		/// Syncs the picker's selection to the visible position of the given option index without
		/// writing to the device.
		/// </summary>
		private void SetSelectedVisibleIndexFrom(int deviceIndex)
		{
			_isSyncingSelection = true;
			try
			{
				// IndexOf gives -1 when the option is not in VisibleOptions, which
				// OnSelectedVisibleIndexChanged ignores.
				SelectedVisibleIndex = VisibleOptions.IndexOf(Options[deviceIndex]);
			}
			finally
			{
				_isSyncingSelection = false;
			}
		}

		/// <summary>
		/// Matches by reference, not Equals, so two options with equal content still map to their
		/// own device index.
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
			// Disabled options are hidden, except the current one, which stays shown.
			// The full list keeps the indexing the web socket API uses.
			List<CameraEnumOption> visible = Options.Where((option, index) => option.IsEnabled || index == SelectedOptionIndex).ToList();
			// Skips the rebuild when nothing changed, so the picker does not lose and regain its
			// selection on every device refresh.
			if (!visible.SequenceEqual(VisibleOptions))
			{
				// Clearing the collection makes the picker report a selection change; the flag
				// keeps that from being written to the device.
				_isSyncingSelection = true;
				try
				{
					VisibleOptions.Clear();
					foreach (CameraEnumOption option in visible)
					{
						VisibleOptions.Add(option);
					}
				}
				finally
				{
					_isSyncingSelection = false;
				}
			}

			// Re-sync the picker only when the selection is valid; otherwise leave it untouched.
			if (SelectedOptionIndex < 0 || SelectedOptionIndex >= Options.Count)
			{
				return;
			}

			SetSelectedVisibleIndexFrom(SelectedOptionIndex);
		}

		protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId { get; }

		/// <summary>
		/// Applies Camera_AV's <see cref="CameraUiProperty"/> metadata to this VM: the device-enabled
		/// state, which options the device reports as enabled, and the current option. A no-op for a
		/// null metadata result.
		/// </summary>
		protected void ApplyUiIndex(CameraUiProperty? uiProperty)
		{
			if (uiProperty is null)
			{
				return;
			}

			ApplyDeviceEnabled(uiProperty.IsEnabled);

			if (!uiProperty.IsOptionIndex)
			{
				return;
			}

			for (int i = 0; i < Options.Count; i++)
			{
				// Options beyond the device's reported list stay enabled.
				Options[i].IsEnabled = i >= uiProperty.OptionEnabled.Count || uiProperty.OptionEnabled[i];
			}

			int current = uiProperty.CurrentOptionIndex;
			if (current >= 0 && current < Options.Count)
			{
				// Wrapped so OnSelectedOptionIndexChanged sees IsApplyingFromModel and does not
				// write the device's own value back. An out-of-range current index leaves the
				// selection unchanged.
				ApplyFromModel(() => SelectedOptionIndex = current);
			}

			// The picker follows the enabled state reported above.
			RefreshVisibleOptions();
		}

		/// <summary>
		/// Shared factory for concrete option curve VMs: takes UVC Property UI metadata from the device, drops
		/// the VM when the property is unsupported or not an option index property, and hands the
		/// options to the derived constructor.
		/// </summary>
		protected static async Task<T?> TryCreateOptionAsync<T>(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher,
			IAudioVideoState? audioVideoState, ILocalizationManager localizationManager, CAMERA_UVC_PROPERTY_ID propertyId,
			Func<IVideoDeviceModel, IDispatcherQueueWrapper, IAudioVideoState?, ILocalizationManager, UvcOptionList?, T> factory)
			where T : CameraOptionSettingViewModel
		{
			CameraUiProperty? uiProperty = await model.Camera_GetUVCPropertyUIAsync(propertyId);

			ILogger<T> logger = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<T>();
			// Returns null for a null query result, an unsupported property, or a property not in
			// option index mode, so callers hide the setting.
			if (uiProperty is not { IsSupported: true, IsOptionIndex: true })
			{
				logger.LogDebug("{PropertyId} unavailable on {Device}: {Reason}", propertyId, model.Info?.Name,
					uiProperty is null ? "query returned null" : !uiProperty.IsSupported ? "reported as not supported" : "not an OPTION_INDEX property");
				return null;
			}

			logger.LogDebug("{PropertyId} available on {Device}: value {Value}", propertyId, model.Info?.Name, uiProperty.Value);

			T vm = factory(model, dispatcher, audioVideoState, localizationManager,
				UvcOptionList.FromUiProperty(uiProperty));
			// Applied after construction because ApplyUiIndex is an instance method; this sets
			// enabled flags and the current option, overriding any initial index the derived
			// constructor chose.
			vm.ApplyUiIndex(uiProperty);
			return vm;
		}

		/// <summary>
		/// Re-commits the current picker selection to the device.
		/// No-op unless the current selection is a valid, enabled option.
		/// </summary>
		public void RestoreSelection()
		{
			if (SelectedOptionIndex < 0 || SelectedOptionIndex >= Options.Count || !Options[SelectedOptionIndex].IsEnabled)
			{
				return;
			}

			// Fire and forget; a failed write is handled inside WriteOptionIndexAsync by
			// re-reading the device.
			_ = WriteOptionIndexAsync(SelectedOptionIndex);
		}

		/// <summary>
		/// Commits an option index straight to the device, without changing the picker's visible
		/// selection. Re-reads the device value when the write fails.
		/// </summary>
		protected async Task WriteOptionIndexAsync(int optionIndex)
		{
			if (optionIndex < 0 || optionIndex >= Options.Count || !Options[optionIndex].IsEnabled)
			{
				return;
			}

			if (!await SetUiValueAsync(UvcPropertyId, optionIndex))
			{
				// Re-reading the device brings the picker back to the value the device actually
				// holds.
				await RefreshFromDeviceAsync();
			}
		}

		protected override async Task RefreshFromDeviceAsync()
		{
			ApplyUiIndex(await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId));
		}

		internal override async Task RestoreDefaultsAsync()
		{
			CameraUiProperty? uiProperty = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);

			if (uiProperty is null)
			{
				return;
			}

			// DefaultValue is sent as is; the re-read then brings the picker to whatever the
			// device applied.
			await SetUiValueAsync(UvcPropertyId, uiProperty.DefaultValue);
			await RefreshFromDeviceAsync();
		}

		public override IWebSocketProperty CreateWebSocketProperty(string localizedName)
		{
			return new WebSocketProperty<int?>(
				PropertyId,
				localizedName,
				() => GetSelectedIndex() ?? -1,
				value =>
				{
					if (!value.HasValue)
					{
						throw new System.ArgumentNullException(nameof(value), "The requested camera enum value cannot be null.");
					}

					// Goes through SelectedOptionIndex, so the change handler performs the device
					// write.
					SetSelectedIndex(value.Value);
					return Task.CompletedTask;
				},
				() => IsReadOnly,
				() => WebSocketValueInfo.EnumValues([.. Options.Select((option, index) => new WebSocketEnumValue(index, option.ToString()!))]));
		}

		private int? GetSelectedIndex()
		{
			return SelectedOptionIndex >= 0 && SelectedOptionIndex < Options.Count ? SelectedOptionIndex : null;
		}

		private void SetSelectedIndex(int index)
		{
			if (index < 0 || index >= Options.Count)
			{
				throw new System.ArgumentOutOfRangeException(nameof(index), index, "The requested camera enum index is not supported by this device.");
			}

			if (!Options[index].IsEnabled)
			{
				throw new System.InvalidOperationException("The requested camera enum index is currently unavailable.");
			}

			// Disabled and out-of-range indices throw above instead of being silently ignored, so
			// API callers see the failure.
			SelectedOptionIndex = index;
		}

		partial void OnSelectedOptionIndexChanged(int oldValue, int newValue)
		{
			// Values applied from the device are not written back.
			if (IsApplyingFromModel)
			{
				return;
			}

			// Ignore out-of-range indices.
			if (newValue < 0 || newValue >= Options.Count)
			{
				return;
			}

			if (!Options[newValue].IsEnabled)
			{
				// Disabled options can't be selected; revert the picker silently.
				ApplyFromModel(() => SelectedOptionIndex = oldValue);
				return;
			}

			_ = WriteOptionIndexAsync(newValue);

			// Keeps the picker on the same option when the index came from the API rather than the
			// picker.
			SetSelectedVisibleIndexFrom(newValue);
		}

		partial void OnSelectedVisibleIndexChanged(int oldValue, int newValue)
		{
			// The visible index must be mapped back to the full list, which is what the web socket
			// API and WriteOptionIndexAsync work with.
			if (_isSyncingSelection)
			{
				return;
			}

			if (newValue < 0 || newValue >= VisibleOptions.Count)
			{
				return;
			}

			// Routed through SelectedOptionIndex, whose handler writes the device value.
			SelectedOptionIndex = IndexOfOption(Options, VisibleOptions[newValue]);
		}
	}
}
