using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Services.Chat;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

/// <summary>
///     Bindable wrapper around a mock chat account for the chat settings tab. Editable entries let the user rename the
///     fake account and supply their own broadcast title, which are saved through the chat service.
/// </summary>
internal sealed partial class MockChatAccountViewModel : ObservableObject {
  private readonly IChatService _chatService;
  private readonly ILogger _logger;

  /// <summary>
  /// Only kept on this view model until SaveAsync sends it to the chat service.
  /// </summary>
  [ObservableProperty]
  public partial string? DisplayName { get; set; }

  [ObservableProperty]
  [SuppressMessage("Maintainability", "S2292:Trivial properties should be auto-implemented",
      Justification = "CommunityToolkit.Mvvm ObservablePropertyAttribute generates the accessors at compile time")]
  public partial string? DemoBroadcastTitle { get; set; }

  /// <summary>
  ///     The avatar surfaced in the chat settings tab, refreshed once the user picks a custom image.
  /// </summary>
  [ObservableProperty]
  public partial Uri? AvatarUri { get; set; }

  /// <summary>
  /// The editable fields start as copies of the model values and are saved from these properties,
  /// not from the model.
  /// </summary>
  internal MockChatAccountViewModel(
      ConnectedChatModel model,
      IChatService chatService,
      ILogger logger) {
    Model = model;
    _chatService = chatService;
    _logger = logger;

    DisplayName = model.DisplayName;
    DemoBroadcastTitle = model.DemoBroadcastTitle;
    AvatarUri = model.Thumbnail;
  }

  internal ConnectedChatModel Model { get; }

  public ChatPlatform Platform => Model.Platform;
  public bool SupportsBroadcasts => Model.SupportsMultipleBroadcasts;

  /// <summary>
  ///     Whether the mock account runs in forced live demo mode. Changing it saves the account.
  /// </summary>
  public bool ForceLive {
    get => Model.ForceLiveDemoMode;
    set {
      if (Model.ForceLiveDemoMode == value) {
        return;
      }

      // The model is updated before saving, because SaveAsync reads ForceLive back from it.
      Model.ForceLiveDemoMode = value;
      OnPropertyChanged();
      // Fire-and-forget save; SaveAsync catches and logs failures, so nothing escapes from the
      // setter.
      _ = SaveAsync();
    }
  }

  [RelayCommand]
  private Task Commit() => SaveAsync();

  internal async Task SetAvatarAsync(string avatarSourcePath) {
    await SaveAsync(avatarSourcePath);
    // The model thumbnail is expected to be updated by the save, so it is read only after awaiting
    // it.
    AvatarUri = Model.Thumbnail;
  }

  /// <summary>
  /// Any failure is logged as a warning and swallowed, so callers never see save errors.
  /// </summary>
  private async Task SaveAsync(string? avatarSourcePath = null) {
    try {
      await _chatService.UpdateMockAccountAsync(
          Model.Id,
          DisplayName,
          DemoBroadcastTitle,
          ForceLive,
          avatarSourcePath);
    } catch (Exception ex) {
      _logger.LogWarning(ex, "Saving mock chat account {Id} failed.", Model.Id);
    }
  }
}
