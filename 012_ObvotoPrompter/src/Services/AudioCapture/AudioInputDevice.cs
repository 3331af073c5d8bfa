namespace Obvoto.Prompter.Services.AudioCapture;

/// <summary>
/// Represents an audio input device
/// </summary>
internal sealed record AudioInputDevice(string Id, string Name)
{
    /// <summary>
    /// Gets the unique identifier of the audio input device.
    /// </summary>
    public string Id { get; init; } = Id;

    /// <summary>
    /// Gets the human-readable name of the audio input device.
    /// </summary>
    public string Name { get; init; } = Name;

    /// <summary>
    /// Deconstructs the device into its identifier and name.
    /// </summary>
    /// <param name="Id">The unique identifier of the audio input device.</param>
    /// <param name="Name">The human-readable name of the audio input device.</param>
    public void Deconstruct(out string Id, out string Name)
    {
        // Returns the current property values, which a with-expression may have set, so `var (id,
        // name) = device;` matches Id and Name.
        Id = this.Id;
        Name = this.Name;
    }
}
