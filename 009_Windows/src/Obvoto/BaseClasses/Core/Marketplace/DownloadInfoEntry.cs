#nullable enable
using System;

namespace Obvoto.BaseClasses.Core.Marketplace
{
    /// <summary>
    /// An entry for a download task.
    /// </summary>
    public class DownloadInfoEntry 
    {
        /// <summary>
        /// Required, so every entry must be created with an ID set in its initializer.
        /// </summary>
        public required string ID { get; set; }
        public string? Name { get; set; }
        public SupportedFileTypes? Type { get; set; }
        public object? Extra { get; set; }

        /// <summary>
        /// Should we delete the file after the download has finished?
        /// This is helpful for temporary data (such as update files).
        /// </summary>
        public bool Cleanup { get; set; } = false;

        /// <summary>
        /// Should (consumers) hide this entry?
        /// Plugins can set this true in case they want to handle the download notification themselves.
        /// </summary>
        public bool Hide { get; set; } = false;

        /// <summary>
        /// Status of the download
        /// </summary>
        public DownloadStatus Status { get; set; }

        /// <summary>
        /// Size of the downloaded data
        /// </summary>
        public ulong DownloadedBytes { get; set; } = 0;

        /// <summary>
        /// Size of the file to download (in bytes)
        /// </summary>
        public ulong FileSizeBytes { get; set; } = 0;

        /// <summary>
        /// Current speed (in bytes per second)
        /// </summary>
        public ulong BytesPerSecond { get; set; } = 0;

        /// <summary>
        /// Starts at zero, like the other progress counters, until something updates it.
        /// </summary>
        public ulong RemainingSeconds { get; set; } = 0;

        /// <summary>
        /// Keeps track of how often the download has been restarted, the consumer can use this to prevent re-queuing download tasks again and again.
        /// </summary>
        public int Generation { get; set; } = 0;

        public bool IsExecuting()
        {
            // A queued download counts as executing even though no bytes have arrived yet.
            return Status == DownloadStatus.Queued || Status == DownloadStatus.Downloading;
        }

        public bool HasFinished()
        {
            // Any status other than Queued or Downloading counts as finished, so this is always
            // the exact negation of IsExecuting.
            return !IsExecuting();
        }
    }
}
