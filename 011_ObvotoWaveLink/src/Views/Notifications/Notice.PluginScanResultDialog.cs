/*
 * Turns a plugin scan result into display-ready text, name lists and visibility flags for the scan
 * result dialog. Every property is recomputed from ScanResult on each read, so the name lists are
 * rebuilt on every access and nothing is cached. Plugins fall into three groups: added,
 * couldn't-add (incompatible files) and blocked (broken plus instrument files). The group counts
 * feed the section headers and the title total. The Has flags drive section visibility, the body
 * text and whether the added section starts expanded.
 */
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

namespace Obvoto.WaveLink.Views.Notifications;

public sealed partial class PluginScanResultDialog
{
    /// <summary>
    /// Scan result to display.
    /// </summary>
    public required PluginScanResult ScanResult { get; set; }

    public string DialogTitle
    {
        get
        {
            if (ScanResult is null)
                return LocalizedString.Get("PluginScan_Dialog_NoResults_Title");

            // The title total counts all three groups. For example, 3 added, 1 incompatible, 2
            // broken and 1 instrument gives 7.
            return string.Format(LocalizedString.Get("PluginScan_Dialog_Results_Title"), TotalFound);
        }
    }


    public string DialogBody
    {
        get
        {
            // A null ScanResult leaves every group empty, so it also gets the compatible body
            // text.
            if (!HasProblemPlugins)
                return LocalizedString.Get("PluginScan_Dialog_Results_Body_Compatible");
            
            return LocalizedString.Get("PluginScan_Dialog_Results_Body_Mixed");
        }
    }

    public int TotalFound => ScanResult is null
        ? 0
        : ScanResult.AddedPlugins.Count + CouldntAddNames.Count + BlockedNames.Count;

    public string AddedSectionHeader => string.Format(
        LocalizedString.Get("PluginScan_Dialog_Results_AddedSection"),
        ScanResult?.AddedPlugins.Count ?? 0);

    /// <summary>
    /// Added plugins are listed by their display name rather than by a file path.
    /// </summary>
    public System.Collections.Generic.List<string> AddedNames =>
        ScanResult?.AddedPlugins.Select(p => StripPluginExtension(p.GetDisplayName())).ToList() ?? [];

    public string CouldntAddSectionHeader => string.Format(
        LocalizedString.Get("PluginScan_Dialog_Results_CouldntAddSection"),
        CouldntAddNames.Count);

    public string CouldntAddDescription => LocalizedString.Get("PluginScan_Dialog_Results_CouldntAddDesc");

    public System.Collections.Generic.List<string> CouldntAddNames => ScanResult is null
        ? []
        : ScanResult.IncompatiblePluginFilenames.Select(f => StripPluginExtension(new System.IO.FileInfo(f).Name)).ToList();

    public string BlockedSectionHeader => string.Format(
        LocalizedString.Get("PluginScan_Dialog_Results_BlockedSection"),
        BlockedNames.Count);

    public string BlockedDescription => LocalizedString.Get("PluginScan_Dialog_Results_BlockedDesc");

    public System.Collections.Generic.List<string> BlockedNames
    {
        get
        {
            if (ScanResult is null)
                return [];

            var combined = new System.Collections.Generic.List<string>();
            // Broken files are listed first, then instrument files, and both count toward the
            // blocked total.
            combined.AddRange(ScanResult.BrokenPluginFilenames.Select(f => StripPluginExtension(new System.IO.FileInfo(f).Name)));
            combined.AddRange(ScanResult.InstrumentPluginFilenames.Select(f => StripPluginExtension(new System.IO.FileInfo(f).Name)));
            return combined;
        }
    }

    public bool HasAddedPlugins => AddedNames.Count > 0;
    public bool HasCouldntAddPlugins => CouldntAddNames.Count > 0;
    public bool HasBlockedPlugins => BlockedNames.Count > 0;
    public bool HasProblemPlugins => HasCouldntAddPlugins || HasBlockedPlugins;

    public Microsoft.UI.Xaml.Visibility AddedSectionVisibility =>
        HasAddedPlugins ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

    public Microsoft.UI.Xaml.Visibility CouldntAddSectionVisibility =>
        HasCouldntAddPlugins ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

    public Microsoft.UI.Xaml.Visibility BlockedSectionVisibility =>
        HasBlockedPlugins ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;

    /// <summary>
    /// The added list starts expanded only when there are no incompatible or blocked plugins.
    /// </summary>
    public bool AddedSectionExpanded => !HasProblemPlugins;

    private static string StripPluginExtension(string name)
    {
        var ext = System.IO.Path.GetExtension(name);
        // Only .vst3 and .vst2 are removed, ignoring case: "Reverb.VST3" becomes "Reverb", while
        // "Reverb.dll" keeps its extension.
        return ext.Equals(".vst3", System.StringComparison.OrdinalIgnoreCase) || 
               ext.Equals(".vst2", System.StringComparison.OrdinalIgnoreCase)
            ? System.IO.Path.GetFileNameWithoutExtension(name) 
            : name;
    }
}
