/*
 * Wraps an audio input's string id; an id that is null, empty or whitespace counts as invalid.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes;

public record AudioInputId
{
    internal static AudioInputId New(string audioInputId)
    {
        return new AudioInputId(audioInputId);
    }

    internal static AudioInputId Empty => new AudioInputId(string.Empty);

    private AudioInputId(string audioInputId)
    {
        // Each non-blank id gets a new random Guid, so two instances with the same Id are never
        // equal.
        Guid = string.IsNullOrWhiteSpace(audioInputId) ? Guid.Empty : Guid.NewGuid();
        Id = audioInputId;
    }

    public Guid Guid { get; }
    public string Id { get; }
    public bool IsValid => !string.IsNullOrWhiteSpace(Id);
}
