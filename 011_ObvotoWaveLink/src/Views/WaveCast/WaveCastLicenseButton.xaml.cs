/*
 * A toolbar user control whose button hosts one flyout, shared by a WaveCast startup error and a
 * license activation form, each backed by its own view model. It subscribes to both view models
 * only while loaded, and keeps its own open flag from the flyout's Opened and Closed events. Focus
 * moves and screen reader announcements happen only while that flag is set. On load it queues a
 * low-priority callback that reopens the flyout when the licensing view model holds a pending
 * reopen request. The static helpers map view model state to localized strings, brushes and
 * visibilities, and they never read instance state.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Obvoto.Icons;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.UI;
using Obvoto.WaveLink.ViewModels.WaveCast;
using System;
using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.Views.WaveCast;

/// <summary>
/// Toolbar button with the WaveCast license flyout attached. The same flyout also
/// shows the WaveCast startup error.
/// </summary>
internal sealed partial class WaveCastLicenseButton : UserControl
{
	/// <summary>
	/// Set only in LicenseFlyout_Opened and cleared only in LicenseFlyout_Closed, so it stays false
	/// while the flyout is still opening.
	/// </summary>
	private bool _isFlyoutOpen;

	public WaveCastLicensingViewModel ViewModel { get; }
	public WaveCastStartupErrorViewModel StartupError { get; }

	/// <summary>
	/// Subscriptions are made in OnLoaded rather than here and are removed in OnUnloaded, so each
	/// load and unload cycle adds and removes one handler per event.
	/// </summary>
	public WaveCastLicenseButton( WaveCastLicensingViewModel viewModel, WaveCastStartupErrorViewModel startupError )
	{
		ViewModel = viewModel;
		StartupError = startupError;

		InitializeComponent();

		Loaded += OnLoaded;
		Unloaded += OnUnloaded;
	}

	private void OnLoaded( object sender, RoutedEventArgs e )
	{
		ViewModel.PropertyChanged += OnViewModelPropertyChanged;
		ViewModel.CloseFlyoutRequested += OnCloseFlyoutRequested;
		StartupError.PropertyChanged += OnStartupErrorPropertyChanged;

		// If the VM asked to reopen the flyout while this control was being recreated,
		// restore the attached flyout on idle.
		DispatcherQueue.TryEnqueue( DispatcherQueuePriority.Low, ReopenFlyoutIfRequested );
	}

	/// <summary>
	/// Runs later on the dispatcher, so the control may already be unloaded by then. Because
	/// &amp;&amp; short-circuits, TakePendingFlyoutReopen is evaluated last, and the pending
	/// request is consumed only when the control is loaded and the flyout is not already open.
	/// </summary>
	private void ReopenFlyoutIfRequested()
	{
		if ( IsLoaded && ! _isFlyoutOpen && ViewModel.TakePendingFlyoutReopen() )
		{
			LicenseButton.Flyout?.ShowAt( LicenseButton );
		}
	}

	/// <summary>
	/// Mirrors OnLoaded exactly, so an unloaded control no longer hides, focuses or announces
	/// anything for the view models.
	/// </summary>
	private void OnUnloaded( object sender, RoutedEventArgs e )
	{
		ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
		ViewModel.CloseFlyoutRequested -= OnCloseFlyoutRequested;
		StartupError.PropertyChanged -= OnStartupErrorPropertyChanged;
	}

	private void LicenseFlyout_Opening( object sender, object e )
	{
		// The startup error and the licensing form share the same flyout. The
		// activation form is only prepared when it is really showing.
		if ( ! StartupError.IsVisible )
		{
			ViewModel.OnFlyoutOpening();
		}
	}

	private void LicenseFlyout_Opened( object sender, object e )
	{
		_isFlyoutOpen = true;
	}

	/// <summary>
	/// Clears the flag before notifying the view model, so a property change raised from
	/// OnFlyoutClosed will not trigger focus or announcements.
	/// </summary>
	private void LicenseFlyout_Closed( object sender, object e )
	{
		_isFlyoutOpen = false;

		ViewModel.OnFlyoutClosed();
	}

	/// <summary>
	/// If no flyout is attached, the null-conditional call does nothing.
	/// </summary>
	private void OnCloseFlyoutRequested( object sender, EventArgs e )
	{
		LicenseButton.Flyout?.Hide();
	}

	/// <summary>
	/// Reacts only when IsVisible becomes false. Other properties, and the error becoming visible,
	/// are ignored.
	/// </summary>
	private void OnStartupErrorPropertyChanged( object sender, PropertyChangedEventArgs e )
	{
		if ( e.PropertyName != nameof( WaveCastStartupErrorViewModel.IsVisible ) || StartupError.IsVisible )
		{
			return;
		}

		// Once the startup error is hidden, the flyout either closes or goes on
		// showing the activation form.
		if ( ! ViewModel.ShowActivationForm )
		{
			LicenseButton.Flyout?.Hide();

			return;
		}

		// Opening skipped OnFlyoutOpening while the error was visible, so the activation form is
		// prepared here when the flyout is already open.
		if ( _isFlyoutOpen )
		{
			ViewModel.OnFlyoutOpening();
		}
	}

	private void OnViewModelPropertyChanged( object sender, PropertyChangedEventArgs e )
	{
		switch ( e.PropertyName )
		{
			// The flyout is hidden only when neither the activation form nor the startup error
			// still needs it.
			case nameof(WaveCastLicensingViewModel.ShowActivationForm):
				if ( ! ViewModel.ShowActivationForm && ! StartupError.IsVisible )
				{
					LicenseButton.Flyout?.Hide();
				}
				break;
			// Showing manual entry focuses the license key box, and hiding it returns focus to the
			// marketplace action button.
			case nameof(WaveCastLicensingViewModel.ShowManualEntry):
				if ( _isFlyoutOpen )
				{
					FocusAfterLayout( ViewModel.ShowManualEntry ? LicenseKeyTextBox : MarketplaceActionButton );
				}
				break;
			case nameof(WaveCastLicensingViewModel.MarketplaceStatus):
				if ( _isFlyoutOpen )
				{
					AnnounceAfterLayout( MarketplaceStatusText );
				}
				break;
			// Both changes announce the error text of whichever entry mode is currently shown.
			case nameof(WaveCastLicensingViewModel.LicenseState):
			case nameof(WaveCastLicensingViewModel.MarketplaceProblem):
				if ( _isFlyoutOpen )
				{
					AnnounceAfterLayout( ViewModel.ShowManualEntry ? ManualErrorText : MarketplaceErrorText );
				}
				break;
		}
	}

	/// <summary>
	/// The handler removes itself on the first LayoutUpdated, so focus is set once, and it stays
	/// attached until the target's next layout pass.
	/// </summary>
	private static void FocusAfterLayout( Control target )
	{
		// The flyout content may not be ready yet, so focus is moved in a later layout pass.
		void OnLayoutUpdated( object sender, object e )
		{
			target.LayoutUpdated -= OnLayoutUpdated;
			target.Focus( FocusState.Programmatic );
		}

		target.LayoutUpdated += OnLayoutUpdated;
	}

	/// <summary>
	/// The handler unsubscribes before its checks. A region that is collapsed or empty is therefore
	/// skipped for good rather than announced on a later pass.
	/// </summary>
	private static void AnnounceAfterLayout( TextBlock region )
	{
		// The layout updated event can fire more than once, announcing the freshly
		// filled description exactly once keeps screen readers from repeating it.
		void OnLayoutUpdated( object sender, object e )
		{
			region.LayoutUpdated -= OnLayoutUpdated;

			if ( region.Visibility != Visibility.Visible || string.IsNullOrEmpty( region.Text ) )
			{
				return;
			}

			// An existing automation peer is reused, and one is created only if none exists yet.
			if ( ( FrameworkElementAutomationPeer.FromElement( region ) ?? FrameworkElementAutomationPeer.CreatePeerForElement( region ) ) is { } peer )
			{
				peer.RaiseAutomationEvent( AutomationEvents.LiveRegionChanged );
			}
		}

		region.LayoutUpdated += OnLayoutUpdated;
	}

	/// <summary>
	/// Success takes precedence over validating, so (true, true) yields the succeeded text.
	/// </summary>
	internal static string GetActivateButtonText( bool isValidating, bool isSucceeded )
	{
		if ( isSucceeded )
		{
			return LocalizedString.Get( "MixingTable_WaveCastLicense_ButtonSucceeded" );
		}

		return isValidating
				? LocalizedString.Get( "MixingTable_WaveCastLicense_ButtonValidating" )
				: LocalizedString.Get( "MixingTable_WaveCastLicense_ButtonActivate" );
	}

	/// <summary>
	/// A null error gives an empty string instead of throwing, and the message helper below follows
	/// the same rule.
	/// </summary>
	internal static string GetStartupErrorTitle( WaveCastAppError? error )
	{
		return error == null
				? string.Empty
				: WaveCastErrorText.Title( LocalizedString.Get, error.Code );
	}

	internal static string GetStartupErrorMessage( WaveCastAppError? error )
	{
		return error == null
				? string.Empty
				: WaveCastErrorText.Message( LocalizedString.Get, error.Code, error.RemoteContext );
	}

	/// <summary>
	/// Both brushes are looked up by key in the application resources and cast, so a missing key
	/// yields null and a non-brush value throws.
	/// </summary>
	internal static Brush GetActivateButtonForeground( bool isSucceeded )
	{
		return isSucceeded
				? (Brush)Application.Current.Resources[ "SystemFillColorSuccessBrush" ]
				: (Brush)Application.Current.Resources[ "TextOnAccentFillColorPrimaryBrush" ];
	}

	internal static bool IsActivateButtonEnabled( bool isSucceeded )
	{
		// Once activation succeeded there is nothing left to submit.
		return ! isSucceeded;
	}

	/// <summary>
	/// Any status not listed, Unknown included, falls back to the generic marketplace description.
	/// </summary>
	internal static string GetMarketplaceDescription( WaveCastMarketplaceStatus status )
	{
		return LocalizedString.Get( status switch
		                            {
			                            WaveCastMarketplaceStatus.SignedOut      => "MixingTable_WaveCastLicense_Marketplace_SignedOutDescription",
			                            WaveCastMarketplaceStatus.SessionExpired => "MixingTable_WaveCastLicense_Marketplace_SessionExpiredDescription",
			                            WaveCastMarketplaceStatus.SignedInWithoutLicense       => "MixingTable_WaveCastLicense_Marketplace_NotOwnedDescription",
			                            WaveCastMarketplaceStatus.Available          => "MixingTable_WaveCastLicense_Marketplace_OwnedDescription",
			                            WaveCastMarketplaceStatus.Unavailable    => "MixingTable_WaveCastLicense_Marketplace_UnavailableDescription",
			                            _                                        => "MixingTable_WaveCastLicense_Marketplace_Description"
		                            } );
	}

	/// <summary>
	/// The order of precedence is succeeded, then busy, then waiting, then status. For example,
	/// Unavailable with isCheckingMarketplace true gives the checking text, and Unavailable with it
	/// false gives the retry text.
	/// </summary>
	internal static string GetMarketplaceActionText( WaveCastMarketplaceStatus status, bool isActivationBusy, bool isSucceeded, bool isCheckingMarketplace )
	{
		if ( isSucceeded )
		{
			return LocalizedString.Get( "MixingTable_WaveCastLicense_ButtonSucceeded" );
		}

		if ( isActivationBusy )
		{
			return LocalizedString.Get( "MixingTable_WaveCastLicense_ButtonValidating" );
		}

		if ( IsWaitingForFirstAnswer( status, isCheckingMarketplace ) )
		{
			return LocalizedString.Get( "MixingTable_WaveCastLicense_Marketplace_ButtonChecking" );
		}

		return LocalizedString.Get( status switch
		                            {
			                            WaveCastMarketplaceStatus.SignedOut      => "MixingTable_WaveCastLicense_Marketplace_ButtonSignIn",
			                            WaveCastMarketplaceStatus.SessionExpired => "MixingTable_WaveCastLicense_Marketplace_ButtonSignInAgain",
			                            WaveCastMarketplaceStatus.SignedInWithoutLicense       => "MixingTable_WaveCastLicense_Marketplace_ButtonGet",
			                            // Owned but not active yet, the user resumes the plain activation flow.
			                            WaveCastMarketplaceStatus.Available        => "MixingTable_WaveCastLicense_ButtonActivate",
			                            WaveCastMarketplaceStatus.Unavailable  => "MixingTable_WaveCastLicense_Marketplace_ButtonRetry",
			                            _                                      => "MixingTable_WaveCastLicense_Marketplace_ButtonChecking"
		                            } );
	}

	/// <summary>
	/// This is the same condition that picks the checking text above, apart from the success check,
	/// so progress shows whenever activation is busy or no first answer has come in yet.
	/// </summary>
	internal static bool IsMarketplaceProgressActive( WaveCastMarketplaceStatus status, bool isActivationBusy, bool isCheckingMarketplace )
	{
		return isActivationBusy || IsWaitingForFirstAnswer( status, isCheckingMarketplace );
	}

	internal static Visibility GetMarketplaceProgressVisibility( WaveCastMarketplaceStatus status, bool isActivationBusy, bool isCheckingMarketplace )
	{
		return IsMarketplaceProgressActive( status, isActivationBusy, isCheckingMarketplace )
				? Visibility.Visible
				: Visibility.Collapsed;
	}

	/// <summary>
	/// Unknown means no answer has arrived yet. Unavailable also counts as waiting while a check
	/// runs, so a retry shows progress instead of the retry label.
	/// </summary>
	private static bool IsWaitingForFirstAnswer( WaveCastMarketplaceStatus status, bool isCheckingMarketplace )
	{
		return status == WaveCastMarketplaceStatus.Unknown
		       || (isCheckingMarketplace && status == WaveCastMarketplaceStatus.Unavailable);
	}

	/// <summary>
	/// NoLicenseForAccount is reported even when showEngineError is false. ConnectionBroken gets a
	/// marketplace-specific message, and every other state uses the shared converter's message.
	/// </summary>
	internal static string GetMarketplaceErrorText( WaveCastLicenseState licenseState, bool showEngineError, WaveCastMarketplaceProblem problem )
	{
		if ( problem == WaveCastMarketplaceProblem.NoLicenseForAccount )
		{
			return LocalizedString.Get( "MixingTable_WaveCastLicense_Marketplace_Error_NoLicense" );
		}

		if ( ! showEngineError )
		{
			return string.Empty;
		}

		return licenseState == WaveCastLicenseState.ConnectionBroken
				? LocalizedString.Get( "MixingTable_WaveCastLicense_Marketplace_Error_ActivationFailed" )
				: WaveCastLicenseStateToErrorMessageConverter.GetMessage( licenseState );
	}

	/// <summary>
	/// Visible when the engine error is shown or any marketplace problem other than None is set.
	/// </summary>
	internal static Visibility IsMarketplaceErrorVisible( bool showEngineError, WaveCastMarketplaceProblem problem )
	{
		return showEngineError || problem != WaveCastMarketplaceProblem.None
				? Visibility.Visible
				: Visibility.Collapsed;
	}

	/// <summary>
	/// A null or empty user name returns an empty string, which IsTextVisible maps to Collapsed.
	/// </summary>
	internal static string GetSignedInAsText( string userName )
	{
		return string.IsNullOrEmpty( userName )
				? string.Empty
				: LocalizedString.GetFormatted( "MixingTable_WaveCastLicense_Marketplace_SignedInAs", userName );
	}

	internal static Visibility IsTextVisible( string text )
	{
		return string.IsNullOrEmpty( text ) ? Visibility.Collapsed : Visibility.Visible;
	}

	/// <summary>
	/// A link is visible only when switching is allowed and it leads to the mode that is not
	/// currently shown. For example, with showManualEntry true, the link with
	/// linkLeadsToMarketplace true is visible and the other is collapsed.
	/// </summary>
	internal static Visibility IsEntryLinkVisible( bool canSwitchEntryMode, bool showManualEntry, bool linkLeadsToMarketplace )
	{
		return canSwitchEntryMode && showManualEntry == linkLeadsToMarketplace
				? Visibility.Visible
				: Visibility.Collapsed;
	}
}
