using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Data;
using Obvoto.BaseClasses.Core.Sidebar;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// Represents a sidebar row or section header in the editor.
/// </summary>
public sealed partial class SidebarEditorRow : ObservableObject
{
  /// <summary>
  /// The editor owns order and visibility; the row only forwards moves and shown changes to it.
  /// </summary>
  private readonly SidebarEditorViewModel _editor;

  /// <summary>
  /// Gets the child rows.
  /// </summary>
  public ObservableCollection<SidebarEditorRow> Children { get; } = [];

  /// <summary>
  /// Initializes a new row.
  /// </summary>
  internal SidebarEditorRow(SidebarEditorViewModel editor, string key, string group, bool isHideable, bool isHeader)
  {
    _editor = editor;
    Key = key;
    Group = group;
    IsHideable = isHideable;
    IsHeader = isHeader;
    // Label starts empty, not null, until the editor assigns the real text.
    Label = string.Empty;
  }

  /// <summary>
  /// Gets the current item's stable local key.
  /// </summary>
  public string Key { get; }

  /// <summary>
  /// Gets the editor.
  /// </summary>
  internal SidebarEditorViewModel Editor => _editor;
  /// <summary>
  /// Gets the section's current stable key.
  /// </summary>
  public string Group { get; }

  /// <summary>
  /// Gets the portable item key.
  /// </summary>
  public SidebarItemKey ItemKey => new(Group, Key);

  /// <summary>
  /// Gets a value indicating whether the item can be hidden.
  /// </summary>
  public bool IsHideable { get; }

  /// <summary>
  /// Gets a value indicating whether the item is locked.
  /// </summary>
  public bool IsLocked => !IsHideable;

  /// <summary>
  /// Gets a value indicating whether this row is a section header.
  /// </summary>
  public bool IsHeader { get; }

  /// <summary>
  /// Gets the item's current label.
  /// </summary>
  [ObservableProperty]
  public partial string? Label { get; internal set; }

  /// <summary>
  /// Gets the item's current icon glyph.
  /// </summary>
  [ObservableProperty]
  public partial string? IconGlyph { get; internal set; }

  /// <summary>
  /// Gets a locked item's tooltip and accessibility reason.
  /// </summary>
  [ObservableProperty]
  public partial string? LockedReason { get; internal set; }

  /// <summary>
  /// Gets a hidden item's placeholder instruction.
  /// </summary>
  [ObservableProperty]
  [NotifyPropertyChangedFor(nameof(Note))]
  public partial string? HiddenNote { get; internal set; }
  /// <summary>
  /// Gets or sets a value indicating whether the item is shown.
  /// </summary>
  [ObservableProperty]
  [NotifyPropertyChangedFor(nameof(Note))]
  public partial bool IsShown { get; set; }

  /// <summary>
  /// Gets the item's current note.
  /// </summary>
  public string? Note => IsShown ? null : HiddenNote;


  /// <summary>
  /// Gets a value indicating whether the row can move up.
  /// </summary>
  [ObservableProperty]
  [NotifyCanExecuteChangedFor(nameof(MoveUpCommand))]
  public partial bool CanMoveUp { get; internal set; }

  /// <summary>
  /// Gets a value indicating whether the row can move down.
  /// </summary>
  [ObservableProperty]
  [NotifyCanExecuteChangedFor(nameof(MoveDownCommand))]
  public partial bool CanMoveDown { get; internal set; }

  /// <summary>
  /// The command is enabled only while CanMoveUp is true and is re-queried each time it changes; -1
  /// moves the row one place earlier.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanMoveUp))]
  private void MoveUp() => _editor.Move(this, -1);

  /// <summary>
  /// +1 moves the row one place later.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanMoveDown))]
  private void MoveDown() => _editor.Move(this, 1);

  /// <summary>
  /// Applies a visibility change.
  /// </summary>
  partial void OnIsShownChanged(bool value)
  {
    // Runs only when the value actually changes, whether set by a binding or by the context menu
    // toggle.
    _editor.SetShown(this, value);
  }
}
