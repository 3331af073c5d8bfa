/*
 * Holds the effects of one category within a vendor group and turns them into menu items; each
 * effect is wrapped in an AudioEffectNode, and items come out sorted by name whenever menu entries
 * are requested.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obvoto.WaveLink.DataTypes;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Models;

internal class AudioEffectCategoryTree : IAudioEffectCategoryTree
{
	public IEnumerable<IAudioEffectNode> Effects { get; }
	public string Category { get; }

	internal AudioEffectCategoryTree(IGrouping<string, ICategorizable> categoryGroup)
	{
		Category = categoryGroup.Key;

		var effectInfo = new List<IAudioEffectNode>();

		foreach (var categorizableAudioEffect in categoryGroup)
		{
			effectInfo.Add(new AudioEffectNode(categorizableAudioEffect));
		}

		Effects = effectInfo;
	}

	public IList<MenuFlyoutItemBase> CreateCategoryEffects(ICommand command)
	{
		var effectList = new List<MenuFlyoutItemBase>();
		// Sorting happens on each call, so Effects keeps grouping order; OrderBy is stable, so
		// equal names stay in that order.
		foreach (var effect in Effects.OrderBy(effect => effect.CategorizableAudioEffect.Name))
		{
			effectList.Add(effect.CreateMenuFlyoutItem(command));
		}
		return effectList;
	}
}
