/*
 * Exposes the known display areas keyed by string, plus the primary display. Events report
 * additions, removals and updates. Enumeration is started and stopped explicitly.
 */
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
    void StopEnumeratingDisplayAreas();
}
