/*
 * Counts WebSocket clients on the JSON-RPC server and reports when the count moves between zero
 * and nonzero. Start subscribes to the server's connect and disconnect events, and Stop
 * unsubscribes from them. Both handlers update the shared count under one lock. A separate
 * one-time event is sent to the event tracker on the first connection.
 */
#nullable enable
using System.Threading;
using Obvoto.BaseClasses.Core.Networking.WebSocket;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;

namespace Obvoto.Studio.Services.WebSocket;

internal sealed class StreamDeckConnectionTracker(IJsonRpcServer server, IEventTrackerService eventTracker, IYearlyStatisticsRecorder yearlyStatistics)
{
  private readonly System.Threading.Lock _lock = new();
  /// <summary>
  /// Set once through Interlocked.Exchange and never cleared, so the started event is tracked at
  /// most once per instance, even across Stop and Start.
  /// </summary>
  private int _isConnectionTracked;
  /// <summary>
  /// Yearly statistics hear only of transitions: 0 to 1 reports connected, 1 to 0 reports
  /// disconnected.
  /// </summary>
  private int _connectionCount;
  private bool _isStarted;
    
  public void Start(bool onlyStreamDeckCanConnect)
  {
    // When any client may connect, no handlers are attached and nothing is counted.
    if (!onlyStreamDeckCanConnect)
    {
      return;
    }
        
    using (_lock.EnterScope())
    {
      if (_isStarted)
      {
        return;
      }

      _isStarted = true;
    }

    server.ClientConnected += OnClientConnected;
    server.ClientDisconnected += OnClientDisconnected;
  }
    
  public void Stop()
  {
    using (_lock.EnterScope())
    {
      if (!_isStarted)
      {
        return;
      }
    }
        
    server.ClientConnected -= OnClientConnected;
    server.ClientDisconnected -= OnClientDisconnected;
        
    // Connections still counted here get no disconnect events, so one disconnect is reported for
    // them and the count restarts at zero.
    using (_lock.EnterScope())
    {
      _isStarted = false;
            
      if (_connectionCount > 0)
      {
        yearlyStatistics.StreamDeckConnectionChanged(isConnected: false);
      }
            
      _connectionCount = 0;
    }
  }
    
  private void OnClientConnected(object? sender, IWebSocketClientConnection client)
  {
    using (_lock.EnterScope())
    {
      if (_isStarted)
      {
        _connectionCount++;
                
        if (_connectionCount == 1)
        {
          yearlyStatistics.StreamDeckConnectionChanged(isConnected: true);
        }
      }
    }
        
    if (Interlocked.Exchange(ref _isConnectionTracked, 1) != 0)
    {
      return;
    }

    using TrackingData trackingEvent = EventDataFactory.StreamDeckCommunicationStartedOrLost(inHasStarted: true);
    eventTracker.TrackEvent(trackingEvent);
  }
    
  private void OnClientDisconnected(object? sender, IWebSocketClientConnection client)
  {
    using (_lock.EnterScope())
    {
      // Keeps the count from going negative, for example on a disconnect that arrives after Stop
      // reset it.
      if (!_isStarted || _connectionCount == 0)
      {
        return;
      }
            
      _connectionCount--;
            
      if (_connectionCount == 0)
      {
        yearlyStatistics.StreamDeckConnectionChanged(isConnected: false);
      }
    }
  }
}
