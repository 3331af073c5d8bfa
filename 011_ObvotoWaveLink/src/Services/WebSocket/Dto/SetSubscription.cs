/*
 * Subscription request holding optional level-meter and focused-app settings; the response reuses
 * its shape.
 */
using Obvoto.WaveLink.Services.WebSocket.Dto.Models;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

public record SetSubscriptionRequest
{
    public LevelMeterSubscriptionConfig? LevelMeterChanged { get; set; }

    public FocusedAppSubscriptionConfig? FocusedAppChanged { get; set; }
}

/// <summary>
/// Inherits both properties unchanged.
/// </summary>
public record SetSubscriptionResponse : SetSubscriptionRequest;
