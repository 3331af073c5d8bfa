/*
 * Groups a flat set of effects by vendor, sorted by vendor name, and writes the vendor, category
 * and effect levels into a MenuFlyout, with each vendor tree building its own categories.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obvoto.WaveLink.DataTypes;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Models;

internal class AudioEffectTree : IAudioEffectTree
{
	public IEnumerable<IAudioEffectVendorTree> Vendors { get; }

	internal AudioEffectTree(IEnumerable<ICategorizable> children)
	{
		var vendorInfo = new List<IAudioEffectVendorTree>();

		foreach (var vendorGroup in children.GroupBy(ks => ks.Vendor).OrderBy(group => group.Key))
		{
			vendorInfo.Add(new AudioEffectVendorTree(vendorGroup));
		}

		Vendors = vendorInfo;
	}

	public void CreateVendorTree(MenuFlyout root, ICommand command)
	{
		// With exactly one vendor, its categories go straight into the root and the vendor submenu
		// level is skipped; with no vendors the loop below adds nothing.
		if (Vendors.Count() == 1)
		{
			Vendors.First().CreateVendorCategories(root.Items, command);
		}
		else
		{
			foreach (var vendor in Vendors)
			{
				var submenu = new MenuFlyoutSubItem { Text = vendor.Vendor };
				vendor.CreateVendorCategories(submenu.Items, command);
				root.Items.Add(submenu);
			}
		}
	}
}
