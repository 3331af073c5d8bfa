/*
 * Asks whether a peer's first connection is allowed or blocked. Callers fill the description with
 * SetPeerName, show the dialog, then read Choice once it closes.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.WaveCast;

public sealed partial class WaveCastFirstConnectionDialog : ContentDialogEx
{
	/// <summary>
	/// Only the two buttons set this, so a dialog closed another way leaves the value it held
	/// before.
	/// </summary>
	public WaveCastFirstConnectionChoice Choice { get; private set; }

	public WaveCastFirstConnectionDialog()
	{
		InitializeComponent();
	}

	public void SetPeerName(string remoteName, string displayName)
	{
		DescriptionText.Text = string.Format(LocalizedString.Get("WaveCast_FirstConnection_Description"), displayName);
	}

	private void OnAllowClicked(object sender, RoutedEventArgs e)
	{
		Complete(WaveCastFirstConnectionChoice.Allow);
	}

	private void OnBlockClicked(object sender, RoutedEventArgs e)
	{
		Complete(WaveCastFirstConnectionChoice.Block);
	}

	private void Complete(WaveCastFirstConnectionChoice choice)
	{
		// Set before Hide so the caller sees the choice once the dialog closes.
		Choice = choice;
		Hide();
	}
}
