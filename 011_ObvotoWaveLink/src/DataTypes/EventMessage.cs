namespace Obvoto.WaveLink.DataTypes;

/// <summary>
/// Wraps typed event data together with the sender that published it.
/// </summary>
/// <typeparam name="T">The data payload carried by the message.</typeparam>
/// <param name="Sender">The object that published the message.</param>
/// <param name="Data">The payload carried by the message.</param>
internal record EventMessage<T>(object Sender, T Data);
