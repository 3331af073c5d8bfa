namespace Obvoto.WaveLink.ViewModels.Soundboard;

using System.Collections.ObjectModel;

using CommunityToolkit.Mvvm.ComponentModel;

/// <summary>
///     View model of a single section (category header + its pads + drop slot) inside combined-view mode.
/// </summary>
internal sealed partial class SoundboardSectionViewModel : ObservableObject
{
    /// <summary>
    ///     Collection of <see cref="SoundPadViewModel" />s in this section.
    /// </summary>
    public ObservableCollection<SoundPadViewModel> Pads { get; } = [];

    /// <summary>
    ///     Category id for this section, or <c>null</c> for the synthetic Uncategorised section.
    /// </summary>
    public Guid? CategoryId { get; }

    /// <summary>
    ///     Whether this is the synthetic Uncategorised section.
    /// </summary>
    public bool IsUncategorised => this.CategoryId is null;

    /// <summary>
    ///     Name of this category.
    /// </summary>
    [ObservableProperty]
    public partial string Name { get; set; } = string.Empty;

    /// <summary>
    ///     Number of pads in this category.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanShuffle))]
    public partial int Count { get; set; }

    /// <summary>
    ///     Check if this instance can shuffle.
    /// </summary>
    public bool CanShuffle => this.Count > 0;

    /// <summary>
    ///     Whether this section's pads are currently collapsed.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsExpanded), nameof(IsEmptyHintVisible))]
    public partial bool IsCollapsed { get; set; }

    /// <summary>
    ///     Inverse of <see cref="IsCollapsed"/>.
    /// </summary>
    public bool IsExpanded => !this.IsCollapsed;

    /// <summary>
    ///     Whether this section stands in for the flat "All sounds" view.
    /// </summary>
    [ObservableProperty]
    public partial bool IsAllSounds { get; set; }

    /// <summary>
    ///     Whether this section is currently visible.
    /// </summary>
    [ObservableProperty]
    public partial bool IsVisible { get; set; } = true;

    /// <summary>
    ///     Whether this section is allowed to be reordered.
    /// </summary>
    [ObservableProperty]
    public partial bool CanReorder { get; set; }

    /// <summary>
    ///     Whether this section can be moved up by one.
    /// </summary>
    [ObservableProperty]
    public partial bool CanMoveUp { get; set; }

    /// <summary>
    ///     Whether this section can be moved down by one.
    /// </summary>
    [ObservableProperty]
    public partial bool CanMoveDown { get; set; }

    /// <summary>
    ///     Whether this section is currently hovered.
    /// </summary>
    [ObservableProperty]
    public partial bool IsHovered { get; set; }

    /// <summary>
    ///     Whether this section is currently being renamed inline.
    /// </summary>
    [ObservableProperty]
    public partial bool IsRenaming { get; set; }

    /// <summary>
    ///     Whether the empty hint should currently be visible.
    /// </summary>
    public bool IsEmptyHintVisible => !this.IsCollapsed && this.Count == 0 && !this.IsUncategorised && !this.HasDropSlot;

    /// <summary>
    ///     Current edit buffer used while renaming inline.
    /// </summary>
    [ObservableProperty]
    public partial string EditName { get; set; } = string.Empty;

    /// <summary>
    ///     Whether this section is currently the highlighted drop target for pad dragging.
    /// </summary>
    [ObservableProperty]
    public partial bool IsDropTarget { get; set; }

    /// <summary>
    ///     Whether this section is currently rendering the leading drop-spot indicator.
    /// </summary>
    [ObservableProperty]
    public partial bool IsDropSpotBefore { get; set; }

    /// <summary>
    ///     Whether this section is the source of the current drag.
    /// </summary>
    [ObservableProperty]
    public partial bool IsDragSource { get; set; }

    /// <summary>
    ///     Label to show inside the active drop spot ("Drop here", or "Move to <categoryName>" when crossing sections).
    /// </summary>
    [ObservableProperty]
    public partial string DropSpotLabel { get; set; } = string.Empty;

    /// <summary>
    ///     Whether this section is currently rendering the ghost-slot drop indicator.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsEmptyHintVisible))]
    public partial bool HasDropSlot { get; set; }

    /// <summary>
    ///     Initializes a new instance of the <see cref="SoundboardSectionViewModel" /> class.
    /// </summary>
    /// <param name="categoryId">Category id, or <c>null</c> for the synthetic Uncategorised section.</param>
    public SoundboardSectionViewModel(Guid? categoryId) => this.CategoryId = categoryId;

    /// <summary>
    /// The Count attribute only raises CanShuffle, so this hook also raises IsEmptyHintVisible,
    /// which reads Count too. Without it the empty hint would keep its old value when pads are
    /// counted in or out. The toolkit calls this hook only when the new value differs from the old
    /// one, so setting Count to the value it already has raises nothing. The other changing inputs,
    /// IsCollapsed and HasDropSlot, raise the hint through their own attributes. CategoryId is
    /// fixed in the constructor, so it needs no notification. The hint follows Count, not Pads, so
    /// it changes only when Count is assigned. For example, Count going from 1 to 0 in an expanded,
    /// categorised section with no drop slot turns the hint on.
    /// </summary>
    partial void OnCountChanged(int value) => this.OnPropertyChanged(nameof(this.IsEmptyHintVisible));
}
