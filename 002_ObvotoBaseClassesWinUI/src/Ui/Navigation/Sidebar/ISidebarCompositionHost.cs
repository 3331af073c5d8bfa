using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// A view-model that owns a sidebar composition schedule and commits every
/// top-level definition-driven insert through
/// <see cref="SidebarCompositionController"/>.
/// </summary>
public interface ISidebarCompositionHost<TItem>
    where TItem : class
{
    /// <summary>
    /// Whether the host is in the middle of an operation that must not be
    /// interrupted (for example a device update).
    /// </summary>
    bool IsBusy { get; }

    /// <summary>
    /// The live list the managed composition commits into.
    /// </summary>
    ObservableCollection<TItem> Items { get; }

    /// <summary>
    /// Computes what <see cref="Items"/> should contain; feeds
    /// <see cref="SidebarCompositionSchedule{TItem}.Compose"/>.
    /// </summary>
    IReadOnlyList<TItem> ComposeDesired();

    /// <summary>
    /// The per-group child lineup each composed group wants; feeds
    /// <see cref="SidebarCompositionSchedule{TItem}.Compose"/> so the group-internal
    /// lineups are computed in the same pass as the top level. Return an empty
    /// list when no group's children are being recomposed in this pass.
    /// </summary>
    IReadOnlyList<SidebarChildList<TItem>> ComposeDesiredChildren();

    /// <summary>
    /// Whether the current selection would vanish under
    /// <paramref name="desired"/>.
    /// </summary>
    bool IsSelectionLeaving(IReadOnlyList<TItem> desired);

    /// <summary>
    /// Moves the current (visible) selection into <paramref name="desired"/>
    /// before an insert removes it.
    /// </summary>
    void MoveSelectionInto(IReadOnlyList<TItem> desired);

    /// <summary>
    /// Host pre-commit side effects, run once per top-level insert before its
    /// visual articulation (for example a sidebar animation).
    /// </summary>
    void OnBeforeInsert(TItem item);

    /// <summary>
    /// Factory reset: rebuild <see cref="Items"/> from scratch for
    /// <paramref name="trigger"/>.
    /// </summary>
    void Rebuild(string trigger);

    /// <summary>
    /// Runs after the edits for <paramref name="trigger"/> have been applied.
    /// </summary>
    void OnEditsApplied(string trigger);
}
