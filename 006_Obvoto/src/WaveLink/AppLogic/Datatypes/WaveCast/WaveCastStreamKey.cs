namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Value-type key for the engine's per-output stream registry, made of the
/// pair `(computer name, mix id)`.
/// </summary>
public readonly record struct WaveCastStreamKey(string ComputerName, string MixId)
{
    /// <inheritdoc />
    public override string ToString()
    {
        // Formats as "computer:mix"; a colon inside either part makes the text ambiguous.
        return $"{ComputerName}:{MixId}";
    }
}
