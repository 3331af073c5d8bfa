/*
 * View-model types for an emoji picker: tabs to choose from, items to show, and grid sections that
 * hold items, where a null group marks the recents tab.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using System.Collections.Generic;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal sealed partial class EmojiTabViewModel : ObservableObject
{
  public EmojiTabViewModel(EmojiGroup? group, string glyph)
  {
    Group = group;
    Glyph = glyph;
  }
  public EmojiGroup? Group { get; }
  public string Glyph { get; }
  /// <summary>
  /// A tab created without a group is the recents tab.
  /// </summary>
  public bool IsRecent => !Group.HasValue;
  [ObservableProperty] public partial bool IsActive { get; set; }
}

internal sealed partial class EmojiItemViewModel : ObservableObject
{
  public EmojiItemViewModel(EmojiEntry entry) { Entry = entry; }
  public EmojiEntry Entry { get; }
  public string Emoji => Entry.Emoji;
  public string Name => Entry.Name;
  [ObservableProperty] public partial bool IsCurrent { get; set; }
}

// One rendered section of the grid: the recents, or one group.
internal sealed class EmojiSectionViewModel
{
  public EmojiSectionViewModel(EmojiGroup? group, bool isRecent, bool showHeader, IReadOnlyList<EmojiItemViewModel> items)
  {
    Group = group;
    IsRecent = isRecent;
    ShowHeader = showHeader;
    Items = items;
  }
  public EmojiGroup? Group { get; }
  public bool IsRecent { get; }
  public bool ShowHeader { get; }
  public IReadOnlyList<EmojiItemViewModel> Items { get; }
  /// <summary>
  /// A recents tab matches only a section flagged IsRecent. A group tab matches a non-recent
  /// section with an equal group, so a recents section never matches a group tab even if its Group
  /// is set.
  /// </summary>
  public bool Matches(EmojiTabViewModel tab) => tab.IsRecent ? IsRecent : (!IsRecent && (Group == tab.Group));
}
