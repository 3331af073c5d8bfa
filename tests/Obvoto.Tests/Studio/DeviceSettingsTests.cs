using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Settings.Video;
using Xunit;

namespace Obvoto.Tests.Studio;

// T3: a device setting is offered only when the device supports it, shows what the device reports without writing it
// back, writes the user's choice, and returns to the device's value when the device refuses. The device model (over
// the native device library) and the dispatcher are substituted; the dispatcher runs what it is given at once.
public class DeviceSettingsTests
{
	private readonly IVideoDeviceModel _device = Substitute.For<IVideoDeviceModel>();
	private readonly IDispatcherQueueWrapper _dispatcher = Substitute.For<IDispatcherQueueWrapper>();

	public DeviceSettingsTests() => _dispatcher.TryEnqueue(Arg.Do<DispatcherQueueHandler>(callback => callback())).Returns(true);

	[Fact]
	public async Task ColorRange_IsOfferedWhenSupported_WritesTheChoice_AndFallsBackWhenRefused()
	{
		Assert.Null(await ColorRangeSettingViewModel.TryCreateAsync(_device, _dispatcher, Substitute.For<IAudioVideoState>()));
		_device.IsColorRangeSupportedAsync().Returns(true);
		_device.GetColorRangeAsync().Returns(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS);
		_device.SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND).Returns(true);

		var colorRange = (await ColorRangeSettingViewModel.TryCreateAsync(_device, _dispatcher, Substitute.For<IAudioVideoState>()))!;
		Assert.Equal(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS, colorRange.SelectedColorRange!.Value);
		Assert.DoesNotContain(colorRange.ColorRanges, option => option.Value == EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_INVALID);

		colorRange.SelectedColorRange = colorRange.ColorRanges.Single(option => option.Value == EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND);
		_device.GetColorRangeAsync().Returns(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND);
		colorRange.SelectedColorRange = colorRange.ColorRanges.Single(option => option.Value == EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_SHRINK);

		await _device.Received(1).SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND);
		await _device.Received(1).SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_SHRINK);
		await _device.DidNotReceive().SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS);
		Assert.Equal(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND, colorRange.SelectedColorRange!.Value);
	}
}
