using System.Collections.Generic;

using Obvoto.WaveLink.ViewModels.MixingTable;

using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.Views.MixingTable;

/// <summary>
/// Represents a group of inputs with its type and display name
/// </summary>
class InputGroup : List<IAsyncInputDescription>
	{
	/// <summary>
	/// Indicating the type of this input group
	/// </summary>
	public InputGroupType GroupType { get; }

	/// <summary>
	/// Gets the localized display name for this group, or the enum name when no localization key is known.
	/// </summary>
	public string DisplayName { get; }
	
	/// <summary>
	/// Creates a new instance of <see cref="InputGroup"/>
	/// </summary>
	/// <param name="groupType">The type of <see cref="IAsyncInputDescription"/> in this group</param>
	/// <param name="items">The items for this group</param>
	/// <param name="localizationKeys">Dictionary mapping group types to display name localization keys</param>
	public InputGroup(InputGroupType groupType, IEnumerable<IAsyncInputDescription> items, Dictionary<InputGroupType, string> localizationKeys) : base(items)
		{
		GroupType = groupType;
		// Keys are looked up once here, so DisplayName keeps that text even if the UI language
		// changes afterwards. A group type missing from the dictionary falls back to its enum name
		// rather than failing.
		DisplayName = localizationKeys.TryGetValue(groupType, out var key)
			? LocalizedString.Get(key)
			: groupType.ToString();
		}
	} 
