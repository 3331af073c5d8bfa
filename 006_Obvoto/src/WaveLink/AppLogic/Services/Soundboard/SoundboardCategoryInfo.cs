namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// Holds a category of the soundboard.
/// </summary>
/// <param name="Id">The id of the category.</param>
/// <param name="Name">The friendly name of the category.</param>
public record SoundboardCategoryInfo(Guid Id, string Name);
