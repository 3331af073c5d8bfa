namespace Obvoto.WaveLink.Services.WebSocket
{   
    /// <summary>
    /// Provides the live-event-subscription management of WebSocket subscriptions.
    /// </summary>
    internal interface IEventSubscription
    {
        /// <summary>
        /// Subscribe and Unsubscribe come in pairs; each Subscribe needs a matching Unsubscribe.
        /// </summary>
        void Subscribe();

        void Unsubscribe();
    }    
}
