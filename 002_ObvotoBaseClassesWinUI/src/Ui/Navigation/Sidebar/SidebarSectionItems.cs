/*
 * Keeps sidebar items grouped by section ID, each with an optional string key, plus an optional
 * header per section. Headers, entries and separators live in separate dictionaries, all with
 * ordinal ID comparison. Items are matched by reference, and Add refuses an item already in any
 * section, so each item appears at most once. Compose passes these to SidebarListComposer under
 * the current Layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Core.Sidebar;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

// Tracks sidebar items per section, with optional keys, and composes them into one flat list.
public sealed class SidebarSectionItems
{
	private readonly Dictionary<String, SidebarHeaderItem> _headers = new(StringComparer.Ordinal);
	/// <summary>
	/// Every entry wraps exactly one item, so Items[0] is the entry's item throughout this class.
	/// </summary>
	private readonly Dictionary<String, List<SidebarDynamicEntry<SidebarItem>>> _entries = new(StringComparer.Ordinal);
	private readonly Dictionary<String, SidebarSeparatorItem> _separators = new(StringComparer.Ordinal);

	public SidebarSectionItems(SidebarLayout layout)
	{
		Layout = layout;
	}

	public SidebarLayout Layout { get; set; }

	/// <summary>
	/// Passing null removes the section's header instead of storing null.
	/// </summary>
	public void SetHeader(String sectionId, SidebarHeaderItem? header)
	{
		if (header is null)
		{
			_headers.Remove(sectionId);
			return;
		}
		_headers[sectionId] = header;
	}

	public void Add(String sectionId, SidebarItem item, String? key = null)
	{
		if (Contains(item))
		{
			throw new ArgumentException("The item is already in a section.", nameof(item));
		}
		if (!_entries.TryGetValue(sectionId, out List<SidebarDynamicEntry<SidebarItem>>? entries))
		{
			_entries[sectionId] = entries = [];
		}
		// Keys are not checked for uniqueness. With a duplicate key, ItemOf returns the first
		// entry added.
		entries.Add(new SidebarDynamicEntry<SidebarItem>(key, [item]));
	}

	public Boolean Remove(SidebarItem item)
	{
		foreach (List<SidebarDynamicEntry<SidebarItem>> entries in _entries.Values)
		{
			// The first match is enough, because Add keeps each item in at most one entry across
			// all sections.
			Int32 index = entries.FindIndex(entry => ReferenceEquals(entry.Items[0], item));
			if (index >= 0)
			{
				entries.RemoveAt(index);
				return true;
			}
		}
		return false;
	}

	public Boolean Contains(SidebarItem item) => _entries.Values.Any(entries => entries.Any(entry => ReferenceEquals(entry.Items[0], item)));

	public IReadOnlyList<SidebarItem> Items(String sectionId)
	{
		if (!_entries.TryGetValue(sectionId, out List<SidebarDynamicEntry<SidebarItem>>? entries))
		{
			return Array.Empty<SidebarItem>();
		}
		return [.. entries.Select(entry => entry.Items[0])];
	}

	public IReadOnlyList<String> Keys(String sectionId)
	{
		if (!_entries.TryGetValue(sectionId, out List<SidebarDynamicEntry<SidebarItem>>? entries))
		{
			return Array.Empty<String>();
		}
		// Entries added without a key are skipped, so the count can be smaller than Items for the
		// same section.
		return [.. entries.Select(entry => entry.Key).OfType<String>()];
	}

	public SidebarItemKey? KeyOf(SidebarItem item)
	{
		foreach (KeyValuePair<String, SidebarHeaderItem> pair in _headers)
		{
			String sectionId = pair.Key;
			SidebarHeaderItem header = pair.Value;
			// A header is keyed by the sections group and its section ID, not by an entry key.
			if (ReferenceEquals(header, item))
			{
				return new SidebarItemKey(SidebarLayoutDefinition.SectionsGroup, sectionId);
			}
		}
		foreach (KeyValuePair<String, List<SidebarDynamicEntry<SidebarItem>>> pair in _entries)
		{
			String sectionId = pair.Key;
			List<SidebarDynamicEntry<SidebarItem>> entries = pair.Value;
			SidebarDynamicEntry<SidebarItem>? entry = entries.FirstOrDefault(candidate => ReferenceEquals(candidate.Items[0], item));
			if (entry is not null)
			{
				// A found entry with no key returns null at once; no later section is searched.
				return entry.Key is { } key ? new SidebarItemKey(sectionId, key) : null;
			}
		}
		return null;
	}

	public SidebarItem? ItemOf(SidebarItemKey key)
	{
		if (!_entries.TryGetValue(key.Group, out List<SidebarDynamicEntry<SidebarItem>>? entries))
		{
			return null;
		}
		return entries.FirstOrDefault(entry => String.Equals(entry.Key, key.Key, StringComparison.Ordinal))?.Items[0];
	}

	// Yields SidebarItems of type SidebarHeaderItem, SidebarSeparatorItem and SidebarItem.
	public IReadOnlyList<SidebarItem> Compose(Boolean separateSections = false)
	{
		return SidebarListComposer.Compose(Layout, sectionId =>
		{
			// A section is left out, header included, when the layout hides it or it has no
			// entries. A header set on an empty section therefore never appears.
			if (Layout.IsHidden(new SidebarItemKey(SidebarLayoutDefinition.SectionsGroup, sectionId)) || !_entries.TryGetValue(sectionId, out List<SidebarDynamicEntry<SidebarItem>>? entries) || entries.Count <= 0)
			{
				return null;
			}
			IReadOnlyList<SidebarItem> marker = _headers.TryGetValue(sectionId, out SidebarHeaderItem? header) ? [header] : Array.Empty<SidebarItem>();
			return new SidebarSectionContent<SidebarItem>(marker)
			{
				Dynamic = entries,
			};
		}, sectionId => separateSections ? SeparatorOf(sectionId) : null);
	}

	private SidebarSeparatorItem SeparatorOf(String sectionId)
	{
		// Separators are cached per section, so repeated Compose calls return the same separator
		// instance for a section.
		if (!_separators.TryGetValue(sectionId, out SidebarSeparatorItem? separator))
		{
			_separators[sectionId] = separator = new SidebarSeparatorItem();
		}
		return separator;
	}
}
