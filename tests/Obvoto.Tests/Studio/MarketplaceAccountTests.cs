using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.ViewModels.Marketplace;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// Studio's account dialog over its marketplace (as registered by Studio, gateway stubbed): signing in opens the
// marketplace's login page in the browser once however often it is asked, the dialog shows progress until the
// marketplace reports the member, and signing out or an abandoned flow lets the member sign in again; the dialog's
// bindings are told of each change of its status text and sign-in button. The browser
// and the UI dispatcher are substituted; the dispatcher runs what it is given at once.
public sealed class MarketplaceAccountTests : IDisposable
{
	private readonly StudioMarketplace _app = new();
	private readonly ILauncherWrapper _browser = Substitute.For<ILauncherWrapper>();
	private readonly MarketplaceViewModel _account;

	public MarketplaceAccountTests()
	{
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		dispatcher.TryEnqueue(Arg.Do<DispatcherQueueHandler>(callback => callback())).Returns(true);
		dispatcher.EnqueueAsync(Arg.Any<Func<Task>>(), Arg.Any<DispatcherQueuePriority>()).Returns(call => call.Arg<Func<Task>>()());
		_account = new MarketplaceViewModel(_app.Get<IBasicMarketplace>(), _browser, NullLogger<MarketplaceViewModel>.Instance, dispatcher, Substitute.For<ILocalizationManager>());
	}

	public void Dispose() => _account.Dispose();

	[Fact]
	public async Task SigningIn_OpensTheLoginPageOnce_AndTheDialogFollowsTheSession()
	{
		Assert.Equal("Not signed in", _account.AccountStatusText);

		await _account.SignInIfIdleAsync();
		await _account.SignInIfIdleAsync();
		await _browser.Received(1).LaunchInBrowserAsync(Arg.Is<Uri>(url => url.AbsolutePath.EndsWith("/login")));
		Assert.False(_account.CanSignIn);
		Assert.StartsWith("Sign-in in progress", _account.AccountStatusText);

		var marketplace = _app.Get<IBasicMarketplace>();
		marketplace.Tokens.SetSession(new MarketplaceToken("access", null, DateTime.UtcNow.AddHours(1)));
		await marketplace.Users.UpdateUserInfoAsync(new UserInfo { Id = "member-1", Name = "Jane Doe" });
		Assert.Equal("Signed in as Jane Doe", _account.AccountStatusText);
		Assert.False(_account.CanSignIn);

		await _account.SignOutAsync();
		Assert.Equal("Not signed in", _account.AccountStatusText);
		Assert.True(_account.CanSignIn);
	}

	[Fact]
	public async Task TheDialogIsTold_WhenASignInStarts_AndWhenTheMemberSignsOut()
	{
		var changes = new List<string?>();
		_account.PropertyChanged += (_, e) => changes.Add(e.PropertyName);

		await _account.SignInIfIdleAsync();
		Assert.Contains(nameof(MarketplaceViewModel.AccountStatusText), changes);

		var marketplace = _app.Get<IBasicMarketplace>();
		marketplace.Tokens.SetSession(new MarketplaceToken("access", null, DateTime.UtcNow.AddHours(1)));
		await marketplace.Users.UpdateUserInfoAsync(new UserInfo { Id = "member-1", Name = "Jane Doe" });
		changes.Clear();
		await _account.SignOutAsync();
		Assert.Contains(nameof(MarketplaceViewModel.CanSignIn), changes);
	}

	[Fact]
	public async Task AnAbandonedAccountCreation_LetsTheMemberStartAgain()
	{
		await _account.CreateAccountAsync();
		await _browser.Received(1).LaunchInBrowserAsync(Arg.Is<Uri>(url => url.AbsolutePath.EndsWith("/register")));
		Assert.False(_account.CanSignIn);

		_account.NotifySignInFlowEnded();

		Assert.True(_account.CanSignIn);
		await _account.SignInIfIdleAsync();
		await _browser.Received(1).LaunchInBrowserAsync(Arg.Is<Uri>(url => url.AbsolutePath.EndsWith("/login")));
	}
}
