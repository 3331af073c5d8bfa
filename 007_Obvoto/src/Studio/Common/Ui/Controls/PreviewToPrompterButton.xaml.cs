/*
 * A toggle control that starts or stops camera previews on prompters through a service, and draws
 * one of three button variants from that service's state. Property changes, Loaded and the
 * service's StateChanged event all lead to Refresh. Refresh rebuilds visibility, enabled state,
 * tooltip, icon and the endpoint flyout from scratch, because the control keeps no state of its
 * own. One field records which service instance has the handler attached, so that swapping the
 * service or unloading detaches it first. Clicks call the service's toggle, start or retarget
 * methods without awaiting them, and the service's next state change re-renders the control.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using System.Collections.ObjectModel;

namespace Obvoto.Studio.Common.Ui.Controls;

/// <summary>
/// Starts or stops sending camera previews to prompters.
/// <see cref="Mode"/> selects the pivot: in Cameras mode the listed endpoints are cameras and
/// <see cref="PrompterId"/> is the context (<see cref="CameraId"/> is ignored); otherwise the
/// listed endpoints are prompters and <see cref="CameraId"/> is the context.
/// </summary>
/// <remarks>
/// Stateless view over <see cref="IPreviewToPrompterService"/>: it re-renders whenever the
/// service reports a state change.
/// </remarks>
public sealed partial class PreviewToPrompterButton : UserControl
{
    /// <summary>
    /// Holds the service instance that currently has OnStateChanged attached, or null when none
    /// does. It is kept apart from Service so the handler can still be removed from the old
    /// instance after Service has already been replaced.
    /// </summary>
    private IPreviewToPrompterService? _observedService;

    /// <summary>
    /// Setting this property goes through OnServiceChanged, which re-subscribes and then
    /// re-renders.
    /// </summary>
    public static readonly DependencyProperty ServiceProperty = DependencyProperty.Register(
        nameof(Service), typeof(IPreviewToPrompterService), typeof(PreviewToPrompterButton),
        new PropertyMetadata(null, OnServiceChanged));

    /// <summary>
    /// Mode defaults to Prompters, so unless it is set to Cameras the control lists prompters and
    /// acts for CameraId.
    /// </summary>
    public static readonly DependencyProperty ModeProperty = DependencyProperty.Register(
        nameof(Mode), typeof(PreviewToPrompterPickerMode), typeof(PreviewToPrompterButton),
        new PropertyMetadata(PreviewToPrompterPickerMode.Prompters, OnScopeChanged));

    public static readonly DependencyProperty CameraIdProperty = DependencyProperty.Register(
        nameof(CameraId), typeof(string), typeof(PreviewToPrompterButton), new PropertyMetadata(null, OnScopeChanged));

    public static readonly DependencyProperty PrompterIdProperty = DependencyProperty.Register(
        nameof(PrompterId), typeof(string), typeof(PreviewToPrompterButton), new PropertyMetadata(null, OnScopeChanged));

    public static readonly DependencyProperty IsSubtleProperty = DependencyProperty.Register(
        nameof(IsSubtle), typeof(bool), typeof(PreviewToPrompterButton), new PropertyMetadata(false, OnIsSubtleChanged));

    /// <summary>
    /// Mode, CameraId and PrompterId share this handler. Every displayed value is derived on
    /// demand, so a scope change only needs a re-render.
    /// </summary>
    private static void OnScopeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is PreviewToPrompterButton button)
        {
            button.Refresh();
        }
    }

    private static void OnIsSubtleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not PreviewToPrompterButton button)
        {
            return;
        }

        // Swap the split button to the subtle style from the control's resources.
        if (button.IsSubtle)
        {
            // The style comes from this control's own Resources and is cast directly to Style.
            button.PreviewToPrompter_SplitButton.Style = (Style)button.Resources["SubtleSplitButtonStyle"];
        }
        else
        {
            // ClearValue drops the local value, so the split button falls back to its default
            // style instead of being given a null style.
            button.PreviewToPrompter_SplitButton.ClearValue(FrameworkElement.StyleProperty);
        }

        // A re-render is also needed here because IsSubtle chooses between the plain and subtle
        // single-button variants in Refresh.
        button.Refresh();
    }

    public PreviewToPrompterButton()
    {
        InitializeComponent();
        // Subscribe does nothing while IsLoaded is false, so attaching is deferred to Loaded.
        // Unloaded detaches, so the service event stops calling into a control that is off the
        // tree.
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    /// <summary>
    /// True when the control acts for the prompter given by <see cref="PrompterId"/> and
    /// lists cameras; false when it acts for <see cref="CameraId"/> and lists prompters.
    /// </summary>
    private bool IsPrompterPage => Mode == PreviewToPrompterPickerMode.Cameras;

    public IPreviewToPrompterService? Service
    {
        get => (IPreviewToPrompterService?)GetValue(ServiceProperty);
        set => SetValue(ServiceProperty, value);
    }

    public PreviewToPrompterPickerMode Mode
    {
        get => (PreviewToPrompterPickerMode)GetValue(ModeProperty);
        set => SetValue(ModeProperty, value);
    }

    public string? CameraId
    {
        get => (string?)GetValue(CameraIdProperty);
        set => SetValue(CameraIdProperty, value);
    }

    public string? PrompterId
    {
        get => (string?)GetValue(PrompterIdProperty);
        set => SetValue(PrompterIdProperty, value);
    }

    public bool IsSubtle
    {
        get => (bool)GetValue(IsSubtleProperty);
        set => SetValue(IsSubtleProperty, value);
    }

    /// <summary>
    /// Chooses between two glyph codes based on IsActive, and ApplyState reads it on each refresh.
    /// </summary>
    public string IconGlyph => IsActive ? "\uEBA5" : "\uEBAA";

    /// <summary>
    /// A null result makes ApplyState clear the icon foreground so it inherits the default colour.
    /// </summary>
    public Brush? IconBrush => IsActive ? Application.Current.Resources["AccentTextFillColorPrimaryBrush"] as Brush : null;

    public string ToolTipText
    {
        get
        {
            // With no service the tooltip is empty, whereas Blocker falls back to NoCamera in the
            // same case.
            if (Service is null)
            {
                return string.Empty;
            }

            if (IsActive)
            {
                return LocalizedString.Get("PreviewToPrompter_Stop");
            }

            // This is reached only when nothing is running. Blocker None, or any value not listed
            // here, gives the Send text.
            return Blocker switch
            {
                PreviewToPrompterBlocker.NoCamera => LocalizedString.Get("PreviewToPrompter_Disabled_NoCamera"),
                PreviewToPrompterBlocker.NoPrompter => LocalizedString.Get("PreviewToPrompter_Disabled_NoPrompter"),
                PreviewToPrompterBlocker.CameraInUse => LocalizedString.Get("PreviewToPrompter_Disabled_CameraInUse"),
                PreviewToPrompterBlocker.CameraUnavailable => LocalizedString.Get("PreviewToPrompter_Disabled_CameraUnavailable"),
                PreviewToPrompterBlocker.NoPreview => LocalizedString.Get("PreviewToPrompter_Disabled_NoPreview"),
                PreviewToPrompterBlocker.PrompterUnavailable => LocalizedString.Get("PreviewToPrompter_Disabled_PrompterUnavailable"),
                _ => LocalizedString.Get("PreviewToPrompter_Send")
            };
        }
    }

    /// <summary>
    /// With no service this reports NoCamera. On the prompter page it asks about PrompterId,
    /// otherwise about CameraId.
    /// </summary>
    private PreviewToPrompterBlocker Blocker => Service is null
        ? PreviewToPrompterBlocker.NoCamera
        : IsPrompterPage
            ? Service.GetBlockerOnPrompter(PrompterId)
            : Service.GetBlocker(CameraId);

    /// <summary>
    /// A running session can always be stopped even when a blocker is present, but starting one
    /// requires Blocker None. While the service is busy, no variant is enabled.
    /// </summary>
    private bool IsToggleEnabled => Service is not null
        && !Service.IsBusy
        && (IsActive || Blocker == PreviewToPrompterBlocker.None);

    /// <summary>
    /// The comparison with true maps a null service to false.
    /// </summary>
    private bool IsActive => IsPrompterPage
        ? Service?.IsActiveOn(PrompterId) == true
        : Service?.IsActiveFor(CameraId) == true;

    /// <summary>
    /// The listed endpoints are always the opposite kind from the context id: cameras for a
    /// prompter, prompters for a camera.
    /// </summary>
    private ReadOnlyObservableCollection<PreviewToPrompterEndpoint>? Endpoints => IsPrompterPage
        ? Service?.Cameras
        : Service?.Prompters;

    private static void OnServiceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not PreviewToPrompterButton button)
        {
            return;
        }

        // Detach from the old instance held in _observedService before attaching to the new one.
        // If the control is not loaded yet, Subscribe does nothing and OnLoaded attaches later.
        button.Unsubscribe();
        button.Subscribe();
        button.Refresh();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        Subscribe();
        Refresh();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        Unsubscribe();
    }

    private void Subscribe()
    {
        // The reference check stops a second attach when Loaded runs while the same instance is
        // already observed, for example after OnServiceChanged subscribed it.
        if (!IsLoaded || Service is null || ReferenceEquals(_observedService, Service))
        {
            return;
        }

        _observedService = Service;
        _observedService.StateChanged += OnStateChanged;
    }

    private void Unsubscribe()
    {
        if (_observedService is null)
        {
            return;
        }

        _observedService.StateChanged -= OnStateChanged;
        _observedService = null;
    }

    private void OnStateChanged(object? sender, EventArgs e)
    {
        // Marshal back to the UI thread before touching the tree.
        DispatcherQueue.TryEnqueue(Refresh);
    }

    private void Refresh()
    {
        // A missing service or an empty list gives 0, which collapses the whole control.
        var candidateCount = Endpoints?.Count ?? 0;
        Visibility = candidateCount > 0 ? Visibility.Visible : Visibility.Collapsed;

        // One candidate: a plain toggle button (regular or subtle). Several: the split button,
        // whose chevron lists the candidates. Exactly one variant is visible at a time.
        var hasMany = candidateCount > 1;
        // For example, one candidate with IsSubtle false shows the plain button. Three candidates
        // show the split button whatever IsSubtle is, since IsSubtle then only changes the split
        // button's style.
        PreviewToPrompter_Button.Visibility = !hasMany && !IsSubtle ? Visibility.Visible : Visibility.Collapsed;
        PreviewToPrompter_SubtleButtonHost.Visibility = !hasMany && IsSubtle ? Visibility.Visible : Visibility.Collapsed;
        PreviewToPrompter_SplitButton.Visibility = hasMany ? Visibility.Visible : Visibility.Collapsed;

        // The tooltip is computed once because ToolTipText queries the service several times.
        var toolTip = ToolTipText;
        ToolTipService.SetToolTip(PreviewToPrompter_TooltipHost, toolTip);
        // All three variants are updated, not just the visible one, so any variant shows current
        // state as soon as its visibility flips.
        ApplyState(PreviewToPrompter_Button, PreviewToPrompter_ButtonIcon, PreviewToPrompter_ButtonProgress, toolTip);
        ApplyState(PreviewToPrompter_SubtleButton, PreviewToPrompter_SubtleButtonIcon, PreviewToPrompter_SubtleButtonProgress, toolTip);
        ApplyState(PreviewToPrompter_SplitButton, PreviewToPrompter_SplitButtonIcon, PreviewToPrompter_SplitButtonProgress, toolTip);
        // The flyout is rebuilt on every refresh, so checked and enabled rows follow the service.
        // With a single candidate the flyout is removed.
        PreviewToPrompter_SplitButton.Flyout = hasMany ? BuildFlyout() : null;
    }

    private void ApplyState(Control button, FontIcon icon, ProgressRing progress, string tooltip)
    {
        button.IsEnabled = IsToggleEnabled;
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(button, tooltip);
        icon.Glyph = IconGlyph;

        // While the service is busy, the progress ring replaces the icon.
        var busy = Service?.IsBusy == true;
        icon.Visibility = busy ? Visibility.Collapsed : Visibility.Visible;
        progress.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        progress.IsActive = busy;

        if (IconBrush is { } iconBrush)
        {
            icon.Foreground = iconBrush;
        }
        else
        {
            icon.ClearValue(IconElement.ForegroundProperty);
        }
    }

    private MenuFlyout? BuildFlyout()
    {
        if (Service is null || Endpoints is not { } endpoints)
        {
            return null;
        }

        // The checked row is the service's current selection for the listed endpoint kind.
        var selection = IsPrompterPage ? Service.SelectedCameraId : Service.SelectedPrompterId;
        // Items that share a GroupName form one exclusive radio group, and each endpoint kind uses
        // its own name.
        var groupName = IsPrompterPage ? "PreviewToPrompterCameras" : "PreviewToPrompterPrompters";

        // A new flyout with new items and click handlers is created on each call, replacing the
        // previous one.
        var flyout = new MenuFlyout();
        foreach (var endpoint in endpoints)
        {
            var item = new RadioMenuFlyoutItem
            {
                Text = endpoint.Name,
                GroupName = groupName,
                IsChecked = endpoint.Id == selection,
                // Ineligible endpoints stay listed but disabled.
                IsEnabled = endpoint.IsEligible,
                Tag = endpoint.Id,
            };
            item.Click += OnEndpointClicked;
            flyout.Items.Add(item);
        }

        return flyout;
    }

    private void OnEndpointClicked(object sender, RoutedEventArgs e)
    {
        // Only items whose Tag is a string id are acted on, and any other sender is ignored.
        if (Service is null || sender is not RadioMenuFlyoutItem { Tag: string id })
        {
            return;
        }

        if (IsPrompterPage)
        {
            // On the prompter page the listed rows are cameras, so a click changes the selected
            // camera.
            Service.SelectedCameraId = id;

            // While running, restart on this control's prompter with the newly selected camera.
            if (IsActive && PrompterId is { } promptedPrompterId)
            {
                // The call is not awaited, and the service's StateChanged event drives the
                // re-render that follows.
                _ = Service.StartOnPrompterAsync(promptedPrompterId);
            }
        }
        else
        {
            Service.SelectedPrompterId = id;

            // While running, retarget to the newly selected prompter.
            if (IsActive)
            {
                _ = Service.RetargetAsync();
            }
        }
    }

    private void OnPrimaryClicked(SplitButton sender, SplitButtonClickEventArgs args) => Toggle();

    private void OnButtonClicked(object sender, RoutedEventArgs e) => Toggle();

    /// <summary>
    /// The toggle is scoped to CameraId on the camera page and to PrompterId on the prompter page.
    /// </summary>
    private void Toggle()
    {
        if (Service is null)
        {
            return;
        }

        if (!IsPrompterPage)
        {
            _ = Service.ToggleAsync(CameraId);
            return;
        }

        _ = Service.ToggleOnPrompterAsync(PrompterId);
    }
}
