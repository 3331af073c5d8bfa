namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>Identifies one independent shuffle: every sound, the uncategorised rows, or one category.</summary>
public readonly record struct SoundboardShuffleScope
{
    /// <summary>
    /// Private so only All, Uncategorised and Category values exist; IsAll true always pairs with a
    /// null CategoryId.
    /// </summary>
    private SoundboardShuffleScope(bool isAll, Guid? categoryId)
    {
        this.IsAll = isAll;
        this.CategoryId = categoryId;
    }

    /// <summary>The single shuffle drawing from every sound.</summary>
    public static SoundboardShuffleScope All { get; } = new(isAll: true, categoryId: null);

    /// <summary>The scope holding the uncategorised sounds.</summary>
    public static SoundboardShuffleScope Uncategorised { get; } = new(isAll: false, categoryId: null);

    /// <summary>
    /// Record-struct equality compares both fields, which is what keys the shuffle dictionary: All
    /// and Uncategorised differ only by IsAll.
    /// </summary>
    public bool IsAll { get; }
    public Guid? CategoryId { get; }

    /// <summary>The scope to shuffle for a sound's category — or to shuffle one category's page.</summary>
    public static SoundboardShuffleScope ForCategory(Guid? categoryId)
    {
        // A null category maps to the uncategorised scope, never to All.
        return categoryId is { } id ? Category(id) : Uncategorised;
    }

    public static SoundboardShuffleScope Category(Guid categoryId)
    {
        return new SoundboardShuffleScope(isAll: false, categoryId);
    }
}
