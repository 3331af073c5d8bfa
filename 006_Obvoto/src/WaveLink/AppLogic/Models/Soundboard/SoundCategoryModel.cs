namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// A soundboard category. Its pads are whichever pads name it; a category with no pads still exists,
/// so one can be made ready to fill.
/// </summary>
public class SoundCategoryModel
{
    /// <summary>
    /// Pads name a category by this Id, so it should stay the same once pads refer to it.
    /// </summary>
    public Guid Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public bool IsCollapsed { get; set; }

    /// <summary>
    /// Create gives a new Guid each time; two categories with the same name stay separate.
    /// </summary>
    public static SoundCategoryModel Create(string name) => new()
    {
        Id = Guid.NewGuid(),
        Name = name,
    };
}
