/*
 * Observable data model for one year of statistics: a file name, thumbnail, year, and collections
 * of per-script prompting seconds and per-source recorded and preview seconds, each raising change
 * notifications through toolkit-generated properties. A source-generated JSON context serializes
 * the yearly model and a header type with camelCase names, indented output, trailing commas
 * allowed and comments skipped.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.Studio.Common.Services.Statistics;

public sealed partial class YearlyStatistics : ObservableObject
{
    private readonly WindowService _windowService = new(true);

    [ObservableProperty]
    public partial string FileName { get; set; }

    [ObservableProperty]
    public partial Uri ThumbnailUri { get; set; }

    [ObservableProperty]
    public partial int YearOfData { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<ScriptStatistics> Scripts { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<SourceStatistics> Sources { get; set; }

    public YearlyStatistics()
    {
        FileName = string.Empty;
        // Both collections start empty rather than null, so consumers can enumerate them before
        // any data is loaded.
        Scripts = [];
        Sources = [];
        // Starts at the package root URI so ThumbnailUri is non-null before a real thumbnail is
        // assigned.
        ThumbnailUri = new Uri("ms-appx:///");
    }

    [RelayCommand]
    private void OpenStatisticsFolder()
    {
        // An empty or whitespace file name skips the call; the result is discarded, so the command
        // does not wait on or inspect it.
        if (!string.IsNullOrWhiteSpace(FileName))
            _ = _windowService.OpenFolderWithFile(FileName);
    }
}

public sealed partial class ScriptStatistics : ObservableObject
{
    [ObservableProperty]
    public partial string Title { get; set; }

    [ObservableProperty]
    public partial long PromptingSec { get; set; }

    public ScriptStatistics()
    {
        Title = string.Empty;
    }
}

public sealed partial class SourceStatistics : ObservableObject
{
    [ObservableProperty]
    public partial string Manufacturer { get; set; }

    [ObservableProperty]
    public partial string Description { get; set; }

    [ObservableProperty]
    public partial long RecordedSec { get; set; }

    [ObservableProperty]
    public partial long PreviewSec { get; set; }

    public SourceStatistics()
    {
        Manufacturer = string.Empty;
        Description = string.Empty;
    }
}

#region JsonSourceGenerationConfig

[JsonSerializable(typeof(YearlyStatistics))]
[JsonSerializable(typeof(YearlyStatisticsHeader))]
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = true, AllowTrailingCommas = true, ReadCommentHandling = JsonCommentHandling.Skip)]
internal sealed partial class YearlyStatisticsJsonContext : JsonSerializerContext;

#endregion
