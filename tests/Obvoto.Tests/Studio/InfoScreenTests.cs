/*
 * A factory hands out two capability substitutes, keyed "webcam" and "microphone". Raising
 * PermissionStatusChanged on one of them makes the screen re-read the grants at once, because the
 * dispatcher runs callbacks inline, so PropertyChanged notifications can be collected
 * synchronously.
 */
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.ViewModels.InfoScreens;
using Xunit;

namespace Obvoto.Tests.Studio;

// The permissions screen shows which of camera and microphone Windows has refused, follows the privacy settings as
// they change, and each "allow" button asks for both. Windows' capability API and the dispatcher are substituted.
public class InfoScreenTests
{
	[Fact]
	public async Task PermissionsScreen_FollowsTheCapabilities_AndAsksForBoth()
	{
		var camera = Substitute.For<IAppCapabilityWrapper>();
		var microphone = Substitute.For<IAppCapabilityWrapper>();
		camera.Granted.Returns(true);
		var capabilities = Substitute.For<IAppCapabilityWrapperFactory>();
		capabilities.Create("webcam").Returns(camera);
		capabilities.Create("microphone").Returns(microphone);
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		// Runs each enqueued callback immediately and reports success.
		dispatcher.TryEnqueue(Arg.Do<DispatcherQueueHandler>(callback => callback())).Returns(true);
		var screen = new NoAudioVideoPermissionsScreenViewModel(dispatcher, Substitute.For<IObvotoLinkService>(), capabilities);
		var changes = new List<string?>();
		screen.PropertyChanged += (_, e) => changes.Add(e.PropertyName);

		Assert.False(screen.AreAllPermissionsGranted);
		// Listed camera first, so only the ungranted microphone shows NotGranted.
		Assert.Equal([false, true], screen.PermissionModels.Select(permission => permission.NotGranted));

		microphone.Granted.Returns(true);
		microphone.PermissionStatusChanged += Raise.Event();
		Assert.True(screen.AreAllPermissionsGranted);
		// Only the overall flag is reported as changed, not the individual permissions.
		Assert.Equal([nameof(screen.AreAllPermissionsGranted)], changes);

		await screen.PermissionModels[1].RequestPermissionCommand.ExecuteAsync(null);
		// The microphone's button asks for both capability keys, camera first.
		await microphone.Received(1).RequestAccessForCapabilitiesOrOpenSettingsAsync(Arg.Is<IEnumerable<string>>(keys => keys.SequenceEqual(new[] { "webcam", "microphone" })));
	}
}
