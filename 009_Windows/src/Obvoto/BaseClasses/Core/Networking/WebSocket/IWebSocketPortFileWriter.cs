/*
 * Declares an async hook that receives a port number to record.
 */
namespace Obvoto.BaseClasses.Core.Networking.WebSocket;

public interface IWebSocketPortFileWriter
{
    Task WritePortAsync(int port);
}
