using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.WaveLink.Views.Resources.Behaviors;

/// <summary>
/// Behavior for handling NavigationViewItem-specific compact mode logic, including text wrapping and tooltips.
/// </summary>
public sealed class NavigationItemCompactModeBehavior : Behavior<NavigationViewItem>
{
    private NavigationView? _navigationView;
    private long _isCompactModeToken;

    /// <inheritdoc />
    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.Loaded += OnLoaded;
    }

    /// <inheritdoc />
    protected override void OnDetaching()
    {
        AssociatedObject.Loaded -= OnLoaded;

        if (_navigationView is not null)
        {
            // Unregister on the same NavigationView instance that registered, before dropping the
            // reference.
            _navigationView.UnregisterPropertyChangedCallback(NavigationViewCompactBehavior.IsCompactModeProperty, _isCompactModeToken);
            _navigationView = null;
        }

        base.OnDetaching();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The ancestor NavigationView can only be looked up once the item is in the visual tree,
        // so this waits for Loaded instead of OnAttached.
        _navigationView = AssociatedObject.FindAscendant<NavigationView>();

        if (_navigationView is not null)
        {
            // The token is stored so OnDetaching can remove this exact callback.
            _isCompactModeToken = _navigationView.RegisterPropertyChangedCallback(
                NavigationViewCompactBehavior.IsCompactModeProperty,
                OnIsCompactModeChanged);

            // This applies the current state right away, since the callback fires only on later
            // changes.
            UpdateCompactMode();
        }
    }

    private void OnIsCompactModeChanged(DependencyObject sender, DependencyProperty dp)
    {
        UpdateCompactMode();
    }

    private void UpdateCompactMode()
    {
        if (_navigationView is null)
        {
            return;
        }

        var isCompact = NavigationViewCompactBehavior.GetIsCompactMode(_navigationView);
        UpdateTextWrapping(isCompact);
        UpdateTooltip(isCompact);
    }

    private void UpdateTextWrapping(bool isCompact)
    {
        // The named part exists only once the item's template is applied. If it or its TextBlock
        // is not found, the wrapping is left as it was.
        var contentPresenter = AssociatedObject.FindDescendant<ContentPresenter>(c => c.Name == "ContentPresenter");

        if (contentPresenter is not null)
        {
            var textBlock = contentPresenter.FindDescendant<TextBlock>();
            if (textBlock is not null)
            {
                // In compact mode the label is kept on one line so it does not wrap into the
                // narrow pane. In expanded mode it may wrap.
                textBlock.TextWrapping = isCompact ? TextWrapping.NoWrap : TextWrapping.Wrap;
            }
        }
    }

    private void UpdateTooltip(bool isCompact)
    {
        // Check if compact mode tooltips are enabled for this item
        if (!NavigationViewCompactBehavior.GetEnableCompactModeTooltip(AssociatedObject))
        {
            return;
        }

        // Only set tooltip if content is not already text and we're in compact mode
        if (AssociatedObject.Content is string or TextBlock)
        {
            return;
        }

        if (isCompact)
        {
            // Try to get tooltip text from the AutomationProperties.Name
            var tooltipText = GetTooltipTextFromAutomationProperties();

            // If no name is found, an existing tooltip is left in place rather than cleared.
            if (!string.IsNullOrEmpty(tooltipText))
            {
                ToolTipService.SetToolTip(AssociatedObject, tooltipText);
            }
        }
        else
        {
            // Remove tooltip in expanded mode when enabled
            ToolTipService.SetToolTip(AssociatedObject, null!);
        }
    }

    private string? GetTooltipTextFromAutomationProperties()
    {
        // First, try to get the name from AutomationProperties.Name
        var automationName = AutomationProperties.GetName(AssociatedObject);
        if (!string.IsNullOrEmpty(automationName))
        {
            return automationName;
        }

        // As a fallback, try to get from AutomationProperties.LabeledBy TextBlock
        if (AutomationProperties.GetLabeledBy(AssociatedObject) is TextBlock textBlock)
        {
            // This may return an empty string, which the caller treats the same as no text.
            return textBlock.Text;
        }

        return null;
    }
}
