/*
 * Sends one tracking event the first time a client connects to the JSON-RPC server, and only after
 * Start is called with the flag set. Start subscribes to the connect event and Stop unsubscribes.
 * The tracked flag is never reset, so restarting sends nothing more.
 */
using System.Threading;
using Obvoto.BaseClasses.Core.Networking.WebSocket;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.Services.WebSocket;

internal sealed class StreamDeckConnectionTracker
{
	private readonly IJsonRpcServer _server;
	private readonly IEventTrackerService _eventTracker;
	/// <summary>
	/// An int so Interlocked.Exchange can set it atomically; 0 means not yet tracked.
	/// </summary>
	private int _isConnectionTracked;

	private bool _isStarted;


	public StreamDeckConnectionTracker(IJsonRpcServer server, IEventTrackerService eventTracker)
	{
		_server = server;
		_eventTracker = eventTracker;
	}


	public void Start(bool onlyStreamDeckCanConnect)
	{
		// Skipping when already started avoids attaching the handler twice.
		if (!onlyStreamDeckCanConnect || _isStarted)
		{
			return;
		}

		_isStarted = true;
		_server.ClientConnected += OnClientConnected;
	}


	public void Stop()
	{
		if (!_isStarted)
		{
			return;
		}

		_isStarted = false;

		_server.ClientConnected -= OnClientConnected;
	}


	private void OnClientConnected(object sender, IWebSocketClientConnection client)
	{
		// Exchange returns the old value, so only the first of several concurrent connections sees
		// 0.
		if (Interlocked.Exchange(ref _isConnectionTracked, 1) != 0)
		{
			return;
		}

		using var trackingData = EventDataFactory.StreamDeckCommunicationStartedOrLost(true);
		_eventTracker.TrackEvent(trackingData);
	}
}
