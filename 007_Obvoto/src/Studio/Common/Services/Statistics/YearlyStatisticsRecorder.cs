using System.Collections.Generic;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// Gathers the anonymous usage statistics — application starts, foreground time, camera settings, recordings,
/// preview time, device use, control actions, and prompting runs — into statistics kept per year.
/// </summary>
/// <remarks>
/// <para>
/// <strong>Threads.</strong> Every recording runs under one short lock. A failure is logged and never leaves
/// the recorder, so statistics cannot affect the application.
/// </para>
/// <para>
/// <strong>Foreground time.</strong> The time the application is used is counted while its main window is
/// active, the session is unlocked, and the system is not suspended.
/// </para>
/// <para>
/// <strong>Preview stretches.</strong> A preview stretch counts while it has the camera's signal, has not ended,
/// and the application is in the foreground. Its time is written once the counted time reaches
/// <see cref="MinimumPreviewStretch"/>; a shorter stretch contributes nothing.
/// </para>
/// <para>
/// <strong>Recordings and prompting runs.</strong> Recordings shorter than <see cref="MinimumRecording"/> and
/// prompting runs shorter than <see cref="MinimumPromptingRun"/> count nothing. Durations are split at local
/// midnight into their days and years, and the hour-of-week minutes of overlapping spans count once.
/// </para>
/// <para>
/// <strong>Persistence.</strong> The changed years are saved every <see cref="SaveInterval"/>, after every
/// counted recording and prompting run, and when a counted preview stretch ends.
/// </para>
/// </remarks>
public sealed partial class YearlyStatisticsRecorder : IYearlyStatisticsRecorder, ISystemSuspendAware, System.IDisposable
{
    /// <summary>
    /// Changes of one camera setting closer together than this count once.
    /// </summary>
    public static readonly System.TimeSpan SettingChangeGap = System.TimeSpan.FromSeconds(1);

    /// <summary>
    /// Recordings shorter than this count nothing.
    /// </summary>
    public static readonly System.TimeSpan MinimumRecording = System.TimeSpan.FromSeconds(5);

    /// <summary>
    /// Adjustments of one control closer together than this count once.
    /// </summary>
    public static readonly System.TimeSpan AdjustmentGap = System.TimeSpan.FromMilliseconds(500);

    /// <summary>
    /// How often the statistics are saved periodically.
    /// </summary>
    public static readonly System.TimeSpan SaveInterval = System.TimeSpan.FromHours(24);

    /// <summary>
    /// How long a preview stretch must have counted before its time is written; a shorter stretch contributes
    /// nothing.
    /// </summary>
    public static readonly System.TimeSpan MinimumPreviewStretch = System.TimeSpan.FromSeconds(10);

    /// <summary>
    /// Prompting runs shorter than this count nothing.
    /// </summary>
    public static readonly System.TimeSpan MinimumPromptingRun = System.TimeSpan.FromSeconds(10);

    /// <summary>
    /// Word advances larger than this are left out of the count.
    /// </summary>
    public const int MaximumWordStep = 50;

    /// <summary>
    /// Reads the wall clock and the monotonic timestamp together. Utc places an event on a local
    /// day, and Timestamp measures elapsed time, so a change of the system clock does not stretch
    /// or shrink a measured span.
    /// </summary>
    private readonly record struct Now(System.DateTimeOffset Utc, long Timestamp);

    /// <summary>
    /// A counted span placed on the wall clock with the source it counted under. It is held until
    /// the stretch is counted, so it can be written later on the right days.
    /// </summary>
    private readonly record struct PreviewSegment(System.DateTimeOffset Start, System.DateTimeOffset End, CaptureSource? Source);

    /// <summary>A connected device model and the number of its connected units.</summary>
    private sealed class ConnectedModel
    {
        public ConnectedModel(StatisticsDevice device)
        {
            Device = device;
            // Built on a model's first connection, so that one unit is already counted.
            Units = 1;
        }

        /// <summary>
        /// Settable so each new connection can replace the stored details, which later day stamps
        /// then use.
        /// </summary>
        public StatisticsDevice Device { get; set; }

        public int Units { get; set; }
    }

    /// <summary>One stretch of preview of a camera, as handed out by <see cref="StartPreviewStretch"/>.</summary>
    private sealed class PreviewStretch : IPreviewStretch, System.IDisposable
    {
        private readonly YearlyStatisticsRecorder _recorder;

        public PreviewStretch(YearlyStatisticsRecorder recorder, StatisticsDevice device)
        {
            _recorder = recorder;
            Device = device;
            Segments = [];
        }

        public StatisticsDevice Device { get; }

        public bool HasSignal { get; set; }

        public CaptureSource? Source { get; set; }

        /// <summary>
        /// Null while the stretch is not counting; otherwise the timestamp at which the open
        /// counting span began.
        /// </summary>
        public long? CountingSinceTimestamp { get; set; }

        /// <summary>
        /// Segments not yet written; a commit writes them and then clears them.
        /// </summary>
        public List<PreviewSegment> Segments { get; }

        public System.TimeSpan CountedTime { get; set; }

        /// <summary>
        /// Once true, every later commit writes its segments whatever their length.
        /// </summary>
        public bool IsCounted { get; set; }

        /// <summary>
        /// Once set, later SetSignal and Dispose calls on this stretch do nothing.
        /// </summary>
        public bool IsEnded { get; set; }

        public void SetSignal(bool hasSignal, CaptureSource? source)
        {
            // Goes through the recorder so the change runs under its lock.
            _recorder.SetPreviewSignal(this, hasSignal, source);
        }

        public void Dispose()
        {
            _recorder.EndPreviewStretch(this);
        }
    }

    /// <summary>
    /// The last change of each camera setting, so a burst of changes counts once.
    /// </summary>
    private readonly Dictionary<string, long> _lastSettingChanges = new(System.StringComparer.Ordinal);

    /// <summary>
    /// The last adjustment of each control, so a series of adjustments counts once.
    /// </summary>
    private readonly Dictionary<(StatisticsControlSource Source, string ID), long> _lastAdjustments = [];

    /// <summary>
    /// Guards all the mutable state below. Start, Dispose and every recording take it.
    /// </summary>
    private readonly System.Threading.Lock _lock = new();
    private readonly YearlyStatisticsStore _store;
    private readonly YearlyStatisticsCache _years;
    private readonly ITaskWrapper _task;
    private readonly System.TimeProvider _time;
    private readonly ILogger _log;

    private readonly CoverageSet _activeCoverage = new();
    private readonly CoverageSet _recordingCoverage = new();
    private readonly CoverageSet _previewCoverage = new();
    private readonly CoverageSet _promptingCoverage = new();
    private readonly Dictionary<DeviceModelKey, CoverageSet> _deviceCoverage = [];
    private readonly Dictionary<DeviceModelKey, ConnectedModel> _connectedModels = [];
    private readonly List<PreviewStretch> _previewStretches = [];
    /// <summary>
    /// Null until the first recording, so the first Touch always stamps the day.
    /// </summary>
    private System.DateOnly? _lastTouchedDate;
    private bool _isStreamDeckConnected;
    /// <summary>
    /// Being non-null marks the recorder as started, so a second Start creates no second timer.
    /// </summary>
    private System.Threading.ITimer? _saveTimer;
    private bool _isDisposed;
    private bool _isStartCounted;
    private bool _isMainWindowActive;
    private bool _isSessionLocked;
    private bool _isSystemSuspended;
    /// <summary>
    /// Meaningful only while IsForeground holds. Each commit moves it forward to the moment
    /// committed.
    /// </summary>
    private long _foregroundStartTimestamp;

    /// <summary>
    /// Counts one change of a camera setting; changes of the same setting within <see cref="SettingChangeGap"/>
    /// count once. The <paramref name="settingId"/> is a fixed identifier that carries no user value.
    /// </summary>
    public void CameraSettingChanged(string settingId)
    {
        Run(nameof(CameraSettingChanged), now =>
        {
            // The empty check comes first, so an empty id never enters the burst dictionary. The
            // gap is measured from the previous change, not from the first change of a burst.
            // Changes at 0, 0.6, 1.2 and 1.8 s count once.
            if (string.IsNullOrEmpty(settingId) ||
                !StartsNewChange(_lastSettingChanges, settingId, now.Timestamp, SettingChangeGap))
            {
                return;
            }
            System.DateOnly date = LocalDate(now.Utc);
            // When no statistics exist for the year, the change counts nothing.
            YearlyStatistics? statistics = Year(date.Year, now.Utc);
            if (statistics == null)
            {
                return;
            }
            statistics.Day(date).CameraSettingChanges++;
            Add(statistics.Camera.SettingChanges, settingId, 1);
        });
    }

    /// <summary>
    /// Counts one preset the user recalled, under the identifier of the preset.
    /// </summary>
    public void CameraPresetRecalled(string preset)
    {
        Run(nameof(CameraPresetRecalled), now =>
        {
            if (string.IsNullOrEmpty(preset))
            {
                return;
            }
            YearlyStatistics? statistics = Year(LocalDate(now.Utc).Year, now.Utc);
            if (statistics != null)
            {
                Add(statistics.Camera.PresetRecalls, preset, 1);
            }
        });
    }

    /// <summary>
    /// Counts one preset the user saved.
    /// </summary>
    public void CameraPresetSaved()
    {
        Run(nameof(CameraPresetSaved), now =>
        {
            YearlyStatistics? statistics = Year(LocalDate(now.Utc).Year, now.Utc);
            if (statistics != null)
            {
                statistics.Camera.PresetSaves++;
            }
        });
    }

    /// <summary>
    /// Counts one save of the current settings into the cameras themselves.
    /// </summary>
    public void CameraSettingsSavedToCamera()
    {
        Run(nameof(CameraSettingsSavedToCamera), now =>
        {
            YearlyStatistics? statistics = Year(LocalDate(now.Utc).Year, now.Utc);
            if (statistics != null)
            {
                statistics.Camera.SavedToCamera++;
            }
        });
    }

    /// <summary>
    /// Counts a recording that ended: its time by day, dynamic range, format, device and source, and its count,
    /// size and length on the day it stopped.
    /// </summary>
    public void RecordingEnded(RecordingStatistics recording)
    {
        Run(nameof(RecordingEnded), now =>
        {
            // A short recording is dropped entirely: no time, count, size or device use.
            if (recording.Duration < MinimumRecording)
            {
                return;
            }
            System.DateTimeOffset stopped = now.Utc;
            // The recording is taken to end now, and its start is derived from its length. A 90 s
            // recording ending at 00:00:30 local started at 23:59:00 the day before.
            System.DateTimeOffset started = stopped - recording.Duration;

            // Split at local midnight, so that example gives 60 s to the first day and 30 s to the
            // next. Across New Year it credits two years.
            foreach (DayPart part in Split(started, stopped))
            {
                if (part.Seconds <= 0)
                {
                    continue;
                }
                // Each part goes to the year of its own date, not the year of the stop.
                YearlyStatistics? statistics = Year(part.Date.Year, part.Start);
                if (statistics == null)
                {
                    continue;
                }
                statistics.Day(part.Date).RecordedSec += part.Seconds;
                CaptureStatistics capture = statistics.Capture;
                capture.RecordedSec += part.Seconds;
                Add(capture.RecordedSecByDynamicRange, recording.IsHdr ? "hdr" : "sdr", part.Seconds);
                if (!string.IsNullOrEmpty(recording.Format))
                {
                    Add(capture.RecordedSecByFormat, recording.Format, part.Seconds);
                }
                // Only a valid model key is counted by device.
                if (recording.Device is { } device && device.Key.IsValid)
                {
                    Add(capture.RecordedSecByDevice, device.Key.ToString(), part.Seconds);
                }
                if (recording.Source is { } source)
                {
                    GetSource(capture, source).RecordedSec += part.Seconds;
                }
            }

            // Count, size and longest recording are credited once, to the stop day, even though
            // the time is spread over days.
            System.DateOnly stopDate = LocalDate(stopped);
            YearlyStatistics? stop = Year(stopDate.Year, stopped);
            if (stop != null)
            {
                DayStatistics day = stop.Day(stopDate);
                day.Recordings++;
                CaptureStatistics capture = stop.Capture;
                capture.Recordings++;
                // A negative size never lowers the total.
                capture.RecordedBytes += System.Math.Max(0, recording.Bytes);
                capture.LargestRecordingBytes = System.Math.Max(
                    capture.LargestRecordingBytes,
                    recording.Bytes);
                // Compares after rounding to whole seconds.
                capture.LongestRecording = Longest(capture.LongestRecording, recording.Duration, stopDate);
            }

            AddGridMinutes(_recordingCoverage, statistics => statistics.RecordingMinByHourOfWeek, started, stopped);
            // Recording time counts as active time too. The active coverage is shared with
            // foreground and prompting time, so a minute that was also in the foreground counts
            // once.
            AddGridMinutes(_activeCoverage, statistics => statistics.ActiveMinByHourOfWeek, started, stopped);
            if (recording.Device is { } used)
            {
                AddDeviceUse(used, started, stopped);
            }
            // Saves right after a recording that counted.
            SaveLocked(now);
        });
    }

    /// <summary>
    /// Counts one screenshot.
    /// </summary>
    public void ScreenshotTaken()
    {
        Run(nameof(ScreenshotTaken), now =>
        {
            System.DateOnly date = LocalDate(now.Utc);
            YearlyStatistics? statistics = Year(date.Year, now.Utc);
            if (statistics == null)
            {
                return;
            }
            statistics.Day(date).Screenshots++;
            statistics.Capture.Screenshots++;
        });
    }

    /// <summary>
    /// Returns the section of a capture for a signal source, creating it when needed.
    /// </summary>
    /// <remarks>
    /// The manufacturer and description are refreshed whenever the source is known.
    /// </remarks>
    private static SourceStatistics GetSource(CaptureStatistics capture, CaptureSource source)
    {
        SourceStatistics entry = CappedMap.GetOrAdd(
            capture.Sources,
            source.Key,
            () => new SourceStatistics(),
            existing => existing.CapValue);
        // An unknown source leaves the manufacturer and description from an earlier known one in
        // place.
        if (!source.IsUnknown)
        {
            entry.Manufacturer = source.Manufacturer.Trim();
            entry.Description = source.Description.Trim();
        }
        return entry;
    }

    /// <summary>
    /// Keeps whether the Stream Deck is connected, and stamps the day when it connects.
    /// </summary>
    public void StreamDeckConnectionChanged(bool isConnected)
    {
        Run(nameof(StreamDeckConnectionChanged), now =>
        {
            // Kept so Touch stamps each later day while the connection stays open.
            _isStreamDeckConnected = isConnected;
            if (isConnected)
            {
                MarkStreamDeckDay(LocalDate(now.Utc), now.Utc);
            }
        });
    }

    /// <summary>
    /// Counts one action the user triggered on a control, on the day it happened, under its source and
    /// identifier. Adjustments of the same control within <see cref="AdjustmentGap"/> count once.
    /// </summary>
    public void ControlActionTriggered(
        StatisticsControlSource source, string deviceClass, string actionId, bool isAdjustment)
    {
        Run(nameof(ControlActionTriggered), now =>
        {
            if (string.IsNullOrEmpty(deviceClass) || string.IsNullOrEmpty(actionId))
            {
                return;
            }
            string key = deviceClass + "." + actionId;
            // Only adjustments are grouped into bursts. The key includes the source, so a Stream
            // Deck adjustment and a shortcut adjustment of the same control are grouped apart.
            if (isAdjustment &&
                !StartsNewChange(_lastAdjustments, (source, key), now.Timestamp, AdjustmentGap))
            {
                return;
            }
            System.DateOnly date = LocalDate(now.Utc);
            YearlyStatistics? statistics = Year(date.Year, now.Utc);
            if (statistics == null)
            {
                return;
            }
            statistics.Day(date).ControlActions++;
            // Any source other than the Stream Deck counts as "shortcut".
            Add(statistics.Controls.ActionsBySource, source == StatisticsControlSource.StreamDeck
                ? "streamDeck"
                : "shortcut", 1);
            CappedMap.Add(statistics.Controls.Actions, key, 1);
        });
    }

    private void MarkStreamDeckDay(System.DateOnly date, System.DateTimeOffset dataTime)
    {
        YearlyStatistics? statistics = Year(date.Year, dataTime);
        if (statistics != null)
        {
            statistics.Day(date).StreamDeck = true;
        }
    }

    /// <summary>
    /// Production constructor used by dependency injection.
    /// </summary>
    public YearlyStatisticsRecorder(
        System.IO.Abstractions.IFileSystem fileSystem,
        IApplicationConfiguration appConfig,
        ITaskWrapper task,
        System.TimeProvider timeProvider,
        ILogger<YearlyStatisticsRecorder> log)
        : this(
            new YearlyStatisticsStore(fileSystem, appConfig.AppDataDirectory, task, timeProvider, log),
            task,
            timeProvider,
            BaseClasses.Core.Common.GetExeVersion().ToString(3),
            log)
    { }

    /// <summary>
    /// Takes the store and the version directly. The production constructor passes the executable's
    /// version with three parts, such as "2.4.1".
    /// </summary>
    internal YearlyStatisticsRecorder(
        YearlyStatisticsStore store,
        ITaskWrapper task,
        System.TimeProvider timeProvider,
        string appVersion,
        ILogger log)
    {
        _store = store;
        _years = new YearlyStatisticsCache(store, timeProvider, appVersion);
        _task = task;
        _time = timeProvider;
        _log = log;
    }

    /// <summary>
    /// Read on every use, so local dates follow the time provider's zone.
    /// </summary>
    private System.TimeZoneInfo Zone => _time.LocalTimeZone;

    /// <summary>
    /// Starts the periodic save and the preloading of the current year's statistics. Does nothing once started
    /// or disposed.
    /// </summary>
    public void Start()
    {
        using (_lock.EnterScope())
        {
            if (_saveTimer != null || _isDisposed)
            {
                return;
            }
            // The first save comes one interval after start, then one every interval. The callback
            // takes the lock through Save.
            _saveTimer = _time.CreateTimer(_ => Save(), null, SaveInterval, SaveInterval);
        }
        // Reached only on the first start. It runs outside the lock, since it only schedules the
        // load.
        PreloadCurrentYear();
    }

    /// <summary>Commits the time counted so far and saves the changed years.</summary>
    public void Save()
    {
        Run(nameof(Save), SaveLocked);
    }

    /// <summary>
    /// Saves the statistics and, within the bounded <paramref name="timeout"/>, waits until the writes have
    /// finished. It returns <see langword="false"/> when the wait was cut off or could not be run.
    /// </summary>
    public bool SaveAndFlush(System.TimeSpan timeout)
    {
        // Saves first, so the writes being waited on include the time counted up to now.
        Save();
        try
        {
            return _store.Flush(timeout);
        }
        catch (System.Exception ex)
        {
            _log.LogWarning(ex, "Could not wait for the yearly statistics to be written");
            return false;
        }
    }

    /// <summary>Stops the periodic save.</summary>
    public void Dispose()
    {
        using (_lock.EnterScope())
        {
            // Only the timer stops; Run does not check this flag, so recordings are still accepted
            // after disposal.
            _isDisposed = true;
            _saveTimer?.Dispose();
            _saveTimer = null;
        }
    }

    private void PreloadCurrentYear()
    {
        int year;
        try
        {
            year = LocalDate(_time.GetUtcNow()).Year;
            // A failure to schedule the load is logged here. A failure of the load itself is
            // logged in Preload.
            _task.Run(() => Preload(year));
        }
        catch (System.Exception ex)
        {
            _log.LogWarning(ex, "Could not start loading the yearly statistics");
        }
    }

    private void Preload(int year)
    {
        try
        {
            _years.Preload(year);
        }
        catch (System.Exception ex)
        {
            _log.LogWarning(ex, "Could not load the yearly statistics of {Year} in the background", year);
        }
    }

    /// <summary>
    /// Runs one recording under the recorder lock. An exception never leaves this method — statistics must
    /// never affect the application.
    /// </summary>
    private void Run(string activity, System.Action<Now> record)
    {
        try
        {
            using (_lock.EnterScope())
            {
                // Both clocks are read inside the lock, so recordings are stamped in the order
                // they run.
                var now = new Now(_time.GetUtcNow(), _time.GetTimestamp());
                // Stamps the day before the recording, so a new day's device and Stream Deck marks
                // exist before anything else is added to that day.
                Touch(now);
                record(now);
            }
        }
        catch (System.Exception ex)
        {
            _log.LogWarning(ex, "Could not record {Activity} in the yearly statistics", activity);
        }
    }

    /// <summary>
    /// Stamps the day on the connected devices and the Stream Deck, once per local day, so an open connection
    /// on a later day still counts that day. Called ahead of each recording.
    /// </summary>
    private void Touch(Now now)
    {
        System.DateOnly date = LocalDate(now.Utc);
        // Only the first recording of each local day goes further.
        if (_lastTouchedDate is { } last && last == date)
        {
            return;
        }
        _lastTouchedDate = date;
        foreach (ConnectedModel connection in _connectedModels.Values)
        {
            MarkDeviceSeen(connection.Device, date, now.Utc);
        }
        if (_isStreamDeckConnected)
        {
            MarkStreamDeckDay(date, now.Utc);
        }
    }

    /// <remarks>
    /// The foreground time and the preview stretches are committed before saving, so the snapshot holds the
    /// time up to the moment.
    /// </remarks>
    private void SaveLocked(Now now)
    {
        // Commits only while the foreground stretch is open. CommitForeground moves its start to
        // now, so the same time is not counted again.
        if (IsForeground)
        {
            CommitForeground(now);
        }
        foreach (PreviewStretch stretch in _previewStretches)
        {
            // A stretch still under the minimum writes nothing here and keeps its segments.
            CheckpointPreview(stretch, now);
        }
        // Only the years changed since the last save are written.
        _years.SaveChanged();
    }

    private YearlyStatistics? Year(int year, System.DateTimeOffset dataTime)
    {
        return _years.Get(year, dataTime);
    }

    /// <summary>
    /// Adds one to every hour-of-week minute of the parts of a span the coverage has not counted yet, so
    /// overlapping spans count each minute once.
    /// </summary>
    private void AddGridMinutes(
        CoverageSet coverage, System.Func<YearlyStatistics, int[]> grid, System.DateTimeOffset start, System.DateTimeOffset end)
    {
        foreach (var (since, until) in coverage.Add(start, end))
        {
            foreach (var (year, minute, minuteStart) in
                LocalTimeSplitter.MinutesByHourOfWeek(since, until, Zone))
            {
                YearlyStatistics? statistics = Year(year, minuteStart);
                if (statistics != null)
                {
                    grid(statistics)[minute]++;
                }
            }
        }
    }

    /// <summary>
    /// Keeps the longest record seen up to a date: the strictly longer value wins, so a record that ties an
    /// earlier one keeps the earlier date.
    /// </summary>
    private static DurationRecord Longest(DurationRecord? current, System.TimeSpan duration, System.DateOnly date)
    {
        long seconds = LocalTimeSplitter.RoundToSeconds(duration);
        // A tie after rounding keeps the earlier record and its date.
        return current == null || current.Sec < seconds
            ? new DurationRecord { Sec = seconds, Date = YearlyStatistics.FormatDate(date) }
            : current;
    }

    /// <summary>
    /// Records a change and reports whether it opens a new burst, that is whether no change of the same key
    /// happened within the <paramref name="gap"/> before it.
    /// </summary>
    private bool StartsNewChange<TKey>(
        Dictionary<TKey, long> lastChanges, TKey key, long timestamp, System.TimeSpan gap) where TKey : notnull
    {
        bool isNew = !lastChanges.TryGetValue(key, out long previous)
            || _time.GetElapsedTime(previous, timestamp) >= gap;
        // Stored even when the change is not new, which is what lets a steady stream extend one
        // burst.
        lastChanges[key] = timestamp;
        return isNew;
    }

    /// <summary>Adds time to a per-key second counter, leaving out a span that counted nothing.</summary>
    private static void Add(System.Collections.Generic.SortedDictionary<string, long> map, string key, long seconds)
    {
        // Zero or negative time adds no key.
        if (seconds > 0)
        {
            map[key] = map.GetValueOrDefault(key) + seconds;
        }
    }

    /// <summary>Adds to a per-key counter, creating it when needed.</summary>
    private static void Add(System.Collections.Generic.SortedDictionary<string, int> map, string key, int count)
    {
        // Unlike the time overload, a zero count still creates the key.
        map[key] = map.GetValueOrDefault(key) + count;
    }

    private System.Collections.Generic.List<DayPart> Split(System.DateTimeOffset start, System.DateTimeOffset end)
    {
        return LocalTimeSplitter.SplitAtMidnight(start, end, Zone);
    }

    private System.DateOnly LocalDate(System.DateTimeOffset instant)
    {
        return LocalTimeSplitter.LocalDate(instant, Zone);
    }
}
