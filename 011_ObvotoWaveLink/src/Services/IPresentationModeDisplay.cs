namespace Obvoto.WaveLink.Services
{
    /// <summary>
    /// Observable view of the active display representation.
    /// </summary>
    public interface IPresentationModeDisplay : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>Whether inactive apps are displayed as active.</summary>
        bool ShowsInactiveAppsAsActive { get; }

        /// <summary>Whether release-version channels are displayed as test channels.</summary>
        bool HidesReleaseChannelBadge { get; }
    }
}
