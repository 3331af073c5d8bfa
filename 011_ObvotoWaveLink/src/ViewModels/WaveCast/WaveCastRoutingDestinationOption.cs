namespace Obvoto.WaveLink.ViewModels.WaveCast;

// A candidate destination for routing. ChannelId is null for the create-new option.
public sealed record WaveCastRoutingDestinationOption(string? ChannelId, string Name)
{
  /// <summary>
  /// Gives a null ChannelId, which marks this option as create-new rather than an existing channel.
  /// </summary>
  public static WaveCastRoutingDestinationOption CreateNew(string label) => new(null, label);
  /// <summary>
  /// Lets a bound list or combo box display the option by its Name without a template.
  /// </summary>
  public override string ToString() => Name;
}
