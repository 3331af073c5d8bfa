namespace Obvoto.Studio.Common.Ui;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using System.Windows.Input;

/// <summary>
/// Provides a settings section that renders as either a fixed header panel or a collapsible expander.
/// </summary>
public sealed class DeviceSettingsGroup : Expander
{
    public DeviceSettingsGroup()
    {
        // The template is looked up by this type, so a style keyed on DeviceSettingsGroup must
        // exist or the control renders without its header parts.
        DefaultStyleKey = typeof(DeviceSettingsGroup);
        // Starts expanded so a fixed, non-collapsible group shows its content from the first
        // layout pass.
        ControlStyleFixer.SetFixExpanderInitialExpanded(this, expanded: true);

        // Labels are filled from localized resources here, so a value set in markup or by binding
        // replaces them afterwards.
        RestoreDefaultsLabel = LocalizedString.Get("SettingsGroup_RestoreDefaults");
        LockLabel = LocalizedString.Get("SettingsGroup_Lock");
    }

    public static readonly DependencyProperty IsCollapsibleProperty =
        DependencyProperty.Register(
            nameof(IsCollapsible),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(false, OnIsCollapsibleChanged));

    public static readonly DependencyProperty IsDividerVisibleProperty =
        DependencyProperty.Register(
            nameof(IsDividerVisible),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(false));

    public static readonly DependencyProperty RestoreDefaultsCommandProperty =
        DependencyProperty.Register(
            nameof(RestoreDefaultsCommand),
            typeof(ICommand),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(null));

    public static readonly DependencyProperty HasRestoreDefaultsProperty =
        DependencyProperty.Register(
            nameof(HasRestoreDefaults),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(false));

    public static readonly DependencyProperty RestoreDefaultsLabelProperty =
        DependencyProperty.Register(
            nameof(RestoreDefaultsLabel),
            typeof(string),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(string.Empty));

    /// <summary>
    /// Changing the prefix re-applies ids at once, but the template parts only exist after
    /// OnApplyTemplate, which applies them again.
    /// </summary>
    public static readonly DependencyProperty AutomationIdPrefixProperty =
        DependencyProperty.Register(
            nameof(AutomationIdPrefix),
            typeof(string),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(string.Empty, OnAutomationIdPrefixChanged));

    /// <summary>
    /// HasToggle, IsToggled and HideOnDisabled share one callback because any of them can change
    /// whether the group must follow the toggle.
    /// </summary>
    public static readonly DependencyProperty HasToggleProperty =
        DependencyProperty.Register(
            nameof(HasToggle),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(false, OnToggleRelatedPropertyChanged));

    public static readonly DependencyProperty IsToggledProperty =
        DependencyProperty.Register(
            nameof(IsToggled),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(false, OnToggleRelatedPropertyChanged));

    public static readonly DependencyProperty HideOnDisabledProperty =
        DependencyProperty.Register(
            nameof(HideOnDisabled),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(false, OnToggleRelatedPropertyChanged));

    public static readonly DependencyProperty HasLockProperty =
        DependencyProperty.Register(
            nameof(HasLock),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(false));

    public static readonly DependencyProperty IsLockedProperty =
        DependencyProperty.Register(
            nameof(IsLocked),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(false));

    /// <summary>
    /// Defaults to true, unlike the other flags, so a lock button is usable unless explicitly
    /// disabled.
    /// </summary>
    public static readonly DependencyProperty IsLockEnabledProperty =
        DependencyProperty.Register(
            nameof(IsLockEnabled),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(true));

    public static readonly DependencyProperty LockLabelProperty =
        DependencyProperty.Register(
            nameof(LockLabel),
            typeof(string),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty HasRefocusProperty =
        DependencyProperty.Register(
            nameof(HasRefocus),
            typeof(bool),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(false));

    public static readonly DependencyProperty RefocusCommandProperty =
        DependencyProperty.Register(
            nameof(RefocusCommand),
            typeof(ICommand),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(null));

    public static readonly DependencyProperty RefocusLabelProperty =
        DependencyProperty.Register(
            nameof(RefocusLabel),
            typeof(string),
            typeof(DeviceSettingsGroup),
            new PropertyMetadata(string.Empty));

    /// <summary>
    ///     Gets or sets a value indicating whether the group renders as an Expander.
    ///     When false, the group renders as a fixed header panel with always-visible content.
    /// </summary>
    public bool IsCollapsible
    {
        get => (bool)GetValue(IsCollapsibleProperty);
        set => SetValue(IsCollapsibleProperty, value);
    }

    /// <summary>
    ///     Gets or sets a value indicating whether a divider is rendered in the header row.
    /// </summary>
    public bool IsDividerVisible
    {
        get => (bool)GetValue(IsDividerVisibleProperty);
        set => SetValue(IsDividerVisibleProperty, value);
    }

    /// <summary>
    ///     Gets or sets the command executed by the restore defaults action.
    /// </summary>
    public ICommand RestoreDefaultsCommand
    {
        get => (ICommand)GetValue(RestoreDefaultsCommandProperty);
        set => SetValue(RestoreDefaultsCommandProperty, value);
    }

    /// <summary>
    ///     Gets or sets a value indicating whether a restore defaults action is available.
    /// </summary>
    public bool HasRestoreDefaults
    {
        get => (bool)GetValue(HasRestoreDefaultsProperty);
        set => SetValue(HasRestoreDefaultsProperty, value);
    }

    /// <summary>
    ///     Gets or sets the tooltip and accessible name text for the restore defaults action.
    /// </summary>
    public string RestoreDefaultsLabel
    {
        get => (string)GetValue(RestoreDefaultsLabelProperty);
        set => SetValue(RestoreDefaultsLabelProperty, value);
    }

    /// <summary>
    ///     Gets or sets a base that's used to generate automation IDs for the inner controls of this group.
    ///     The group is expected to display the header, action buttons (restore defaults, lock, refocus) and a toggle switch.
    /// </summary>
    public string AutomationIdPrefix
    {
        get => (string)GetValue(AutomationIdPrefixProperty);
        set => SetValue(AutomationIdPrefixProperty, value);
    }

    /// <summary>
    ///     Gets or sets a value indicating whether a toggle switch is rendered in the header row.
    /// </summary>
    public bool HasToggle
    {
        get => (bool)GetValue(HasToggleProperty);
        set => SetValue(HasToggleProperty, value);
    }

    /// <summary>
    ///     Gets or sets a value indicating whether the toggle switch is in the on position.
    ///     Only meaningful when <see cref="HasToggle" /> is true.
    /// </summary>
    public bool IsToggled
    {
        get => (bool)GetValue(IsToggledProperty);
        set => SetValue(IsToggledProperty, value);
    }

    /// <summary>
    ///     Gets or sets a value indicating whether to collapse the settings group when IsToggled is false.
    ///     Only meaningful when <see cref="HasToggle" /> is true.
    /// </summary>
    public bool HideOnDisabled
    {
        get => (bool)GetValue(HideOnDisabledProperty);
        set => SetValue(HideOnDisabledProperty, value);
    }

    /// <summary>
    ///     Gets or sets a value indicating whether a lock button is rendered in the header row.
    /// </summary>
    public bool HasLock
    {
        get => (bool)GetValue(HasLockProperty);
        set => SetValue(HasLockProperty, value);
    }

    /// <summary>
    ///     Gets or sets a value indicating whether the lock button in header row is locked.
    /// </summary>
    public bool IsLocked
    {
        get => (bool)GetValue(IsLockedProperty);
        set => SetValue(IsLockedProperty, value);
    }

    /// <summary>
    ///     Gets or sets a value indicating whether the lock button in header row is enabled.
    /// </summary>
    public bool IsLockEnabled
    {
        get => (bool)GetValue(IsLockEnabledProperty);
        set => SetValue(IsLockEnabledProperty, value);
    }

    /// <summary>
    ///     Gets or sets the tooltip and accessible name text for the lock action.
    /// </summary>
    public string LockLabel
    {
        get => (string)GetValue(LockLabelProperty);
        set => SetValue(LockLabelProperty, value);
    }

    /// <summary>
    ///     Gets or sets a value indicating whether a refocus button is rendered in the header row.
    /// </summary>
    public bool HasRefocus
    {
        get => (bool)GetValue(HasRefocusProperty);
        set => SetValue(HasRefocusProperty, value);
    }

    /// <summary>
    ///     Gets or sets the command executed by the refocus action.
    /// </summary>
    public ICommand RefocusCommand
    {
        get => (ICommand)GetValue(RefocusCommandProperty);
        set => SetValue(RefocusCommandProperty, value);
    }

    /// <summary>
    ///     Gets or sets the tooltip and accessible name text for the refocus action.
    /// </summary>
    public string RefocusLabel
    {
        get => (string)GetValue(RefocusLabelProperty);
        set => SetValue(RefocusLabelProperty, value);
    }

    /// <summary>
    ///     When invoked, syncs automation ids, the expanded state and the header's visual state with the applied template.
    /// </summary>
    protected override void OnApplyTemplate()
    {
        // The order matters: ids and expanded state are set before the header visual state, which
        // reads IsExpanded.
        base.OnApplyTemplate();
        UpdateAutomationIds();
        UpdateExpandedState();
        UpdateHeaderVisualState();
    }

    private static void OnAutomationIdPrefixChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
    {
        ((DeviceSettingsGroup)dependencyObject).UpdateAutomationIds();
    }

    private static void OnIsCollapsibleChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
    {
        ((DeviceSettingsGroup)dependencyObject).UpdateExpandedState();
    }

    private static void OnToggleRelatedPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
    {
        ((DeviceSettingsGroup)dependencyObject).UpdateExpandedState();
    }

    private void UpdateAutomationIds()
    {
        // An empty or whitespace prefix leaves every id untouched, including ids already set on
        // the parts by an earlier prefix.
        if (string.IsNullOrWhiteSpace(AutomationIdPrefix))
        {
            return;
        }

        // Collapsible and fixed variants of a part get the same suffix, so the same automation id
        // works whichever layout is shown.
        AutomationProperties.SetAutomationId(this, AutomationIdPrefix);
        SetAutomationId("HeaderText", "Header");
        SetAutomationId("CollapsibleRestoreDefaultsButton", "RestoreDefaults");
        SetAutomationId("FixedRestoreDefaultsButton", "RestoreDefaults");
        SetAutomationId("CollapsibleLockToggleButton", "Lock");
        SetAutomationId("FixedLockToggleButton", "Lock");
        SetAutomationId("CollapsibleRefocusButton", "Refocus");
        SetAutomationId("FixedRefocusButton", "Refocus");
        SetAutomationId("CollapsibleToggleSwitch", "Toggle");
        SetAutomationId("FixedToggleSwitch", "Toggle");
    }

    private void SetAutomationId(string templatePartName, string suffix)
    {
        // Parts missing from the template are skipped, so a template without a given button still
        // works.
        if (GetTemplateChild(templatePartName) is DependencyObject part)
        {
            // With prefix "Camera", the lock button gets the id "Camera_Lock".
            AutomationProperties.SetAutomationId(part, AutomationIdPrefix + "_" + suffix);
        }
    }

    private void UpdateHeaderVisualState()
    {
        if (GetTemplateChild("ExpanderHeader") is ToggleButton header)
        {
            // The header's own template must be applied before its visual states can be entered.
            header.ApplyTemplate();

            // Without transitions, so a group restored as expanded shows the checked header
            // immediately instead of animating.
            _ = VisualStateManager.GoToState(header, IsExpanded ? "Checked" : "Normal", false);
        }
    }

    // Disabled toggle collapses the group instead of showing an empty expanded card, keeping the sync one-way so manual expansion isn't fought.
    private void UpdateExpandedState()
    {
        // When the toggle drives visibility, IsCollapsible is ignored and the expanded state only
        // ever follows IsToggled.
        if (HideOnDisabled && HasToggle)
        {
            // Writing only on a difference avoids raising expansion changes when the state already
            // matches.
            if (IsExpanded != IsToggled)
            {
                IsExpanded = IsToggled;
            }
        }
        else if (!IsCollapsible && !IsExpanded)
        {
            // A fixed group can't stay collapsed; this only forces expansion and never collapses,
            // leaving user expansion alone.
            IsExpanded = true;
        }
    }
}
