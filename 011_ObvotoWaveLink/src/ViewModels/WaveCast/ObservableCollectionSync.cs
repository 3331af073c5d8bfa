using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Reconciles an ObservableCollection view-model list against a snapshot
/// list of source data, mutating the collection in place so WinUI bindings
/// (which are tied to the ObservableCollection instance identity) keep
/// working.
///
/// <para>Why this exists: a naive <c>target.Clear(); foreach (... source)
/// target.Add(factory(...))</c> instantiates a fresh VM for each item on
/// every sync pass. On a 50-effect grid that's ~50 throwaway allocations
/// per snapshot, plus N² <c>INotifyPropertyChanged</c> event allocations
/// in WinUI's binding pipeline (one <c>PropertyChangedEventArgs</c> per
/// bound property per instantiation). Visible as UI lag during drag in
/// studio mode.</para>
///
/// <para>This sync only:
/// - removes view models whose id isn't in the snapshot (gone),
/// - applies updates to existing VMs in place via <paramref name="updater"/>,
/// - reorders the collection's underlying ObservableCollection to match the
///   snapshot order via <see cref="ObservableCollection{T}.Move"/>, and
/// - creates new VMs only for ids not yet present.
/// All without ever clearing the underlying collection.</para>
/// </summary>
internal static class ObservableCollectionSync {
    /// <summary>
    /// Sync <paramref name="target"/> to match <paramref name="source"/>.
    /// </summary>
    /// <param name="target">View-model collection to mutate in place.</param>
    /// <param name="source">Authoritative snapshot data, in desired final order.</param>
    /// <param name="vmId">How to extract a stable id from a VM.</param>
    /// <param name="dtoId">How to extract the same stable id from a DTO.</param>
    /// <param name="factory">Build a new VM from DTO (called only for ids not yet present).</param>
    /// <param name="updater">
    /// Apply DTO data onto a VM. If available, VMs should set
    /// new property values only when changed to avoid unnecessary binding
    /// updates and PropertyChanged-driven work.
    /// Optional; pass null
    /// if all state lives in the immutable DTO and the VM has none of its
    /// own observable surface.
    /// </param>
    /// <param name="onRemoved">
    /// Optional hook called for every VM removed. Use to dispose timers,
    /// unhook event subscriptions, or otherwise release per-VM resources
    /// that outlive the collection.
    /// </param>
    public static void Sync<TVm, TDto>(
        this ObservableCollection<TVm> target,
        IReadOnlyList<TDto> source,
        Func<TVm, string> vmId,
        Func<TDto, string> dtoId,
        Func<TDto, TVm> factory,
        Action<TVm, TDto>? updater = null,
        Action<TVm>? onRemoved = null) {
        // The copy is made lazily: when the snapshot has no duplicates, no list is allocated and
        // the source is used as-is.
        IReadOnlyList<TDto> dedupedSource = source;
        if (source.Count > 1) {
            var seenIds = new HashSet<string>(source.Count);
            List<TDto>? deduped = null;
            for (int i = 0; i < source.Count; i++) {
                var id = dtoId(source[i]);
                if (seenIds.Add(id)) {
                    deduped?.Add(source[i]);
                    continue;
                }

                // Duplicate id in the snapshot — drop it, keep first occurrence.
                // Backend has been observed to emit the same effect twice; the
                // monitoring path picks the right one (top-most) and the rest
                // are ghost copies. Filtering here defends against that on
                // every consumer.
                if (deduped is null) {
                    // On the first duplicate at index i, items 0 to i-1 are all unique and are
                    // copied. Later unique items are then added through deduped?.Add. Example: IDs
                    // a,b,a,c give a,b,c.
                    deduped = new List<TDto>(source.Count - 1);
                    for (int j = 0; j < i; j++) {
                        deduped.Add(source[j]);
                    }
                }
            }
            if (deduped is not null) {
                dedupedSource = deduped;
            }
        }

        // Built from the deduped list, so byId and the reordering below see each ID at most once.
        var sourceIds = new HashSet<string>(dedupedSource.Select(dtoId));

        // Pass 1: drop VMs that aren't present in the snapshot anymore.
        for (int i = target.Count - 1; i >= 0; i--) {
            if (!sourceIds.Contains(vmId(target[i]))) {
                onRemoved?.Invoke(target[i]);
                target.RemoveAt(i);
            }
        }

        // Build a fast lookup over remaining VMs. Rebuilt after pass-1 since
        // RemoveAt invalidates indexes.
        var byId = target.ToDictionary(vmId);

        // Pass 2: walk the source in order. Create VM if missing, apply the
        // update, then ensure it sits at this index in target.
        for (int i = 0; i < dedupedSource.Count; i++) {
            var dto = dedupedSource[i];
            var id = dtoId(dto);

            if (!byId.TryGetValue(id, out var vm)) {
                vm = factory(dto);
                // New VMs are appended at the end, then moved into slot i by the Move below.
                target.Add(vm);
                byId[id] = vm;
            }
            if (updater is not null) {
                updater(vm, dto);
            }

            // IndexOf is linear, so this pass costs O(n²) for n items. That is fine for grid-sized
            // lists.
            var currentIndex = target.IndexOf(vm);
            if (currentIndex != i && currentIndex >= 0) {
                // Forward Move(from→to) shifts the items in between backward
                // by one, which happens to be exactly what we want here:
                // moving the item from its current slot into the slot the
                // source ordering expects. Because earlier iterations of
                // this loop already placed (and ordered) the items at
                // indices [0..i-1], those slots aren't disturbed by this
                // shift.
                target.Move(currentIndex, i);
            }
        }
    }
}
