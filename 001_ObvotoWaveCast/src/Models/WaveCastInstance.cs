namespace Obvoto.WaveCast.Models;

/// <summary>
/// Another computer running Wave Cast, as the engine found it on the network. A record, so a lost
/// instance matches the found one by value.
/// </summary>
public record WaveCastInstance(string ComputerName, string IPv4, int AudioPort, int RemoteComPort);
