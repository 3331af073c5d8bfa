/*
 * Each test builds the real shortcut pieces over a SettingsService: ShortcutManager for bindings,
 * ShortcutService for hotkey registration, ActionDispatcher for running actions, and the stores
 * beside them. NSubstitute stands in for the OS hotkey listener, the devices, the device providers
 * and the UI dispatcher queue. Bindings go in through the manager and actions through the service
 * or the device coordinator. Initialize then hands the enabled bindings of known actions to the
 * listener, and a raised HotkeyPressed event is routed through the dispatcher to the action's
 * delegate. Tests that check persistence reopen settings with SettingsTests.Open over the same
 * MockFileSystem and read the bindings again.
 */
using System.IO.Abstractions.TestingHelpers;
using System.Text.Json.Nodes;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Services.Tracking;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Shortcuts;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Services.Shortcuts;
using Obvoto.Tests.Shared;
using Windows.System;
using Xunit;

namespace Obvoto.Tests.Studio;

// Shortcuts. The bindings of actions that can run are registered as system hotkeys (the OS hotkey listener is
// substituted and refuses one), a pressed hotkey runs its action, and a device's published properties become
// toggle / set / next / step actions that read the current value at press time; the hotkey of such an action works the
// device, counts as a shortcut control, and goes with the device when it is removed for good. At start, shortcuts saved under the
// older per-device action ids move to the property actions that replaced them. A virtual prompter that goes away is
// remembered for the next one added; when another goes away instead, the first one's shortcuts are discarded, also
// after a restart.
public class ShortcutTests
{
	[Fact]
	public async Task EnabledBindingsOfRegisteredActions_BecomeHotkeys_AndAPressedHotkeyRunsItsAction()
	{
		var manager = new ShortcutManager(new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance));
		var hotkeys = Substitute.For<IGlobalHotkeyListener>();
		var registered = new List<string>();
		// The listener substitute records every action id it is handed and reports "snapshot" as
		// refused. The test can then see both what was offered for registration and that a refusal
		// shows up in FailedActionIds.
		hotkeys.RegisterHotkeys(Arg.Any<IEnumerable<ShortcutBinding>>()).Returns(call =>
		{
			registered.AddRange(call.Arg<IEnumerable<ShortcutBinding>>().Select(binding => binding.ActionId));
			return ["snapshot"];
		});
		var dispatcher = new ActionDispatcher(NullLogger<ActionDispatcher>.Instance);
		using var shortcuts = new ShortcutService(manager, hotkeys, dispatcher, NullLogger<ShortcutService>.Instance);
		var ran = new List<string>();
		shortcuts.RegisterAction(new("record", () => { ran.Add("record"); return Task.CompletedTask; }));
		shortcuts.RegisterAction(new("snapshot", () => Task.CompletedTask));
		shortcuts.RegisterAction(new("muted", () => Task.CompletedTask));
		// This action throws instead of returning a task, and the dispatcher still answers false
		// for it rather than letting the exception reach the test.
		shortcuts.RegisterAction(new("broken", () => throw new InvalidOperationException("device gone")));
		manager.Assign("record", new() { Key = VirtualKey.R, Ctrl = true, Enabled = true });
		manager.Assign("snapshot", new() { Key = VirtualKey.S, Ctrl = true, Enabled = true });
		// A disabled binding and a binding without a registered action are both left out of
		// registration, which is why only "record" and "snapshot" reach the listener.
		manager.Assign("muted", new() { Key = VirtualKey.M, Ctrl = true, Enabled = false });
		manager.Assign("not-an-action", new() { Key = VirtualKey.N, Ctrl = true, Enabled = true });

		// Initialize comes after every action and binding is in place, so the bindings it
		// registers include them.
		shortcuts.Initialize(0);
		// Stands in for the listener reporting a press of the "record" hotkey; only the action
		// with that id runs.
		hotkeys.HotkeyPressed += Raise.Event<EventHandler<string>>(hotkeys, "record");

		// Sorted because the test fixes which ids are registered, not in what order.
		Assert.Equal(["record", "snapshot"], registered.Order());
		Assert.Equal(["snapshot"], shortcuts.FailedActionIds);
		Assert.Equal(["record"], ran);
		Assert.False(await dispatcher.DispatchAsync("broken"));
		Assert.False(await dispatcher.DispatchAsync("not-an-action"));
	}

	[Fact]
	public async Task ADevicesProperties_BecomeActions_ThatWorkOnTheValueAtPressTime()
	{
		var device = Substitute.For<IWebSocketDevice>();
		// Value is null on every property, so an action can't use the published value and has to
		// ask GetPropertyAsync at press time. The expected ids show the mapping: the bool gives
		// one toggle, and the enum gives a set per value plus next but none for -1. The range adds
		// nothing to this list.
		device.GetSupportedProperties().Returns([
			new() { PropertyId = "isRecording", Name = "Recording", DataType = "bool", Value = null, ReadOnly = false, IsSettable = true },
			new() { PropertyId = "hudMode", Name = "HUD", DataType = "int", Value = null, ReadOnly = false, IsSettable = true,
				ValueInfo = WebSocketValueInfo.EnumValues(new(-1, "Unknown"), new(0, "Off"), new(1, "Compact"), new(2, "Full")) },
			new() { PropertyId = "brightness", Name = "Brightness", DataType = "int", Value = null, ReadOnly = false, IsSettable = true,
				ValueInfo = WebSocketValueInfo.Range(0, 100) },
		]);
		// These are the press-time values: true makes the toggle write false, and 2, the last enum
		// value, makes next wrap to 0, the first value that has a set action.
		device.GetPropertyAsync("isRecording").Returns(JsonValue.Create(true));
		device.GetPropertyAsync("hudMode").Returns(JsonValue.Create(2));
		var actions = new PropertyShortcutActions(Substitute.For<ILocalizationManager>()).For(device);

		await actions.Single(action => action.ActionId == "isRecording.toggle").ExecuteAsync(null);
		await actions.Single(action => action.ActionId == "hudMode.next").ExecuteAsync(null);

		Assert.Equal(["isRecording.toggle", "hudMode.set.0", "hudMode.set.1", "hudMode.set.2", "hudMode.next"], actions.Select(action => action.ActionId));
		// Received(1) checks exactly one write for each action, carrying the value derived from
		// the press-time read.
		await device.Received(1).SetPropertyAsync("isRecording", Arg.Is<JsonNode>(value => value.GetValue<bool>() == false));
		await device.Received(1).SetPropertyAsync("hudMode", Arg.Is<JsonNode>(value => value.GetValue<int>() == 0));
	}

	[Fact]
	public void RangeSteps_AreAFifthOfTheSpanInDeviceSteps_StayOnTheDevicesGrid_AndInsideTheRange()
	{
		// Every result lands on a multiple of the step size counted from the minimum: 54 is 27
		// steps of 2 and 57 is 19 steps of 3.
		Assert.Equal(54, PropertyShortcutActions.StepRangeValue(50, 1, 0, 100, stepSize: 2, isInteger: false));
		Assert.Equal(57, PropertyShortcutActions.StepRangeValue(50, 1, 0, 99, stepSize: 3, isInteger: false));
		// From 98 the step would pass the maximum, so the value stops at 100.
		Assert.Equal(100, PropertyShortcutActions.StepRangeValue(98, 1, 0, 100, stepSize: 2, isInteger: false));
		// Without a device step size, the integer property still moves by a whole unit, from 3 to
		// 4.
		Assert.Equal(4, PropertyShortcutActions.StepRangeValue(3, 1, 0, 10, stepSize: null, isInteger: true));
	}

	[Fact]
	public void SavedShortcutsOfOldActions_MoveToTheirPropertyActions_UnlessTheNewActionHasOneAlready()
	{
		var fileSystem = new MockFileSystem();
		var drafts = new ShortcutDraftStore();
		using (var settings = SettingsTests.Open(fileSystem))
		{
			var manager = new ShortcutManager(settings);
			// Expected after migration: playPause becomes isScriptPlaying.toggle and keeps key P.
			// The toggleOverlay binding H disappears because its new action hudMode.next already
			// holds J. The capture snapshot id stays as it is.
			manager.Assign("prompter:SN1|playPause", new() { Key = VirtualKey.P, Ctrl = true, Enabled = true });
			manager.Assign("camera:SN2|toggleOverlay", new() { Key = VirtualKey.H, Ctrl = true, Enabled = true });
			manager.Assign("camera:SN2|hudMode.next", new() { Key = VirtualKey.J, Ctrl = true, Enabled = true });
			manager.Assign("capture:SN3|snapshot", new() { Key = VirtualKey.S, Ctrl = true, Enabled = true });
			var targets = new ShortcutTargetInfoStore(settings);
			// Target info remembered under the old id is moved to the new id, with its ActionId
			// rewritten as well.
			targets.Remember("prompter:SN1|playPause", ShortcutTargetInfo.Fallback("prompter", "SN1", "playPause"));
			// The draft store lives outside the settings block; its changeFramePreset entry is
			// renamed to framePreset.next in place, while snapshot stays.
			drafts.Save([new("camera", "SN2", "changeFramePreset", null), new("camera", "SN2", "snapshot", null)]);

			Assert.True(new ShortcutActionIdMigration(manager, targets, drafts, NullLogger<ShortcutActionIdMigration>.Instance).Run());
		}

		// A fresh settings instance over the same mock file system shows the migrated bindings
		// were saved, not only held in the first manager.
		using var restarted = SettingsTests.Open(fileSystem);
		var bindings = new ShortcutManager(restarted).Bindings;
		Assert.Equal(["camera:SN2|hudMode.next", "capture:SN3|snapshot", "prompter:SN1|isScriptPlaying.toggle"], bindings.Keys.Order());
		Assert.Equal((VirtualKey.P, VirtualKey.J), (bindings["prompter:SN1|isScriptPlaying.toggle"].Key, bindings["camera:SN2|hudMode.next"].Key));
		Assert.Equal("isScriptPlaying.toggle", new ShortcutTargetInfoStore(restarted).TryGet("prompter:SN1|isScriptPlaying.toggle")?.ActionId);
		Assert.Equal(["framePreset.next", "snapshot"], drafts.Drafts.Select(draft => draft.ActionId));
	}

	[Fact]
	public void ADisconnectedVirtualPrompter_IsReclaimedOnce_AndLosesItsShortcutsWhenAnotherDisconnects()
	{
		var fileSystem = new MockFileSystem();
		using var settings = SettingsTests.Open(fileSystem);
		var manager = new ShortcutManager(settings);
		// V1 owns a prompter binding and a camera binding. Only the prompter-class one is treated
		// as the virtual prompter's, so the camera binding survives.
		manager.Assign("prompter:V1|isScriptPlaying.toggle", new() { Key = VirtualKey.Number1, Ctrl = true, Enabled = true });
		manager.Assign("camera:V1|isRecording.toggle", new() { Key = VirtualKey.Number2, Ctrl = true, Enabled = true });
		manager.Assign("prompter:V2|isScriptPlaying.toggle", new() { Key = VirtualKey.Number3, Ctrl = true, Enabled = true });
		var targets = new ShortcutTargetInfoStore(settings);
		targets.Remember("prompter:V1|isScriptPlaying.toggle", ShortcutTargetInfo.Fallback("prompter", "V1", "isScriptPlaying.toggle"));
		var reconnect = new VirtualPrompterReconnectService(settings, manager, targets, NullLogger<VirtualPrompterReconnectService>.Instance);

		// The same id disconnecting twice is remembered once, and while only one prompter waits to
		// be reclaimed no binding is removed.
		reconnect.OnVirtualPrompterDisconnected("V1");
		reconnect.OnVirtualPrompterDisconnected("V1");
		Assert.Equal(3, manager.Bindings.Count);
		// A second prompter going away replaces the remembered one: V1's prompter bindings and its
		// target info are discarded, and V2 becomes the one to reclaim.
		reconnect.OnVirtualPrompterDisconnected("V2");

		Assert.Equal(["camera:V1|isRecording.toggle", "prompter:V2|isScriptPlaying.toggle"], manager.Bindings.Keys.Order());
		Assert.Null(targets.TryGet("prompter:V1|isScriptPlaying.toggle"));
		// Reclaiming hands out the remembered id once and then clears it.
		Assert.Equal("V2", reconnect.TryReclaimDisconnectedId());
		Assert.Null(reconnect.TryReclaimDisconnectedId());
		using var restarted = SettingsTests.Open(fileSystem);
		// The removal is persisted, so a restart sees the same keys.
		Assert.Equal(manager.Bindings.Keys.Order(), new ShortcutManager(restarted).Bindings.Keys.Order());
	}

	[Fact]
	public async Task ADevicesActionHotkey_WorksTheDevice_CountsAsAShortcut_AndGoesWithTheDevice()
	{
		using var settings = SettingsTests.Open(new MockFileSystem());
		var manager = new ShortcutManager(settings);
		var hotkeys = Substitute.For<IGlobalHotkeyListener>();
		// No binding is refused here, so nothing lands in FailedActionIds.
		hotkeys.RegisterHotkeys(default!).ReturnsForAnyArgs([]);
		var actions = new ActionDispatcher(NullLogger<ActionDispatcher>.Instance);
		using var shortcuts = new ShortcutService(manager, hotkeys, actions, NullLogger<ShortcutService>.Instance);
		var prompter = Substitute.For<IWebSocketDevice>();
		prompter.DeviceClass.Returns("prompter");
		prompter.DeviceId.Returns("SN1");
		prompter.Name.Returns("Desk prompter");
		prompter.GetActions().Returns([]);
		prompter.Categories.Returns([]);
		// Value is null, so the toggle reads false through GetPropertyAsync and writes true.
		prompter.GetSupportedProperties().Returns([new() { PropertyId = "isEnabled", Name = "On", DataType = "bool", Value = null, ReadOnly = false, IsSettable = true }]);
		prompter.GetPropertyAsync("isEnabled").Returns(JsonValue.Create(false));
		var prompters = Substitute.For<IDeviceControlSurfaceProvider>();
		prompters.GetSurfaces().Returns([prompter]);
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		// Both dispatcher calls run their callbacks at once on the test thread, so the
		// coordinator's queued work has finished before the next line.
		dispatcher.TryEnqueue(Arg.Do<Microsoft.UI.Dispatching.DispatcherQueueHandler>(callback => callback())).Returns(true);
		dispatcher.EnqueueAsync(Arg.Any<Func<Task>>(), Arg.Any<Microsoft.UI.Dispatching.DispatcherQueuePriority>()).Returns(call => call.Arg<Func<Task>>()());
		var controls = Substitute.For<IControlActionCounter>();
		var targets = new ShortcutTargetInfoStore(settings);
		using var devices = new DeviceShortcutCoordinator([prompters], actions, manager, shortcuts, targets,
			new PropertyShortcutActions(Substitute.For<ILocalizationManager>()), dispatcher, controls, NullLogger<DeviceShortcutCoordinator>.Instance);
		const string power = "prompter:SN1|isEnabled.toggle";
		// The binding is assigned before either Initialize. The assertion below finds it among the
		// bindings handed to the listener after the coordinator has added the device's property
		// actions.
		manager.Assign(power, new() { Key = VirtualKey.F9, Enabled = true });

		shortcuts.Initialize(0);
		devices.Initialize();
		hotkeys.HotkeyPressed += Raise.Event<EventHandler<string>>(hotkeys, power);

		hotkeys.Received().RegisterHotkeys(Arg.Is<IEnumerable<ShortcutBinding>>(bindings => bindings.Any(binding => binding.ActionId == power)));
		await prompter.Received(1).SetPropertyAsync("isEnabled", Arg.Is<JsonNode>(value => value.GetValue<bool>()));
		// The count carries the shortcut source, the device class and the action id without its
		// class:id| prefix.
		controls.Received(1).Count(ControlSource.Shortcut, "prompter", ControlActionKind.Action, "isEnabled.toggle");
		// The target info for the binding now holds the surface's Name.
		Assert.Equal("Desk prompter", targets.TryGet(power)?.DeviceName);

		// Removing the device for good drops both its binding and its target info.
		prompters.SurfacePermanentlyRemoved += Raise.EventWith(prompters, new DeviceRemovedEventArgs("prompter", "SN1"));
		Assert.Empty(manager.Bindings);
		Assert.Null(targets.TryGet(power));
	}
}
