/*
 * Checks the static capacity and selection rules behind the mixing table, plus
 * InputChannelCapacity over a substitute mixer. Each rule is called directly with fixed inputs,
 * and its result is compared with worked values.
 */
using NSubstitute;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.Utility;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Obvoto.WaveLink.AppLogic.Settings;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The mixing table offers inputs by the shared software pool and mixes by the mixer's limit,
// picks the main output by priority and snaps faders to the device's lookup table.
public class MixingTableRulesTests
{
	[Fact]
	public void InputPool_WaveInputsBeyondFourTakeSlotsUnlessHardwareMixing()
	{
		// 3 virtual plus 2 external plus the 2 Wave inputs beyond four gives 7 slots with hardware
		// mixing off; with it on, all 6 count, so 3 + 2 + 6 = 11. At 7 slots another input fits,
		// but at 8, with a fourth virtual input, it does not.
		var usage = new InputPoolUsage(VirtualInputs: 3, VisibleExternalHardwareInputs: 2, WaveHardwareInputs: 6, IsHardwareMixingEnabled: false);

		Assert.Equal(7, InputPoolCapacity.SoftwarePoolSlotsUsed(usage));
		Assert.True(InputPoolCapacity.CanAddSoftwarePoolInput(usage));
		Assert.False(InputPoolCapacity.CanAddSoftwarePoolInput(usage with { VirtualInputs = 4 }));
		Assert.Equal(11, InputPoolCapacity.SoftwarePoolSlotsUsed(usage with { IsHardwareMixingEnabled = true }));
	}

	[Fact]
	public void InputPool_ExternalCapAndFreeWaveSlots()
	{
		var full = new InputPoolUsage(VirtualInputs: 8, VisibleExternalHardwareInputs: 0, WaveHardwareInputs: 3, IsHardwareMixingEnabled: false);

		// The first four Wave inputs need no pool slot while hardware mixing is off.
		Assert.True(InputPoolCapacity.CanAddWaveHardwarePoolInput(full));
		// With hardware mixing on, the three Wave inputs take slots, and 8 + 3 leaves no room for
		// another.
		Assert.False(InputPoolCapacity.CanAddWaveHardwarePoolInput(full with { IsHardwareMixingEnabled = true }));
		// Four visible external inputs refuse a fifth even when the pool is otherwise empty.
		Assert.False(InputPoolCapacity.CanAddExternalHardwareInput(new InputPoolUsage(0, 4, 0, false)));
	}

	[Fact]
	public void MixCapacity_FollowsTheMixersLimit()
	{
		IAudioMixModel[] mixes = [Substitute.For<IAudioMixModel>(), Substitute.For<IAudioMixModel>(), Substitute.For<IAudioMixModel>()];
		var mixer = Substitute.For<IAudioMixer>();
		mixer.MaxOutputMixes.Returns(3);
		mixer.Mixes.Returns(mixes);
		// Three mixes at a limit of three leave no room for another.
		using var capacity = new InputChannelCapacity(mixer, Substitute.For<IAudioDeviceManager>(), Substitute.For<IHardwareMixingObserverService>(), Substitute.For<IDeviceSupportService>());

		Assert.False(capacity.CanAddOutputMix);
	}

	[Fact]
	public void MainOutputPriority_TakesTheFirstPresentEntry()
	{
		var list = new[] { Entry("headset"), Entry("speakers"), Entry("monitor") };

		// The array order is the priority, and the predicate decides which entries are present.
		// Headset is absent, so speakers wins; nothing present, or a null list, gives null.
		Assert.Equal("speakers", MainOutputPrioritySelector.SelectHighestPriorityPresentDevice(list, id => id != "headset")?.Id);
		Assert.Null(MainOutputPrioritySelector.SelectHighestPriorityPresentDevice(list, _ => false));
		Assert.Null(MainOutputPrioritySelector.SelectHighestPriorityPresentDevice(null, _ => true));
	}

	[Fact]
	public void LookupTable_SnapsToNearestAndClampsAtBothEnds()
	{
		var table = new List<(double DisplayDB, double ApiDB)> { (-12, 0), (-6, 1), (-3, 2), (0, 3) };

		// Snapping goes by DisplayDB. -5 is 1 from -6 and 2 from -3, so it becomes -6; -4.5 is 1.5
		// from both, and the tie goes to -6. Values beyond either end clamp to -12 or 0.
		Assert.Equal(-6f, LookupTableQuantizer.QuantizeToNearest(table, -5f));
		Assert.Equal(-6f, LookupTableQuantizer.QuantizeToNearest(table, -4.5f));
		Assert.Equal(-12f, LookupTableQuantizer.QuantizeToNearest(table, -40f));
		Assert.Equal(0f, LookupTableQuantizer.QuantizeToNearest(table, 6f));
	}

	[Fact]
	public void OutputDevices_AreOfferedByTheMixThatOwnsThem()
	{
		// A null or empty first argument gives Available, the same mix ID as the second gives
		// AlreadyInThisMix, and a different one gives Transfer.
		Assert.Equal(OutputDeviceMixBucket.Available, OutputDeviceMixPartition.Classify(null, "PCM_IN_01_V_00_SD1"));
		Assert.Equal(OutputDeviceMixBucket.Available, OutputDeviceMixPartition.Classify(string.Empty, "PCM_IN_01_V_00_SD1"));
		Assert.Equal(OutputDeviceMixBucket.AlreadyInThisMix, OutputDeviceMixPartition.Classify("PCM_IN_01_V_00_SD1", "PCM_IN_01_V_00_SD1"));
		Assert.Equal(OutputDeviceMixBucket.Transfer, OutputDeviceMixPartition.Classify("PCM_IN_01_V_02_SD2", "PCM_IN_01_V_00_SD1"));
	}

	/// <summary>
	/// Id and Name are both the given string.
	/// </summary>
	private static MainOutputPriorityEntrySettings Entry(string id) =>
		new() { Id = id, Name = id, AudioDeviceType = Obvoto.WaveLink.AppLogic.Models.AudioDeviceType.HardwareOutputDevice, WaveDeviceType = Obvoto.WaveLink.AppLogic.Models.WaveDeviceType.NoWaveDevice };
}
