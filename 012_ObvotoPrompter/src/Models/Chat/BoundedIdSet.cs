namespace Obvoto.Prompter.Models.Chat;

using System.Collections.Generic;

/// <summary>
/// Tracks a bounded set of recently seen identifiers (e.g. chat message IDs) for first-message discard / dedup.
/// Backed by <see cref="HashSet{T}"/> for O(1) lookup and a <see cref="Queue{T}"/> for FIFO eviction.
/// </summary>
internal sealed class BoundedIdSet
{
  private readonly int _capacity;
  private readonly HashSet<string> _ids;
  private readonly Queue<string> _order;

  public BoundedIdSet(int capacity)
  {
    _capacity = capacity;
    _ids = new(_capacity);
    _order = new(_capacity);
  }

  internal bool Contains(string id)
  {
    return _ids.Contains(id);
  }

  /// <summary>
  /// A duplicate returns false without refreshing its position; past capacity the oldest id is
  /// forgotten and can be added again.
  /// </summary>
  internal bool Add(string id)
  {
    if (!_ids.Add(id))
    {
      return false;
    }

    _order.Enqueue(id);
    if (_order.Count > _capacity)
    {
      _ids.Remove(_order.Dequeue());
    }

    return true;
  }
}
