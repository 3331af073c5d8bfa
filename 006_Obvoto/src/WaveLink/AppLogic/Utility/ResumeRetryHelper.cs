using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Utility;

/// <summary>
/// Retries an asynchronous recovery operation after system resume until it succeeds, runs out of attempts or is cancelled.
/// Useful when a subsystem is still unavailable right after the system wakes up and only becomes usable a few seconds later.
/// </summary>
internal sealed class ResumeRetryHelper : IDisposable
{
    /// <summary>
    /// Values of zero or less skip the attempt loop entirely, and the run goes straight to
    /// exhaustion handling.
    /// </summary>
    private readonly int _maxAttempts;
    private readonly TimeSpan _delay;
    private readonly string _context;
    private readonly ILogger _logger;

    private readonly Lock _lock = new();
    private CancellationTokenSource? _cts;
    private volatile bool _isInFlight;
    /// <summary>
    /// Incremented by Start and Dispose, so only the latest run may clear or set the in-flight
    /// flag.
    /// </summary>
    private int _generation; // Identifies the current run so a stale one cannot reset the in-flight flag

    /// <summary>True while a retry run is still pending or in progress.</summary>
    public bool IsInFlight => _isInFlight;

    /// <param name="maxAttempts">Number of attempts before giving up.</param>
    /// <param name="delay">Delay between attempts.</param>
    /// <param name="context">Short name (e.g. "list installed apps") used for log messages.</param>
    /// <param name="logger">Logger for the retry.</param>
    public ResumeRetryHelper(int maxAttempts, TimeSpan delay, string context, ILogger logger)
    {
        _maxAttempts = maxAttempts;
        _delay = delay;
        _context = context;
        _logger = logger;
    }

    /// <summary>
    /// Starts the retry run, cancelling any previous run first.
    /// </summary>
    /// <param name="attempt">Attempt to run; returns <see langword="true"/> once the resource is usable again.</param>
    /// <param name="teardown">
    /// Optional synchronous step that runs once when the run starts, before the first attempt.
    /// Used to throw away stale state so the retried attempt rebuilds it from scratch.
    /// </param>
    /// <param name="onExhausted">Optional callback invoked if all attempts fail.</param>
    /// <param name="isExpectedExhaustion">
    /// Optional check that classifies a failed run as expected. When the callback returns
    /// <see langword="true"/> the failure is logged at information level instead of as an error. When it returns
    /// <see langword="false"/> or throws, the default behavior applies.
    /// </param>
    /// <param name="lateRetryDelay">
    /// When set, a run that exhausts its first set of attempts waits this long and then makes
    /// one more full set of attempts.
    /// </param>
    public void Start(Func<Task<bool>> attempt,
                      Action? teardown = null,
                      Action? onExhausted = null,
                      Func<bool>? isExpectedExhaustion = null,
                      TimeSpan? lateRetryDelay = null)
    {
        int generation;
        CancellationToken ct;
        lock (_lock)
        {
            // The previous run sees this cancellation at its next delay. Its attempt callback
            // itself does not receive the token.
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = new CancellationTokenSource();
            // The generation is increased before the new run starts, so the old run's generation
            // checks and SetInFlight calls become no-ops.
            generation = ++_generation;
            ct = _cts.Token;
            // Set inside the lock before RunAsync starts, so IsInFlight is true as soon as Start
            // returns.
            _isInFlight = true;
        }

        // Fire and forget: RunAsync catches exceptions from every callback, so the discarded task
        // does not carry failures that go unseen.
        _ = RunAsync(attempt, teardown, onExhausted, isExpectedExhaustion, lateRetryDelay, ct, generation);
    }

    private async Task RunAsync(Func<Task<bool>> attempt,
                                Action? teardown,
                                Action? onExhausted,
                                Func<bool>? isExpectedExhaustion,
                                TimeSpan? lateRetryDelay,
                                CancellationToken cancellationToken,
                                int generation)
    {
        try
        {
            // Returns early if Dispose or another Start came first. The finally block still runs
            // and skips the flag change because of the generation check.
            if (cancellationToken.IsCancellationRequested || generation != _generation)
            {
                return;
            }

            // A failure here must not cancel the retry, because the attempts are what recover from it.
            try
            {
                teardown?.Invoke();
            }
            catch (Exception teardownEx)
            {
                _logger.LogWarning(teardownEx, "Resume retry for {Context} teardown failed; continuing with recovery attempts.", _context);
            }

            // A second, late round only follows when a late retry delay was given.
            int round = 1;
            while (round <= 2)
            {
                if (round == 2)
                {
                    _logger.LogInformation(
                        "Resume retry for {Context} starts one late round of {Max} attempts after {Delay}.",
                        _context, _maxAttempts, lateRetryDelay!.Value);
                    // During the late wait the run reports itself as not in flight, and sets
                    // itself back to in flight only if it is still the current generation.
                    SetInFlight(generation, false);
                    try
                    {
                        await Task.Delay(lateRetryDelay!.Value, cancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    // The cancelled token handles most cases, but Dispose also cancels. This check
                    // catches a Start whose bump happened without the delay throwing.
                    if (generation != _generation)
                    {
                        return;
                    }
                    SetInFlight(generation, true);
                }

                for (int i = 1; i <= _maxAttempts; i++)
                {
                    bool success;
                    try
                    {
                        // Only OperationCanceledException ends the run. Any other exception counts
                        // as a failed attempt and retries continue.
                        success = await attempt();
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning(ex, "Resume retry for {Context} attempt {Attempt}/{Max} (round {Round}) threw unexpectedly.",
                            _context, i, _maxAttempts, round);
                        success = false;
                    }

                    if (success)
                    {
                        _logger.LogInformation("Resume retry for {Context} succeeded on attempt {Attempt} (round {Round}).",
                            _context, i, round);
                        return;
                    }

                    _logger.LogDebug("Resume retry for {Context} attempt {Attempt}/{Max} (round {Round}) failed.",
                        _context, i, _maxAttempts, round);

                    // There is no delay after the last attempt, so exhaustion is reported without
                    // waiting one more _delay.
                    if (i < _maxAttempts)
                    {
                        try
                        {
                            await Task.Delay(_delay, cancellationToken);
                        }
                        catch (OperationCanceledException)
                        {
                            return;
                        }
                    }
                }

                bool isExpected;
                try
                {
                    // A null classifier counts as not expected.
                    isExpected = isExpectedExhaustion?.Invoke() == true;
                }
                catch (Exception classifyEx)
                {
                    _logger.LogWarning(classifyEx, "Resume retry for {Context} could not classify its exhaustion.", _context);
                    isExpected = false;
                }

                // A run without a late retry delay exhausts here and now.
                bool lastRound = round == 2 || lateRetryDelay == null;
                if (isExpected)
                {
                    _logger.LogInformation(
                        "Resume retry for {Context} gave up after {Max} attempts (round {Round}); the resource never became available.",
                        _context, _maxAttempts, round);
                }
                else if (lastRound)
                {
                    _logger.LogError("Resume retry for {Context} failed after all {Max} attempts (round {Round}).",
                        _context, _maxAttempts, round);
                }
                else
                {
                    // Below error level on purpose: a late round still follows.
                    _logger.LogWarning("Resume retry for {Context} failed after all {Max} attempts (round {Round}); a late round follows.",
                        _context, _maxAttempts, round);
                }

                // An expected exhaustion stops at once, even when a late round was configured.
                // onExhausted then runs, at most once per run.
                if (lastRound || isExpected)
                {
                    try
                    {
                        onExhausted?.Invoke();
                    }
                    catch (Exception cbEx)
                    {
                        _logger.LogWarning(cbEx, "Resume retry for {Context} exhaustion handler threw.", _context);
                    }
                    return;
                }

                round++;
            }
        }
        finally
        {
            // Always clears the flag, but only if this run is still current, so a newer run's
            // state is left alone.
            SetInFlight(generation, false);
        }
    }

    private void SetInFlight(int generation, bool value)
    {
        lock (_lock)
        {
            // The flag changes only for the current generation, so stale runs cannot overwrite the
            // state of a newer run.
            if (_generation == generation)
            {
                _isInFlight = value;
            }
        }
    }

    public void Dispose()
    {
        lock (_lock)
        {
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = null;
            // The bump invalidates any running round even if it is between awaits that do not
            // observe the token.
            _generation++;
            _isInFlight = false;
        }
    }
}
