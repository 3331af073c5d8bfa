using System;
using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

namespace Obvoto.WaveLink.Services
{
    /// <summary>
    /// Singleton service that manages copied audio effect stacks.
    /// Effects are identified via <see cref="PluginExportData"/>
    /// so any audio effect type works uniformly - no per-type switches needed.
    /// </summary>
    public interface IAudioEffectClipboardService
    {
        /// <summary>
        /// The effect data on the clipboard.
        /// Contains plugin references and settings snapshots captured at copy time.
        /// Replayed when pasting - no re-reading from the source. null if nothing copied.
        /// </summary>
        IReadOnlyList<PluginExportData> ClipboardData { get; }

        /// <summary>
        /// Whether there are any effects on the clipboard.
        /// </summary>
        bool HasData { get; }

        /// <summary>
        /// Replaces the clipboard with the given effect export data list.
        /// </summary>
        void Copy(IReadOnlyList<PluginExportData> data);

        /// <summary>
        /// Clears the clipboard.
        /// </summary>
        void Clear();

        /// <summary>
        /// Fired when the clipboard content changes.
        /// Used by VMs to update context menu availability.
        /// </summary>
        event EventHandler ClipboardChanged;
    }
}
