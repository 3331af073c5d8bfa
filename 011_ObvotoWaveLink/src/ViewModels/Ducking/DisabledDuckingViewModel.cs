namespace Obvoto.WaveLink.ViewModels.Ducking;

/// <summary>
/// A mock duck element that is the duck element of polls while ducking is temporarily disabled.
/// Does not have corresponding configuration or state.
/// </summary>
public sealed class DisabledDuckingViewModel : DuckingElementViewModel
{
    public DisabledDuckingViewModel()
    {
        // Index 1 is the value fixed for this placeholder; apply, remove and dispose do nothing
        // because there is no state behind it.
        this.IsDuckingEnabledIndex = 1;
    }

    public override void Dispose()
    {
    }

    protected override void ApplyDuckingEnabled(bool value)
    {
    }

    internal override void RoutingCellRemoved()
    {
    }

    /// <summary>
    /// Returns a fresh empty list on each call, so callers can modify it.
    /// </summary>
    internal override IList<string> GetInputsDuckingThis() => new List<string>();
}
