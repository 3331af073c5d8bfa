using System;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.WaveLink.Services.WebSocket.Dto;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers
{
	/// <summary>
	/// Null object implementation of IRemoteMixerRequestHandler.
	/// </summary>
	internal sealed class NullRemoteMixerRequestHandler : IRemoteMixerRequestHandler
	{
		/// <summary>
		/// Register the getRemoteMixers handler that returns an empty list.
		/// </summary>
		/// <param name="server">JSON-RPC server to register handlers with</param>
		public void RegisterHandlers(IJsonRpcServer server)
		{
			// Only getRemoteMixers is registered; channel, mix and level-meter requests reach this
			// class through the Try methods, which return false, or GetLevelMeterSource, which
			// returns null, so they are declined rather than routed to a remote mixer.
			server.AddRequestHandler("getRemoteMixers", GetRemoteMixersHandlerAsync);
		}

		/// <inheritdoc />
		public void SetNotificationCallback(Action<string, object?> sendNotification)
		{
			// No notifications are sent.
		}

		/// <summary>
		/// Start the null handler (no-op).
		/// </summary>
		public Task StartAsync() => Task.CompletedTask;

		/// <summary>
		/// Stop the null handler (no-op).
		/// </summary>
		public Task StopAsync() => Task.CompletedTask;

		/// <inheritdoc />
		public bool IsRemoteId(string id) => false;

		/// <inheritdoc />
		public Task<bool> TrySetChannelAsync(SetChannelRequest request) => Task.FromResult(false);

		/// <inheritdoc />
		public Task<bool> TrySetMixAsync(SetMixRequest request) => Task.FromResult(false);

		/// <inheritdoc />
		public Func<AppLogic.Datatypes.AudioLevel?>? GetLevelMeterSource(LevelMeterSubscriptionConfig config) => null;

		#region Handler Methods

		/// <summary>
		/// Handler for getRemoteMixers request - returns an empty list.
		/// </summary>
		private static Task<JsonRpcResponseDto> GetRemoteMixersHandlerAsync(JsonRpcRequest request)
		{
			// An empty collection rather than null, so clients can enumerate the list without a
			// null check.
			var response = new GetRemoteMixersResponse
			{
				RemoteMixers = []
			};
			// CreateReply yields a ValueTask; AsTask converts it because the registered handler
			// delegate must return a Task.
			return request.CreateReply(response).AsTask();
		}

		#endregion
	}
}
