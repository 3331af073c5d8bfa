using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Sidebar;


namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;


/// <summary>
///     Drives the sidebar editor list. The displayed rows are rebuilt from the live layout so an edit made
///     anywhere in the app shows immediately. While a drag is in progress they are not rebuilt.
/// </summary>
public sealed partial class SidebarEditorViewModel : ObservableObject, IDisposable
{
	private readonly ISidebarLayoutService _layout;
	private readonly ISidebarItemCatalog _catalog;

	/// <summary>
	///     While an edit is being applied the toggles must not be written back as changes.
	/// </summary>
	private bool _isApplying;


	/// <summary>
	///     While the rows are being dragged they must not be rebuilt from a change that landed mid-drag.
	/// </summary>
	private bool _isDragging;


	/// <summary>
	///     The displayed order, mirroring the resolved composition. Each header owns its children.
	/// </summary>
	public ObservableCollection<SidebarEditorRow> Sections { get; } = [];



	public SidebarEditorViewModel(ISidebarLayoutService layout, ISidebarItemCatalog catalog)
	{
		_layout = layout;
		_catalog = catalog;

		// Both sources feed one handler, so a catalog change rebuilds the rows just as a layout
		// change does.
		_layout.Changed += OnSourceChanged;
		_catalog.Changed += OnSourceChanged;

		// Builds the rows and IsDefault once before any change event can arrive.
		Apply();
	}


	[ObservableProperty, NotifyCanExecuteChangedFor(nameof(ResetCommand))]
	public partial bool IsDefault { get; private set; }


	private bool CanReset => !IsDefault;


	[RelayCommand(CanExecute = nameof(CanReset))]
	private void Reset() => _layout.Reset();


	/// <summary>
	///     Called by a <see cref="SidebarEditorRow"/> when its toggle flips.
	/// </summary>
	internal void SetShown(SidebarEditorRow row, bool isShown)
	{
		// Apply rewrites the row toggles and each write calls back here; without this guard a
		// rebuild would push its own state back into the layout.
		if (_isApplying)
			return;

		_layout.Update(_layout.Current.WithHidden(row.ItemKey, isHidden: !isShown));
	}


	/// <summary>
	///     <c>Holds the displayed order off the layout for the duration of a drag.</c>
	/// </summary>
	public void BeginDrag() => _isDragging = true;


	public void Dispose()
	{
		// Detaching both handlers stops the services from holding this view model alive.
		_layout.Changed -= OnSourceChanged;
		_catalog.Changed -= OnSourceChanged;
	}


	private void OnSourceChanged(object sender, EventArgs e)
	{
		// A change that arrives mid-drag is dropped, not queued; this handler never replays it
		// later.
		if (!_isDragging)
			Apply();
	}


	/// <summary>
	///     Updates the displayed rows from the current layout.
	/// </summary>
	private void Apply()
	{
		var layout = _layout.Current;
		// Set after the layout is read so the whole rebuild runs with toggle writes suppressed;
		// the finally clears it even if a rebuild throws.
		_isApplying = true;

		try
		{
			ApplyRows(Sections, SidebarLayoutDefinition.SectionsGroup, layout);

			// Runs after the top level, so it walks the header rows as they stand after that
			// rebuild.
			foreach (var section in Sections.Where(static section => section.IsHeader))
				ApplyRows(section.Children, section.Key, layout);

			// Re-evaluates ResetCommand, so Reset is disabled while the layout already is the
			// default.
			IsDefault = layout.IsDefault;
		}
		finally
		{
			_isApplying = false;
		}
	}


	/// <summary>
	/// Only a row in the "Sections" group whose key names a group becomes a header; hideability is
	/// asked per group and key pair.
	/// </summary>
	private SidebarEditorRow CreateRow(
		string key,
		string group,
		SidebarLayoutDefinition definition) => new(this, key, group,
		isHideable: definition.IsHideable(new SidebarItemKey(group, key)),
		isHeader: group == SidebarLayoutDefinition.SectionsGroup &&
			definition.Groups.Contains(key));

	/// <summary>
	///     Ends a drag: the order the rows were dropped in becomes their group's order.
	/// </summary>
	public void CommitOrder(IReadOnlyList<SidebarEditorRow> rows)
	{
		_isDragging = false;
		if (rows.Count > 0)
		{
			var group = rows[0].Group;
			_layout.Update(_layout.Current.WithListedOrder(group, [.. rows.Select(static row => row.Key)], _catalog.GetDynamicItemKeys(group), _catalog.IsAvailable));
		}

		// A change dropped during the drag is caught up here.
		Apply();
	}


	/// <summary>
	///     Called by a <see cref="SidebarEditorRow"/> to move it past its next listed neighbour; negative is up.
	/// </summary>
	internal void Move(SidebarEditorRow row, int delta) =>
		_layout.Update(_layout.Current.WithMoved(row.ItemKey, delta, _catalog.GetDynamicItemKeys(row.Group), _catalog.IsAvailable));


	/// <summary>
	///     Makes <paramref name="rows"/> show the available items of <paramref name="group"/> in the layout's order,
	///     keeping the rows of the items that stay.
	/// </summary>
	private void ApplyRows(ObservableCollection<SidebarEditorRow> rows, string group, SidebarLayout layout)
	{
		var presentKeys = _catalog.GetDynamicItemKeys(group);
		var keys = layout.ResolveOrder(group, presentKeys).Where(_catalog.IsAvailable).ToList();

		for (var index = rows.Count - 1; index >= 0; index--)
			if (!keys.Contains(rows[index].Key))
				rows.RemoveAt(index);

		for (var index = 0; index < keys.Count; index++)
		{
			var existing = IndexOf(rows, keys[index]);
			if (existing < 0)
				rows.Insert(index, CreateRow(keys[index], group, layout.Definition));
			else if (existing != index)
				rows.Move(existing, index);

			var row = rows[index];
			row.Label = _catalog.GetLabel(row.Key);
			row.IconGlyph = _catalog.GetIconGlyph(row.Key);
			row.LockedReason = _catalog.GetLockedReason(row.Key);
			row.HiddenNote = _catalog.GetHiddenNote(row.Key);
			row.IsShown = !layout.IsHidden(row.ItemKey);
			row.CanMoveUp = layout.CanMove(row.ItemKey, -1, presentKeys, _catalog.IsAvailable);
			row.CanMoveDown = layout.CanMove(row.ItemKey, 1, presentKeys, _catalog.IsAvailable);
		}
	}


	private static int IndexOf(
		IList<SidebarEditorRow> rows,
		string key)
	{
		for (var index = 0; index < rows.Count; index++)
			if (string.Equals(rows[index].Key, key, StringComparison.Ordinal))
				return index;

		return -1;
	}
}
