/*
 * Holds the display models behind the Audio Flow view. Connection edges and issue cards build a
 * string Key from their immutable constructor values, while CommunityToolkit-generated observable
 * properties carry the flags that change after construction. Issue cards send navigation to an
 * optional callback, and AudioFlowNodeState is an immutable record of per-node data.
 */
using System.Runtime.CompilerServices;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

namespace Obvoto.WaveLink.ViewModels.AudioFlow;

/// <summary>
/// Display model for a single edge in the Audio Flow visualization.
/// </summary>
public partial class AudioFlowConnectionViewModel : ObservableObject
{
    public AudioFlowConnectionViewModel(string sourceNodeId, string targetNodeId, AudioFlowConnectionType connectionType, bool isMuted)
    {
        SourceNodeId = sourceNodeId;
        TargetNodeId = targetNodeId;
        ConnectionType = connectionType;
        IsMuted = isMuted;
    }

    // Not part of the stable identity key.
    [ObservableProperty]
    public partial bool IsMuted { get; set; }

    /// <summary>
    /// Two edges between the same nodes but with different ConnectionType values get distinct keys.
    /// </summary>
    public string Key => $"{SourceNodeId}|{TargetNodeId}|{ConnectionType}";

    public string SourceNodeId { get; }

    public string TargetNodeId { get; }

    public AudioFlowConnectionType ConnectionType { get; }

    /// <summary>
    /// Starts true, so a new edge is shown highlighted until a caller clears it.
    /// </summary>
    [ObservableProperty]
    public partial bool IsHighlighted { get; set; } = true;

    [ObservableProperty]
    public partial bool IsDimmed { get; set; }
}

/// <summary>
/// Display model for a single issue card in the Audio Flow inspector.
/// </summary>
public partial class AudioFlowIssueViewModel : ObservableObject
{
    /// <summary>
    /// May be null, in which case Navigate does nothing.
    /// </summary>
    private readonly Action<string>? _navigateToNode;

    public AudioFlowIssueViewModel(string nodeId, AudioFlowIssueType issueType, string relatedName, string? secondaryName = null, Action<string>? navigateToNode = null)
    {
        NodeId = nodeId;
        IssueType = issueType;
        RelatedName = relatedName;
        SecondaryName = secondaryName;
        _navigateToNode = navigateToNode;
    }

    /// <summary>
    /// A null SecondaryName interpolates as empty, so the key then ends with a trailing '|'.
    /// </summary>
    public string Key => $"{NodeId}|{IssueType}|{RelatedName}|{SecondaryName}";

    public string NodeId { get; }

    public AudioFlowIssueType IssueType { get; }

    public string RelatedName { get; }

    public string? SecondaryName { get; }

    /// <summary>
    /// Generates NavigateCommand, which hands this card's NodeId to the callback.
    /// </summary>
    [RelayCommand]
    private void Navigate() => _navigateToNode?.Invoke(NodeId);
}

/// <summary>
/// Presentation-neutral data for a single Audio Flow graph node, which can be projected into a
/// bindable <see cref="AudioFlowNodeViewModel"/> or rendered directly.
/// </summary>
internal sealed record AudioFlowNodeState
{
    public required string Id { get; init; }

    public required AudioFlowColumnType Column { get; init; }

    public required string Name { get; init; }

    public bool IsMuted { get; init; }

    public float Volume { get; init; }

    public AudioFlowNodeStatus Status { get; init; }

    public AudioFlowInputType InputType { get; init; }

    public int ActiveChannelCount { get; init; }

    public Guid MixIconId { get; init; }

    public Guid ChannelSelectedIcon { get; init; }

    public IAudioInputModel? ChannelIconSource { get; init; }

    public bool HasSoundboard { get; init; }

    public AudioAppModel? InputApp { get; init; }

    /// <summary>
    /// Defaults to an empty list so readers need no null check.
    /// </summary>
    public IReadOnlyList<PresentationFakeApp> FakeApps { get; init; } = [];

    public PresentationFakeApp? InputFakeApp { get; init; }
}
