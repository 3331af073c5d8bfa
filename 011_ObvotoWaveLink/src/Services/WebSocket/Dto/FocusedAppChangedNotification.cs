/*
 * Payload of the focusedAppChanged notification. It carries the focused app's ID and name, and its
 * channel is optional.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto
{
    internal class FocusedAppChangedNotification
    {
        internal const string Method = "focusedAppChanged";

        public required string Id { get; set; }
        public required string Name { get; set; }
        public ChannelConfig? Channel { get; set; }
    }
}
