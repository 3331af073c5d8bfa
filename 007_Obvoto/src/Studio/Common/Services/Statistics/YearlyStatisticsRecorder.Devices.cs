using System.Collections.Generic;
using System.Linq;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// The camera-related and prompter-related statistics: the per-model device sections, the preview stretches,
/// and the prompting runs.
/// </summary>
public sealed partial class YearlyStatisticsRecorder
{
    /// <summary>
    /// Counts one device connection under the physical model it came from.
    /// </summary>
    public void DeviceConnected(StatisticsDevice device)
    {
        Run(nameof(DeviceConnected), now =>
        {
            if (!device.Key.IsValid)
            {
                return;
            }
            if (_connectedModels.TryGetValue(device.Key, out ConnectedModel? connection))
            {
                connection.Units++;
            }
            else
            {
                _connectedModels[device.Key] = new ConnectedModel(device);
            }
            // The newest connection's details replace the stored ones, so Touch stamps with them.
            _connectedModels[device.Key].Device = device;
            MarkDeviceSeen(device, LocalDate(now.Utc), now.Utc);
        });
    }

    /// <summary>
    /// Forgets a model when its last unit disconnects, so later days no longer stamp it.
    /// </summary>
    public void DeviceDisconnected(DeviceModelKey device)
    {
        Run(nameof(DeviceDisconnected), _ =>
        {
            // A disconnect of a model not connected is ignored. The count is only lowered when the
            // model is found.
            if (_connectedModels.TryGetValue(device, out ConnectedModel? connection) &&
                --connection.Units <= 0)
            {
                _connectedModels.Remove(device);
            }
        });
    }

    /// <summary>Counts one firmware update of a device; no version is recorded.</summary>
    public void FirmwareUpdated(StatisticsDevice device)
    {
        Run(nameof(FirmwareUpdated), now =>
        {
            if (!device.Key.IsValid)
            {
                return;
            }
            System.DateOnly date = LocalDate(now.Utc);
            // A firmware update also stamps the day the device was seen.
            MarkDeviceSeen(device, date, now.Utc);
            YearlyStatistics? statistics = Year(date.Year, now.Utc);
            if (statistics != null)
            {
                GetDevice(statistics, device).FirmwareUpdates++;
            }
        });
    }

    /// <summary>
    /// Counts the time a device was in use, by day, under its physical model. Time the device's coverage has
    /// counted already is not counted again.
    /// </summary>
    private void AddDeviceUse(StatisticsDevice device, System.DateTimeOffset start, System.DateTimeOffset end)
    {
        if (!device.Key.IsValid)
        {
            return;
        }
        if (!_deviceCoverage.TryGetValue(device.Key, out CoverageSet? coverage))
        {
            // One coverage per model, so two units of one model in use at the same time count the
            // overlap once.
            _deviceCoverage[device.Key] = coverage = new CoverageSet();
        }
        foreach (var (since, until) in coverage.Add(start, end))
        {
            foreach (DayPart part in Split(since, until))
            {
                // Every day part marks the model seen that day, so use across midnight stamps both
                // days.
                MarkDeviceSeen(device, part.Date, part.Start);
                YearlyStatistics? statistics = Year(part.Date.Year, part.Start);
                if (statistics != null)
                {
                    GetDevice(statistics, device).InUseSec += part.Seconds;
                }
            }
        }
    }

    /// <summary>
    /// Stamps a day a device was seen on: the first and the last day, and one more counted day whenever the
    /// day is later than the last one.
    /// </summary>
    private void MarkDeviceSeen(StatisticsDevice device, System.DateOnly date, System.DateTimeOffset dataTime)
    {
        if (!device.Key.IsValid)
        {
            return;
        }
        YearlyStatistics? statistics = Year(date.Year, dataTime);
        if (statistics == null)
        {
            return;
        }
        DeviceStatistics entry = GetDevice(statistics, device);
        string day = YearlyStatistics.FormatDate(date);
        entry.FirstSeen ??= day;
        // Orders days by ordinal text, which relies on FormatDate's text sorting in date order. A
        // day earlier than LastSeen neither counts nor moves LastSeen.
        if (entry.LastSeen == null || string.CompareOrdinal(day, entry.LastSeen) > 0)
        {
            entry.DaysConnected++;
            entry.LastSeen = day;
        }
    }

    /// <summary>
    /// The section of a device's model in a year, created the first time it is seen. Its kind is refreshed from
    /// every device, and its name whenever the device has one.
    /// </summary>
    private static DeviceStatistics GetDevice(YearlyStatistics statistics, StatisticsDevice device)
    {
        // The same key text as used for recorded time by device.
        string key = device.Key.ToString();
        if (!statistics.Devices.TryGetValue(key, out DeviceStatistics? entry))
        {
            statistics.Devices[key] = entry = new DeviceStatistics();
        }
        // The kind is overwritten every time. A later device without a name keeps the earlier
        // name.
        entry.Kind = DeviceStatistics.FormatKind(device.Kind);
        if (!string.IsNullOrWhiteSpace(device.Name))
        {
            entry.Name = device.Name;
        }
        return entry;
    }

    /// <summary>
    /// Opens a stretch of preview of a running camera. See the class remarks for what is counted.
    /// </summary>
    public IPreviewStretch StartPreviewStretch(StatisticsDevice device)
    {
        // Created outside Run, so a handle is returned even if adding it to the list fails.
        var stretch = new PreviewStretch(this, device);
        Run(nameof(StartPreviewStretch), _ => _previewStretches.Add(stretch));
        return stretch;
    }

    /// <summary>Sets whether a stretch has the camera's signal, and the source it counts under.</summary>
    private void SetPreviewSignal(PreviewStretch stretch, bool hasSignal, CaptureSource? source)
    {
        Run(nameof(SetPreviewSignal), now =>
        {
            if (stretch.IsEnded)
            {
                return;
            }
            // The same source, once known and once not, is one source and does not split a segment in two.
            if (hasSignal && stretch.HasSignal &&
                stretch.Source is { } known && source is { } reported &&
                known.IsUnknown != reported.IsUnknown)
            {
                // The known source is kept. Since a segment takes the source at closing, its whole
                // time, including the part before the source was known, goes to that source.
                source = known.IsUnknown ? reported : known;
            }
            else if (stretch.Source != source)
            {
                // Closed before the source changes, so the time counted so far goes to the old
                // source.
                CloseSegment(stretch, now);
            }
            stretch.HasSignal = hasSignal;
            stretch.Source = source;
            // Runs after the fields are set, so counting follows the new signal.
            UpdatePreviewCounting(stretch, now);
        });
    }

    /// <summary>Ends a stretch, counting the time not yet credited.</summary>
    private void EndPreviewStretch(PreviewStretch stretch)
    {
        Run(nameof(EndPreviewStretch), now =>
        {
            if (stretch.IsEnded)
            {
                return;
            }
            CloseSegment(stretch, now);
            stretch.IsEnded = true;
            // Removed from the list so periodic saves no longer checkpoint it.
            _previewStretches.Remove(stretch);
            // A stretch that never reached the minimum is discarded here, and no save follows.
            if (CommitPreview(stretch))
            {
                SaveLocked(now);
            }
        });
    }

    /// <summary>
    /// Opens a counting span while the application is in the foreground and the stretch has a signal and has
    /// not ended; otherwise closes the open span.
    /// </summary>
    private void UpdatePreviewCounting(PreviewStretch stretch, Now now)
    {
        if (IsForeground && stretch.HasSignal && !stretch.IsEnded)
        {
            // An open span keeps its start; repeated calls do not restart it.
            stretch.CountingSinceTimestamp ??= now.Timestamp;
        }
        else
        {
            CloseSegment(stretch, now);
        }
    }

    /// <summary>
    /// Credits the counting span that is open, if any, as a segment of the stretch, and closes it.
    /// </summary>
    private void CloseSegment(PreviewStretch stretch, Now now)
    {
        if (stretch.CountingSinceTimestamp is not { } since)
        {
            return;
        }
        System.TimeSpan elapsed = _time.GetElapsedTime(since, now.Timestamp);
        // Cleared before the zero check, so even an empty span closes.
        stretch.CountingSinceTimestamp = null;
        if (elapsed <= System.TimeSpan.Zero)
        {
            return;
        }
        // Placed on the wall clock by counting back from now: 40 s elapsed at 12:00:40 gives
        // 12:00:00 to 12:00:40.
        stretch.Segments.Add(new PreviewSegment(now.Utc - elapsed, now.Utc, stretch.Source));
        stretch.CountedTime += elapsed;
    }

    /// <summary>
    /// Writes a stretch's counted time and gives an open counting span a new start, so a periodic save can
    /// write the stretch while it keeps counting.
    /// </summary>
    private void CheckpointPreview(PreviewStretch stretch, Now now)
    {
        if (stretch.CountingSinceTimestamp is not null)
        {
            CloseSegment(stretch, now);
            CommitPreview(stretch);
            // Reopened at now, so the time just written is not written again and counting goes on
            // without a gap.
            stretch.CountingSinceTimestamp = now.Timestamp;
        }
        else
        {
            CommitPreview(stretch);
        }
    }

    /// <summary>
    /// Writes a stretch's segments once it has been counted; a stretch that is not counted yet writes nothing.
    /// </summary>
    private bool CommitPreview(PreviewStretch stretch)
    {
        // Segments accumulate until the total reaches the minimum. Spans of 4, 4 and 3 s are
        // written together once the total reaches 11 s.
        if (!stretch.IsCounted && stretch.CountedTime < MinimumPreviewStretch)
        {
            return false;
        }
        stretch.IsCounted = true;
        foreach (PreviewSegment segment in stretch.Segments)
        {
            AddPreview(stretch.Device, segment);
        }
        // Cleared so no segment is written twice.
        stretch.Segments.Clear();
        return true;
    }

    /// <summary>Adds one segment's preview time by day, source, hour-of-week minute and device use.</summary>
    private void AddPreview(StatisticsDevice device, PreviewSegment segment)
    {
        foreach (DayPart part in Split(segment.Start, segment.End))
        {
            if (part.Seconds <= 0)
            {
                continue;
            }
            YearlyStatistics? statistics = Year(part.Date.Year, part.Start);
            if (statistics != null)
            {
                statistics.Day(part.Date).PreviewSec += part.Seconds;
                CaptureStatistics capture = statistics.Capture;
                capture.PreviewSec += part.Seconds;
                if (segment.Source is { } source)
                {
                    GetSource(capture, source).PreviewSec += part.Seconds;
                }
            }
        }
        // Preview minutes go only to the preview grid, not the active grid.
        AddGridMinutes(_previewCoverage,
            statistics => statistics.PreviewMinByHourOfWeek, segment.Start, segment.End);
        AddDeviceUse(device, segment.Start, segment.End);
    }

    /// <summary>
    /// Counts a prompting run that ended: its time by day and year, its breakdowns, and the prompter device it
    /// used.
    /// </summary>
    public void PromptingRunEnded(PromptingRunStatistics run)
    {
        Run(nameof(PromptingRunEnded), now =>
        {
            if (run.Duration < MinimumPromptingRun)
            {
                return;
            }
            System.DateTimeOffset stopped = now.Utc;
            System.DateTimeOffset started = stopped - run.Duration;
            System.Collections.Generic.List<DayPart> parts = Split(started, stopped);
            long total = parts.Sum(part => part.Seconds);
            // Guards the divisions by total below.
            if (total <= 0)
            {
                return;
            }

            // Prompting time by local date — a run that crosses midnight counts its days apart.
            foreach (DayPart part in parts)
            {
                if (part.Seconds <= 0)
                {
                    continue;
                }
                YearlyStatistics? statistics = Year(part.Date.Year, part.Start);
                if (statistics != null)
                {
                    DayStatistics day = statistics.Day(part.Date);
                    // The day's share of the run's voice-sync scrolling.
                    day.PromptingSec += part.Seconds;
                    // Proportional to the day's seconds. A 120 s run with 30 s before midnight and
                    // 90 s after, with 60 s of voice sync, gives 15 s and 45 s.
                    day.VoiceSyncSec +=
                        Share(run.VoiceSyncScrollingTime, (double)part.Seconds / total);
                }
            }

            // The breakdowns are credited per year, in the year's share of the run.
            foreach (IGrouping<int, DayPart> years in parts.GroupBy(part => part.Date.Year))
            {
                long share = years.Sum(part => part.Seconds);
                if (share <= 0)
                {
                    continue;
                }
                int year = years.Key;
                // A year's part is stamped with the start of its first day part.
                YearlyStatistics? statistics = Year(year, years.First().Start);
                if (statistics == null)
                {
                    continue;
                }
                // The same example across New Year passes 1/3 to one year and 2/3 to the other.
                AddPromptingRun(statistics.Prompter, run, share, share / (double)total);
            }

            System.DateOnly stopDate = LocalDate(stopped);
            YearlyStatistics? stop = Year(stopDate.Year, stopped);
            if (stop != null)
            {
                // The run count and the longest run go only to the year of the stop day.
                stop.Prompter.Runs++;
                stop.Prompter.LongestRun = Longest(stop.Prompter.LongestRun, run.Duration, stopDate);
            }

            // The grid minutes count once per minute, so overlapping runs are not counted twice.
            AddGridMinutes(_promptingCoverage, statistics => statistics.PromptingMinByHourOfWeek, started, stopped);
            // Prompting time also counts as active time, once per minute with foreground and
            // recordings.
            AddGridMinutes(_activeCoverage, statistics => statistics.ActiveMinByHourOfWeek, started, stopped);
            if (run.ObvotoPrompter is { } hardware)
            {
                AddDeviceUse(hardware, started, stopped);
            }
            SaveLocked(now);
        });
    }

    /// <summary>
    /// Counts words the prompter advanced by; a step of no words or of more than
    /// <see cref="MaximumWordStep"/> words is left out.
    /// </summary>
    public void CurrentWordAdvanced(int words)
    {
        Run(nameof(CurrentWordAdvanced), now =>
        {
            if (words <= 0 || words > MaximumWordStep)
            {
                // A step of 51 words counts nothing, not 50.
                return;
            }
            System.DateOnly date = LocalDate(now.Utc);
            YearlyStatistics? statistics = Year(date.Year, now.Utc);
            if (statistics == null)
            {
                return;
            }
            statistics.Day(date).WordsRead += words;
            statistics.Prompter.WordsRead += words;
        });
    }

    /// <summary>
    /// Counts one way the user added a script.
    /// </summary>
    public void ScriptAdded(ScriptAddition addition)
    {
        Run(nameof(ScriptAdded), now =>
        {
            YearlyStatistics? statistics = Year(LocalDate(now.Utc).Year, now.Utc);
            if (statistics == null)
            {
                return;
            }
            PrompterStatistics prompter = statistics.Prompter;
            // Any other value counts nothing.
            switch (addition)
            {
                case ScriptAddition.Created:
                    prompter.ScriptsCreated++;
                    break;
                case ScriptAddition.Imported:
                    prompter.ScriptsImported++;
                    break;
                case ScriptAddition.Linked:
                    prompter.ScriptsLinked++;
                    break;
            }
        });
    }

    /// <summary>
    /// Counts one chat message shown on the prompter.
    /// </summary>
    public void ChatMessageShown()
    {
        Run(nameof(ChatMessageShown), now =>
        {
            YearlyStatistics? statistics = Year(LocalDate(now.Utc).Year, now.Utc);
            if (statistics != null)
            {
                statistics.Prompter.Chat.MessagesShown++;
            }
        });
    }

    /// <summary>
    /// Credits one year's part of a run, with its breakdowns proportioned by the share of the run it equals.
    /// </summary>
    private void AddPromptingRun(
        PrompterStatistics prompter, PromptingRunStatistics run, long seconds, double share)
    {
        PromptingRunStatistics stats = run;
        prompter.PromptingSec += seconds;
        Add(prompter.SecByContentMode, "script", Share(stats.ScriptModeTime, share));
        Add(prompter.SecByContentMode, "chat", Share(stats.ChatModeTime, share));
        Add(prompter.SecByScrollingMode, "constant", Share(stats.ConstantScrollingTime, share));
        Add(prompter.SecByScrollingMode, "voiceSync", Share(stats.VoiceSyncScrollingTime, share));
        string deviceKey = run.ObvotoPrompter is { } prompterDevice && prompterDevice.Key.IsValid
            ? prompterDevice.Key.ToString()
            : "virtual";
        // Uses the year's exact seconds, not a rounded share.
        Add(prompter.SecByPrompter, deviceKey, seconds);
        if (run.ObvotoPrompter == null)
        {
            // Placement is counted only for a run without a prompter device.
            Add(prompter.SecByPlacement, "docked", Share(stats.DockedTime, share));
            Add(prompter.SecByPlacement, "floating", Share(stats.FloatingTime, share));
            prompter.FullscreenSec += Share(stats.FullscreenTime, share);
        }
        foreach ((string language, System.TimeSpan time) in run.VoiceSyncTimeByLanguage)
        {
            Add(prompter.VoiceSyncSecByLanguage, language, Share(time, share));
        }
        foreach (ScriptTime script in stats.Scripts)
        {
            long scriptSeconds = Share(script.Time, share);
            // Scripts without an id, or with no share in this year, are skipped. The title is
            // overwritten with the latest one.
            if (!string.IsNullOrEmpty(script.Id) && scriptSeconds > 0)
            {
                ScriptStatistics entry = CappedMap.GetOrAdd(
                    prompter.Scripts,
                    script.Id,
                    () => new ScriptStatistics(),
                    existing => existing.PromptingSec);
                entry.Title = script.Title;
                entry.PromptingSec += scriptSeconds;
            }
        }
        foreach ((string platform, System.TimeSpan time) in stats.ChatTimeByPlatform)
        {
            Add(prompter.Chat.SecByPlatform, platform, Share(time, share));
        }
        prompter.Chat.LiveSec += Share(stats.ChatLiveTime, share);
    }

    private static long Share(System.TimeSpan time, double share)
    {
        // Each share is rounded on its own, half away from zero (2.5 s gives 3 s), so the parts
        // can add up to a second more than the whole.
        return (long)System.Math.Round(time.TotalSeconds * share, System.MidpointRounding.AwayFromZero);
    }
}
