using Obvoto.BaseClasses.Core.Settings;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog
{
    /// <summary>
    /// Fetches T from a URI once at construction and then every 24 hours, keeping the last good
    /// value; failed fetches or parses keep the previous data.
    /// </summary>
    public abstract class PeriodicDataProvider<T> : IDisposable where T : class
    {
        private readonly Uri _suggestionUri;
        private readonly CancellationTokenSource _cts = new();
        private readonly TaskCompletionSource _firstLoad = new(TaskCreationOptions.RunContinuationsAsynchronously);
        private readonly HttpClient _httpClient;
        private readonly ILogger<PeriodicDataProvider<T>> _logger;
        private readonly TimeProvider _timeProvider;
        private readonly PeriodicTimer _periodicTimer;
        private readonly Task _runner;
        private readonly JsonSerializerContext _jsonSerializerContext;

        protected abstract T DefaultValue();
        protected abstract void OnDataChanged(T data);
        private T? InternalData { get; set; }
        /// <summary>
        /// Falls back to DefaultValue until the first successful parse; a failed later refresh
        /// never resets this to the default.
        /// </summary>
        protected T Data => InternalData ?? DefaultValue();
        /// <summary>
        /// Completes after the first load attempt, whether it succeeded, failed or was cancelled,
        /// so awaiting it never waits past shutdown.
        /// </summary>
        protected Task FirstLoad => _firstLoad.Task;

        public PeriodicDataProvider(Uri uri, JsonSerializerContext jsonSerializerContext, HttpClient httpClient, TimeProvider timeProvider, ILogger<PeriodicDataProvider<T>> logger)
        {
            _suggestionUri = uri;
            _jsonSerializerContext = jsonSerializerContext;
            _httpClient = httpClient;
            _timeProvider = timeProvider;
            _logger = logger;

            // The timer uses the injected TimeProvider so tests can advance the 24-hour period
            // without real waiting.
            _periodicTimer = new PeriodicTimer(TimeSpan.FromHours(24), _timeProvider);

            // We could pass in the _cts.Token into Task.Run but we don't need it since this is controlled by the while loop
            _runner = Task.Run(Load);
        }

        private async Task Load()
        {
            try
            {
                while (!_cts.IsCancellationRequested)
                {
                    // Load the data and parse it so we always have some data. We load it no matter the state
                    // so if we are cancelled it also returns gracefully - so we do can just check once afterwards
                    await LoadJsonAndParse();

                    // We got at least one load with no matter if we were cancelled or not.
                    _firstLoad.TrySetResult();

                    // Wait for the next tick.
                    // WaitForNextTickAsync should only return false if the timer was disposed
                    if (!await _periodicTimer.WaitForNextTickAsync(_cts.Token))
                    {
                        break;
                    }
                }
            }
            catch (OperationCanceledException)
            {
                _logger.LogDebug("Periodic data provider loop was cancelled");
            }
            catch (Exception)
            {
                _logger.LogWarning("Periodic data provider loop ended unexpectedly - Could be due to shutdown");
            }
            finally
            {
                // Also completes FirstLoad if the loop ends before its first iteration, so
                // awaiters are never left hanging.
                _firstLoad.TrySetResult();
            }
        }

        /// <summary>
        /// Network and parse errors are logged and swallowed so one bad download doesn't stop the
        /// daily loop; cancellation is rethrown so the loop can exit.
        /// </summary>
        private async Task LoadJsonAndParse()
        {
            try
            {
                using var responseStream = await _httpClient.GetStreamAsync(_suggestionUri, _cts.Token);
                if (_cts.Token.IsCancellationRequested)
                {
                    return;
                }

                await ParseJson(responseStream);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "Failed to load and parse json");
            }
        }

        private async Task ParseJson(Stream jsonStream)
        {
            try
            {
                // Source-generated metadata from the context is used, so T must be registered in
                // that JsonSerializerContext or deserialization fails and is only logged.
                var loadedData = await System.Text.Json.JsonSerializer.DeserializeAsync(jsonStream, typeof(T), _jsonSerializerContext, _cts.Token);
                // A result arriving after Dispose is dropped so OnDataChanged never runs during
                // shutdown.
                if (_cts.Token.IsCancellationRequested)
                {
                    return;
                }

                // A null or wrong-typed result, such as a JSON "null" body, leaves the current
                // data unchanged.
                if (loadedData is T newData)
                {
                    InternalData = newData;
                    OnDataChanged(newData);
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "Failed to parse json");
            }
        }

        public void Dispose()
        {
            // Cancelling first makes the pending tick wait throw, ending the loop before the timer
            // and token source are disposed.
            _cts.Cancel();
            _periodicTimer.Dispose();
            _cts.Dispose();
        }
    }
}
