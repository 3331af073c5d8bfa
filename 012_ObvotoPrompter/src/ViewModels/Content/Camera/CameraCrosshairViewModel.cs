/*
 * Keeps one device's crosshair settings, its controller and three slider ranges in step. The
 * constructor loads the device-scoped settings, initializes the controller from them, and then
 * seeds the enabled flag, color, scale, pan and tilt from the controller's values. Slider edits
 * flow into the controller, controller position events flow back into the sliders, and changes are
 * saved by reading the stored record, applying a `with` copy and setting it again. BeginEdit,
 * CommitEdit and CancelEdit bracket an unlocked edit, and CancelEdit restores the captured
 * snapshot. Dispose unhooks the controller events and disposes the controller, which the factory
 * hands to this view model.
 */
using Windows.Foundation;
using Windows.UI;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Prompter.Configuration;
using static Obvoto.Prompter.Configuration.GlobalDefinitions;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Records;
using Obvoto.Prompter.Models.Prompter;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.Views.Content.Camera;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Camera;

/// <summary>
///     View model seam for the camera crosshair settings widget. Exposes the crosshair settings and
///     drives the owned <see cref="CameraCrosshairController" />.
/// </summary>
public sealed partial class CameraCrosshairViewModel : ObservableObject, IDisposable {
  /// <summary>
  /// Used when the target bounds cannot be read or have no positive width and height, so the ratio
  /// never divides by zero.
  /// </summary>
  private const double _fallbackAspectRatio = 16d / 9d;

  private readonly ISettingsService _settingsService;
  private readonly string _deviceScopeKey;
  private readonly CameraCrosshairController _controller;
  /// <summary>
  /// Set only while the sliders are updated from the overlay, so the pan and tilt callbacks do not
  /// send the same position back to the controller.
  /// </summary>
  private bool _isSyncingPosition;
  /// <summary>
  /// Position and scale captured by BeginEdit; null when no edit is open, in which case CancelEdit
  /// only relocks.
  /// </summary>
  private (double X, double Y, double Scale)? _editSnapshot;

  internal CameraCrosshairViewModel(ISettingsService settingsService, string deviceScopeKey,
    CameraCrosshairController controller) {
    _settingsService = settingsService;
    _deviceScopeKey = deviceScopeKey;
    _controller = controller;
    _controller.NormalizedPositionChanged += OnNormalizedPositionChanged;
    _controller.NormalizedPositionMoved += OnNormalizedPositionMoved;
    _controller.TargetDisplayChanged += OnTargetDisplayChanged;
    _controller.AvailabilityChanged += OnAvailabilityChanged;

    // Settings are keyed by the device scope, which the factory fills with the serial number, so
    // each device keeps its own crosshair state.
    var settings = settingsService.Get<CameraCrosshairSettings>(Settings.CameraCrosshair.WithScope(deviceScopeKey));
    _controller.Initialize(settings);
    // These assignments run after Initialize and go through the generated setters, so a value that
    // differs from the property default is written back to settings and repeated to the
    // controller.
    IsEnabled = settings.IsEnabled;
    CrosshairColor = _controller.Color;
    // The controller holds scale as a fraction while the slider shows an integer percent;
    // OnScaleChanged converts it back.
    Scale = new RangeValue<int>(
      CameraCrosshairDefinitions.ToPercent(_controller.Scale),
      minimum: CameraCrosshairDefinitions.MinScalePercent,
      maximum: CameraCrosshairDefinitions.MaxScalePercent,
      step: CameraCrosshairDefinitions.ScaleStepPercent,
      onValueChanged: OnScaleChanged);
    Pan = CreatePositionRange(_controller.NormalizedX);
    Tilt = CreatePositionRange(_controller.NormalizedY);
  }

  [ObservableProperty]
  public partial bool IsEnabled { get; set; }

  [ObservableProperty]
  public partial bool IsLocked { get; set; } = true;

  [ObservableProperty]
  public partial Color CrosshairColor { get; set; } = CameraCrosshairDefinitions.DefaultColor;

  public RangeValue<int> Scale { get; }

  public RangeValue<int> Pan { get; }

  public RangeValue<int> Tilt { get; }

  /// <summary>
  /// Width over height of the target display, e.g. 1920×1080 gives about 1.78, while 1080×1920
  /// gives 0.5625, which makes IsMonitorPortrait true.
  /// </summary>
  public double MonitorAspectRatio =>
    _controller.TryGetTargetBounds(out var bounds) && bounds.Width > 0 && bounds.Height > 0
      ? bounds.Width / bounds.Height
      : _fallbackAspectRatio;

  public bool IsMonitorPortrait => MonitorAspectRatio < 1;

  public bool IsOffered => _controller.IsOffered;

  public bool IsAvailable => _controller.IsAvailable;

  /// <summary>
  /// Pan and tilt share one percent range; the callback ignores the new value and reads both
  /// sliders, so the controller always receives a full X and Y pair.
  /// </summary>
  private RangeValue<int> CreatePositionRange(double normalizedValue) =>
    new(
      CameraCrosshairDefinitions.ToPercent(normalizedValue),
      minimum: CameraCrosshairDefinitions.MinPositionPercent,
      maximum: CameraCrosshairDefinitions.MaxPositionPercent,
      step: CameraCrosshairDefinitions.PositionStepPercent,
      onValueChanged: _ => MoveOverlayToSliderPosition());

  internal void NotifyDisplayChanged() => _controller.NotifyDisplayChanged();

  /// <summary>
  /// The snapshot is taken before unlocking so it holds the pre-edit state; a second BeginEdit
  /// overwrites it.
  /// </summary>
  internal void BeginEdit() {
    _editSnapshot = (_controller.NormalizedX, _controller.NormalizedY, _controller.Scale);
    IsLocked = false;
  }

  /// <summary>
  /// Scale is saved as it changes, so the commit only needs to store the controller's current
  /// position.
  /// </summary>
  internal void CommitEdit() {
    _editSnapshot = null;
    IsLocked = true;
    PersistPosition(_controller.NormalizedX, _controller.NormalizedY);
  }

  /// <summary>
  /// Relocks even without a snapshot; otherwise scale is restored through the slider range and
  /// position through SetPosition.
  /// </summary>
  internal void CancelEdit() {
    IsLocked = true;
    if (_editSnapshot is not { } snapshot) {
      return;
    }

    _editSnapshot = null;
    Scale.Value = CameraCrosshairDefinitions.ToPercent(snapshot.Scale);
    SetPosition(snapshot.X, snapshot.Y);
  }

  private void OnScaleChanged(int scalePercent) {
    // Clamped after conversion, so neither the controller nor the stored Scale goes outside the
    // allowed range.
    var scale = CameraCrosshairDefinitions.ClampScale(CameraCrosshairDefinitions.FromPercent(scalePercent));
    _controller.SetScale(scale);
    UpdateSettings(settings => settings with { Scale = scale });
  }

  [RelayCommand]
  private void ResetToCenter() {
    // The centre percent is converted once and used for both axes.
    var center = CameraCrosshairDefinitions.FromPercent(CameraCrosshairDefinitions.CenterPositionPercent);
    SetPosition(center, center);
  }

  [RelayCommand]
  private void ResetAppearance() {
    // Reset goes through Scale and CrosshairColor, so their change handlers update the controller
    // and the settings; position is left alone.
    Scale.Value = CameraCrosshairDefinitions.DefaultScalePercent;
    CrosshairColor = CameraCrosshairDefinitions.DefaultColor;
  }

  private void MoveOverlayToSliderPosition() {
    // While the sliders are being synced from the overlay, this returns early so the controller's
    // own events do not echo back as new SetNormalizedPosition calls.
    if (_isSyncingPosition) {
      return;
    }

    _controller.SetNormalizedPosition(
      CameraCrosshairDefinitions.FromPercent(Pan.Value),
      CameraCrosshairDefinitions.FromPercent(Tilt.Value));
  }

  private void SetPosition(double x, double y) {
    // Sliders are updated first under the guard, then the controller, then settings; this avoids a
    // call with a new pan but an old tilt.
    SyncPositionFromOverlay(x, y);
    _controller.SetNormalizedPosition(x, y);
    PersistPosition(x, y);
  }

  /// <summary>
  /// Moved only updates the sliders, while Changed below also saves the position.
  /// </summary>
  private void OnNormalizedPositionMoved(object? sender, (double X, double Y) position) =>
    SyncPositionFromOverlay(position.X, position.Y);

  private void OnNormalizedPositionChanged(object? sender, (double X, double Y) position) {
    SyncPositionFromOverlay(position.X, position.Y);
    PersistPosition(position.X, position.Y);
  }

  private void OnTargetDisplayChanged(object? sender, EventArgs e) {
    OnPropertyChanged(nameof(MonitorAspectRatio));
    OnPropertyChanged(nameof(IsMonitorPortrait));
  }

  private void OnAvailabilityChanged(object? sender, EventArgs e) {
    OnPropertyChanged(nameof(IsOffered));
    OnPropertyChanged(nameof(IsAvailable));
  }

  private void SyncPositionFromOverlay(double x, double y) {
    _isSyncingPosition = true;
    try {
      // Values are clamped to 0..1 first, e.g. 1.2 shows as the percent for 1.0; the finally
      // clears the guard even if a setter throws.
      Pan.Value = CameraCrosshairDefinitions.ToPercent(Math.Clamp(x, 0, 1));
      Tilt.Value = CameraCrosshairDefinitions.ToPercent(Math.Clamp(y, 0, 1));
    } finally {
      _isSyncingPosition = false;
    }
  }

  private void PersistPosition(double x, double y) => UpdateSettings(settings => settings with { X = x, Y = y });

  /// <summary>
  /// Read-modify-write on the stored record keeps fields that update does not touch; each call does
  /// its own Get and Set.
  /// </summary>
  private void UpdateSettings(Func<CameraCrosshairSettings, CameraCrosshairSettings> update) {
    var setting = Settings.CameraCrosshair.WithScope(_deviceScopeKey);
    var settings = _settingsService.Get<CameraCrosshairSettings>(setting);
    _settingsService.Set(setting, update(settings));
  }

  partial void OnIsEnabledChanged(bool value) {
    UpdateSettings(settings => settings with { IsEnabled = value });
    _controller.SetEnabled(value);
  }

  partial void OnIsLockedChanged(bool value) => _controller.SetLocked(value);

  partial void OnCrosshairColorChanged(Color value) {
    _controller.SetColor(value);
    UpdateSettings(settings => settings with { Color = value });
  }

  /// <summary>
  /// Unhooks the same four handlers attached in the constructor, then disposes the owned
  /// controller.
  /// </summary>
  public void Dispose() {
    _controller.NormalizedPositionChanged -= OnNormalizedPositionChanged;
    _controller.NormalizedPositionMoved -= OnNormalizedPositionMoved;
    _controller.TargetDisplayChanged -= OnTargetDisplayChanged;
    _controller.AvailabilityChanged -= OnAvailabilityChanged;
    _controller.Dispose();
  }
}

/// <summary>
///     Creates the view model for a prompter's camera crosshair. Builds the crosshair controller
///     and hands it to the view model, which owns it from then on.
/// </summary>
internal class CameraCrosshairViewModelFactory : ICameraCrosshairViewModelFactory {
  private readonly IDisplayAreaService _displayAreaService;
  private readonly BaseClasses.WinUI.Wrappers.IDispatcherQueueWrapper _dispatcherQueueWrapper;
  private readonly ISettingsService _settingsService;
  private readonly ICrosshairOverlayWindowFactory _windowFactory;
  private readonly ILoggerFactory _loggerFactory;

  public CameraCrosshairViewModelFactory(
    IDisplayAreaService displayAreaService,
    BaseClasses.WinUI.Wrappers.IDispatcherQueueWrapper dispatcherQueueWrapper,
    ISettingsService settingsService,
    ICrosshairOverlayWindowFactory windowFactory,
    ILoggerFactory loggerFactory) {
    _displayAreaService = displayAreaService;
    _dispatcherQueueWrapper = dispatcherQueueWrapper;
    _settingsService = settingsService;
    _windowFactory = windowFactory;
    _loggerFactory = loggerFactory;
  }

  /// <summary>
  /// Builds a new controller on each call; serialNumber becomes the view model's device scope key
  /// for settings.
  /// </summary>
  public CameraCrosshairViewModel Create(
    IPrompterDisplay prompterDisplay,
    string serialNumber,
    PrompterWindowController prompterWindowController,
    DisplaySettingsViewModel displaySettings) {
    var controller = new CameraCrosshairController(
      prompterDisplay,
      prompterWindowController,
      displaySettings,
      _displayAreaService,
      _windowFactory,
      _dispatcherQueueWrapper,
      _loggerFactory.CreateLogger<CameraCrosshairController>());
    return new CameraCrosshairViewModel(_settingsService, serialNumber, controller);
  }
}
