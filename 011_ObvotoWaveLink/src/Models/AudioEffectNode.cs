/*
 * Wraps one categorizable effect and builds the menu item that invokes a shared command for it.
 */
using System.Windows.Input;
using Obvoto.WaveLink.DataTypes;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Models;

internal class AudioEffectNode : IAudioEffectNode
{
	public ICategorizable CategorizableAudioEffect { get; }

	internal AudioEffectNode(ICategorizable audioEffect)
	{
		CategorizableAudioEffect = audioEffect;
	}

	/// <summary>
	/// The command receives the whole effect as its parameter, while the Id sits in Tag.
	/// </summary>
	public MenuFlyoutItemBase CreateMenuFlyoutItem(ICommand command)
	{
		return new MenuFlyoutItem
		{
			Text = CategorizableAudioEffect.Name,
			Tag = CategorizableAudioEffect.Id,
			Command = command,
			CommandParameter = CategorizableAudioEffect
		};
	}
}
