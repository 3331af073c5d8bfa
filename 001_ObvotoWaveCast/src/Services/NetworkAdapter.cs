/*
 * Describes one network adapter and derives validity, visibility and recommendation from its ID,
 * name and visibility value.
 */
namespace Obvoto.WaveCast.Services;

public record NetworkAdapter
{
    public string? AdapterName { get; set; } = null!;
    public string? NetworkName { get; set; } = null!;
    public ulong ID { get; set; }
    public AdapterVisibilityType Recommended { get; set; }
    public AdapterType Type { get; set; }

    public bool IsValid()
    {
        return ID != 0UL && !string.IsNullOrWhiteSpace(AdapterName);
    }

    public bool IsVisible()
    {
        // Every value except NotRecommended counts as visible, recommended adapters included.
        return Recommended != AdapterVisibilityType.NotRecommended;
    }

    public bool IsRecommended()
    {
        return Recommended == AdapterVisibilityType.Recommended;
    }
}
