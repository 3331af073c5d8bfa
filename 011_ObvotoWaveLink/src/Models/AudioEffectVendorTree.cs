/*
 * Holds one vendor's effects grouped by category and ordered by category name, and fills a given
 * item list with them, nesting categories in submenus only when there are several.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obvoto.WaveLink.DataTypes;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Models;

internal class AudioEffectVendorTree : IAudioEffectVendorTree
{
	public IEnumerable<IAudioEffectCategoryTree> Categories { get; }
	public string Vendor { get; }

	internal AudioEffectVendorTree(IGrouping<string, ICategorizable> vendorGroup)
	{
		Vendor = vendorGroup.Key;
		var categoryInfo = new List<IAudioEffectCategoryTree>();

		foreach (var categoryGroup in vendorGroup.GroupBy(ks => ks.Category).OrderBy(group => group.Key))
		{
			categoryInfo.Add(new AudioEffectCategoryTree(categoryGroup));
		}

		Categories = categoryInfo;
	}

	public void CreateVendorCategories(IList<MenuFlyoutItemBase> root, ICommand command)
	{
		// A single category is flattened, so its effects go directly into root; with zero
		// categories the loop below adds nothing, and three categories, for example, yield three
		// submenus.
		if (Categories.Count() == 1)
		{
			foreach (var menuFlyoutItem in Categories.First().CreateCategoryEffects(command))
			{
				root.Add(menuFlyoutItem);
			}
		}
		else
		{
			foreach (var category in Categories)
			{
				var submenu = new MenuFlyoutSubItem { Text = category.Category };
				foreach (var menuFlyoutItem in category.CreateCategoryEffects(command))
				{
					submenu.Items.Add(menuFlyoutItem);
				}
				root.Add(submenu);
			}
		}
	}
}
