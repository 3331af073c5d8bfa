/*
 * The geometry tests use picture coordinates from 0 to 1, give a frame by its top-left corner and
 * one side, and compare to nine decimal places through AssertFrame. The formatter tests feed raw
 * device integers and compare exact display strings, typographic minus signs and third-stop
 * fractions included. The recordings test points an IFileSystemEx substitute at a MockFileSystem,
 * so names are checked without touching disk.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Models;
using Obvoto.Studio.Services;
using Obvoto.Studio.ViewModels.Hud;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// The capture page's framing overlay turns the camera's zoom, pan and tilt into a square frame and back, and
// its HUD and exposure settings show the device's raw values as photographers read them. Recordings are named after
// the configured name, whole, on an in-memory disk.
public class CaptureFormattingTests
{
	private static void AssertFrame(double left, double top, double size, FrameRect frame)
	{
		Assert.Equal(left, frame.Left, 9);
		Assert.Equal(top, frame.Top, 9);
		Assert.Equal(size, frame.Size, 9);
	}

	[Fact]
	public void APose_MapsToItsFrameAndBack_AndAFrameSmallerThanTheZoomAllowsIsWidened()
	{
		// The expected side 0.5 equals 100/200, and the frame's centre lands at 0.625 on both axes
		// for pan 5 and tilt −5.
		var frame = FrameGeometry.ToRect(new FramePtz(200, 5, -5), zoomMin: 100, panExtent: 10, tiltExtent: 10);

		AssertFrame(0.375, 0.375, 0.5, frame);
		Assert.Equal(new FramePtz(200, 5, -5), FrameGeometry.FromRect(frame, 100, 400, 10, 10));
		// A 0.1 frame would need more than the maximum zoom of 400, so the expected pose is zoom
		// 400, centred; a full-picture frame maps to zoom 100 with no pan or tilt.
		Assert.Equal(new FramePtz(400, 0, 0), FrameGeometry.FromRect(new FrameRect(0.375, 0.375, 0.1), 100, 400, 10, 10));
		Assert.Equal(new FramePtz(100, 0, 0), FrameGeometry.FromRect(new FrameRect(0.2, 0.1, 1), 100, 400, 10, 10));
	}

	[Fact]
	public void DraggingAGrip_KeepsTheOppositeSideAndTheFrameInsideThePicture()
	{
		var frame = new FrameRect(0.4, 0.4, 0.4);

		// The bottom-right corner at 0.8 stays; the pointer is 0.5 and 0.4 away from it, and the
		// expected side of 0.45 is their mean.
		AssertFrame(0.35, 0.35, 0.45, FrameGeometry.ResizeFromCorner(frame, FrameGrip.TopLeft, 0.3, 0.4, minSize: 0.25));
		AssertFrame(0, 0, 0.8, FrameGeometry.ResizeFromCorner(frame, FrameGrip.TopLeft, -1, -1, minSize: 0.25));
		// Dragging past the picture stops the corner at 0,0, and a side of 0.01 is raised to
		// minSize 0.25 with the top-left corner kept.
		AssertFrame(0.4, 0.4, 0.25, FrameGeometry.ResizeFromCorner(frame, FrameGrip.BottomRight, 0.41, 0.41, minSize: 0.25));
		// The left edge stays at 0.2, so the side is capped at 0.8, and the expected top 0 is the
		// old vertical centre 0.4 minus half of 0.8.
		AssertFrame(0.2, 0, 0.8, FrameGeometry.ResizeFromEdge(new FrameRect(0.2, 0.2, 0.4), FrameGrip.Right, 1.5, 0.9, minSize: 0.25));
		// Moving by (0.5, −0.5) would place the frame at 0.9 and −0.1; it is clamped to 0.6 and 0.
		AssertFrame(0.6, 0, 0.4, FrameGeometry.MoveInterior(frame, 0.5, -0.5));
	}

	[Fact]
	public void HudValues_AreShownInTheirUnits()
	{
		// 2^−7 s is 1/128, yet the expected text is 1/125.
		Assert.Equal("1/125", CameraParameterFormatter.Format(CameraValueEncoding.ExposureLog2Seconds, -7));
		// 5000 × 100 µs is 0.5 s, shown as 1/2; 12000 gives 1.2s, and 0 shows a dash.
		Assert.Equal("1/2", CameraParameterFormatter.Format(CameraValueEncoding.ExposureHundredMicroseconds, 5000));
		Assert.Equal("1.2s", CameraParameterFormatter.Format(CameraValueEncoding.ExposureHundredMicroseconds, 12000));
		Assert.Equal("—", CameraParameterFormatter.Format(CameraValueEncoding.ExposureHundredMicroseconds, 0));
		Assert.Equal("−3.0 EV", CameraParameterFormatter.Format(CameraValueEncoding.ExposureCompensationEv, 0));
		Assert.Equal("0.0 EV", CameraParameterFormatter.Format(CameraValueEncoding.ExposureCompensationEv, 128));
		// 50 in the range 0..200 lies halfway below the midpoint 100, hence −50%; focus above its
		// maximum reads 100%, and a zero-width range shows the raw number.
		Assert.Equal("−50%", CameraParameterFormatter.FormatSignedRangePercent(50, 0, 200));
		Assert.Equal("100%", CameraParameterFormatter.FormatFocusPercent(2000, 0, 1000));
		Assert.Equal("7", CameraParameterFormatter.FormatFocusPercent(7, 5, 5));
	}

	[Fact]
	public void ExposureCompensation_IsShownInStopsAndReadBack()
	{
		// The raw unit here is thirds: 7 is 2⅓ stops and −2 is −⅔; a decimal followed by a
		// fraction must fail to parse.
		Assert.Equal("+2⅓", ExposureCompensationFormatter.FormatStops(7, CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE));
		Assert.Equal("−⅔", ExposureCompensationFormatter.FormatStops(-2, CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE));
		Assert.True(ExposureCompensationFormatter.TryParseStops("−⅔", CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE, out var thirds));
		Assert.Equal(-2, thirds);

		// In tenths the text itself is not checked, only that 15 parses back unchanged.
		var tenths = ExposureCompensationFormatter.FormatStops(15, CAMERA_UI_UNIT.CAMERA_UI_UNIT_EV_TENTHS);
		Assert.True(ExposureCompensationFormatter.TryParseStops(tenths, CAMERA_UI_UNIT.CAMERA_UI_UNIT_EV_TENTHS, out var value));
		Assert.Equal(15, value, 9);
		Assert.False(ExposureCompensationFormatter.TryParseStops("1.5⅓", CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE, out _));
	}

	[Fact]
	public void Recordings_KeepADotInTheirConfiguredName()
	{
		var disk = new MockFileSystem();
		disk.AddDirectory("/videos");
		var files = Substitute.For<IFileSystemEx>();
		files.File.Returns(disk.File);
		files.Directory.Returns(disk.Directory);
		files.FileInfo.Returns(disk.FileInfo);
		files.Path.Returns(disk.Path);
		var settings = SettingsTests.Open(disk);
		settings.Set(Settings.RecordingsDirectory, "/videos");
		settings.Set(Settings.RecordingsFileName, "Episode 1.5");
		settings.Set(Settings.RecordingsFileNameSuffix, FileNameSuffix.SequentialNumber);
		var recordings = new RecordingsModel(settings, TimeProvider.System, Substitute.For<ILauncherWrapper>(), files, Substitute.For<IEnvironmentWrapper>(),
			Substitute.For<IThumbnailProvider>(), Substitute.For<IMediaFoundationInfo>(), NullLogger<RecordingsModel>.Instance);

		// The dot stays part of the name, and the sequential suffix appears only once the plain
		// name is taken.
		Assert.Equal("Episode 1.5.mp4", recordings.CreateNewRecordingFile(".mp4")!.Name);
		Assert.Equal("Episode 1.5 (1).mp4", recordings.CreateNewRecordingFile(".mp4")!.Name);
	}
}
