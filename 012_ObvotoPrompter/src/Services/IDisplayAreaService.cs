/*
 * Tracks display areas in a read-only dictionary keyed by string, plus a primary display. Events
 * report areas being added, removed or updated, and async calls refresh the set and start
 * enumeration.
 */
using Windows.Graphics;
using WinRT.Interop;

namespace Obvoto.Prompter.Services;

internal interface IDisplayAreaService
{
    event EventHandler<DisplayAreaInfo> DisplayAreaAdded;
    event EventHandler<DisplayAreaInfo> DisplayAreaRemoved;
    event EventHandler<DisplayAreaInfo> DisplayAreaUpdated;
    IReadOnlyDictionary<string, DisplayAreaInfo> DisplayAreas { get; }
    DisplayAreaInfo PrimaryDisplay { get; }

    Task RefreshAsync();
    Task StartEnumeratingDisplayAreas();
}
