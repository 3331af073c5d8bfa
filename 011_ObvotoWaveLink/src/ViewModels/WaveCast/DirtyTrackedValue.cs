using System;
using System.Collections.Generic;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

internal static class DirtyTrackedValue
{
    /// <summary>Comparer that treats two floats as equal when they differ by less than <paramref name="tolerance"/>.</summary>
    public static IEqualityComparer<float> FloatTolerance(float tolerance) => new FloatToleranceComparer(tolerance);

    /// <summary>
    /// Tolerance equality is not transitive, so no hash can stay consistent with it. A constant
    /// hash keeps the IEqualityComparer contract by putting every value in one bucket.
    /// </summary>
    private sealed class FloatToleranceComparer : IEqualityComparer<float>
    {
        private readonly float _tolerance;

        public FloatToleranceComparer(float tolerance) {
            _tolerance = tolerance;
        }

        /// <summary>
        /// Strict less-than: with tolerance 0.01, 0.5 and 0.505 are equal, and with tolerance 0 no
        /// two values are ever equal.
        /// </summary>
        public bool Equals(float x, float y) => MathF.Abs(x - y) < _tolerance;

        public int GetHashCode(float obj) => 0;
    }
}

/// <summary>
/// A "you wrote it, you own it until dmx confirms" slot for a single incoming-sync field.
///
/// <para>
/// dmx snapshots are advisory (effects can change state server-side without
/// a local optimistic UPDATE → snapshot arrives with no user intent). When
/// the user does drag, we want their value to hold for at least
/// <see cref="MaxUnconfirmedSnapshots"/> broadcasts so dmx has a chance to
/// echo it back through the OSC subscription. After that ceiling, legitimate
/// server-side changes win, which is the safe-by-default behavior.
/// </para>
///
/// <para>
/// Concrete use:
/// 1. User moves slider 100 → 50. <see cref="Set"/> is called → Value=50,
///    pending=50, counter=0.
/// 2. dmx snapshot arrives with direction_degrees=100 (snapshot was already
///    in flight before our SET reached the server). <see cref="ApplyIncoming"/>
///    sees incoming != pending → counter=1, keep ours.
/// 3. ... up to 23 more snapshots arrive with the stale 100 → ours keep winning.
/// 4. dmx echoes our 50 (maybe with a delay): ApplyIncoming sees
///    incoming == pending → ClearPending, ours is now confirmed.
/// 5. If after 25 snapshots dmx still hadn't agreed, we clear pending and
///    accept the server value as the new authoritative state — server-side
///    effects win from there.
/// </para>
/// </summary>
internal sealed class DirtyTrackedValue<T>
{
    private readonly IEqualityComparer<T> _comparer;

    private const int MaxUnconfirmedSnapshots = 25;

    private T _value;
    private T _pending;
    private bool _hasPending;
    private int _unconfirmedSnapshots;

    public DirtyTrackedValue(T initial, IEqualityComparer<T>? comparer = null)
    {
        _value = initial;
        _comparer = comparer ?? EqualityComparer<T>.Default;
    }

    public T Value => _value;

    /// <summary>
    /// Mark a user-initiated update. Lets callers suppress the echo if dmx
    /// already has the value. Returns false if the call was a no-op (value
    /// already matches), so the caller can avoid spurious SendValue.
    /// </summary>
    public bool Set(T value) {
        // A no-op set does not reset the pending state or the counter, so an earlier in-flight
        // write keeps its own budget.
        if (_comparer.Equals(_value, value)) {
            return false;
        }
        _value = value;
        _pending = value;
        _hasPending = true;
        _unconfirmedSnapshots = 0;
        return true;
    }

    /// <summary>
    /// Handle incoming dmx data. Returns true when the incoming value should
    /// replace ours (the caller should propagate it to the underlying field);
    /// false when ours should keep winning (pending in-flight).
    /// </summary>
    public bool ApplyIncoming(T incoming) {
        // Returns false without touching Value: Value and pending were set together in Set, so the
        // echo already matches.
        if (_hasPending) {
            if (_comparer.Equals(incoming, _pending)) {
                // dmx echoed our value — the round-trip completed.
                ClearPending();
                return false;
            }
            // The counter reaches 25 on the 25th mismatched snapshot. That snapshot clears pending
            // and is then applied like any unpending value.
            if (++_unconfirmedSnapshots >= MaxUnconfirmedSnapshots) {
                // Snapshot has had ample time to reply; accept the server-side
                // value as the new truth.
                ClearPending();
                // fall through: the server's value wins at this point
            } else {
                return false;
            }
        }

        // Applying an unchanged value reports false, so callers only propagate real changes.
        if (_comparer.Equals(_value, incoming)) {
            return false;
        }

        _value = incoming;
        return true;
    }

    /// <summary>Force-clear any pending state (used when the underlying effect is deleted).</summary>
    public void Reset() => ClearPending();

    private void ClearPending() {
        _hasPending = false;
        // The stale pending value is released so a reference-typed T is not held.
        _pending = default!;
        _unconfirmedSnapshots = 0;
    }
}
