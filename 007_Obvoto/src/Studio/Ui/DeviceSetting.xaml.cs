using System.Windows.Input;
using Obvoto.Studio.Common.Ui;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Markup;

namespace Obvoto.Studio.Ui;

[ContentProperty(Name = "SettingContent")]
public sealed partial class DeviceSetting : UserControl
{
    public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
        nameof(Header),
        typeof(string),
        typeof(DeviceSetting),
        new PropertyMetadata(null));

    public static readonly DependencyProperty HeaderIconProperty = DependencyProperty.Register(
        nameof(HeaderIcon),
        typeof(string),
        typeof(DeviceSetting),
        new PropertyMetadata(null));

    /// <summary>
    /// Tooltip on the right-hand value (the display or editor shown at the trailing edge of
    /// the header).
    /// </summary>
    public static readonly DependencyProperty HeaderValueToolTipProperty = DependencyProperty.Register(
        nameof(HeaderValueToolTip),
        typeof(string),
        typeof(DeviceSetting),
        new PropertyMetadata(null));

    public static readonly DependencyProperty HeaderValueProperty = DependencyProperty.Register(
        nameof(HeaderValue),
        typeof(string),
        typeof(DeviceSetting),
        new PropertyMetadata(null));

    /// <summary>
    /// This defaults to true, but the editor still loads only when HeaderValueInput.IsEditable
    /// agrees, based on the value, the submit command and whether the content is a RangeBase.
    /// </summary>
    public static readonly DependencyProperty IsHeaderValueEditableProperty = DependencyProperty.Register(
        nameof(IsHeaderValueEditable),
        typeof(bool),
        typeof(DeviceSetting),
        new PropertyMetadata(true));

    public static readonly DependencyProperty HeaderValueSubmitCommandProperty = DependencyProperty.Register(
        nameof(HeaderValueSubmitCommand),
        typeof(ICommand),
        typeof(DeviceSetting),
        new PropertyMetadata(null));

    public static readonly DependencyProperty HeaderValueStepCommandProperty = DependencyProperty.Register(
        nameof(HeaderValueStepCommand),
        typeof(ICommand),
        typeof(DeviceSetting),
        new PropertyMetadata(null));

    public static readonly DependencyProperty HasToggleProperty = DependencyProperty.Register(
        nameof(HasToggle),
        typeof(bool),
        typeof(DeviceSetting),
        new PropertyMetadata(false));

    /// <summary>
    /// This is bound TwoWay to the ToggleSwitch, so a user's flip writes back here.
    /// </summary>
    public static readonly DependencyProperty IsToggledProperty = DependencyProperty.Register(
        nameof(IsToggled),
        typeof(bool),
        typeof(DeviceSetting),
        new PropertyMetadata(false));

    /// <summary>
    /// This drives IsEnabled on every content host, the editor and the toggle together.
    /// </summary>
    public static readonly DependencyProperty IsSettingEnabledProperty = DependencyProperty.Register(
        nameof(IsSettingEnabled),
        typeof(bool),
        typeof(DeviceSetting),
        new PropertyMetadata(true));

    public static readonly DependencyProperty SettingContentProperty = DependencyProperty.Register(
        nameof(SettingContent),
        typeof(FrameworkElement),
        typeof(DeviceSetting),
        new PropertyMetadata(null));

    public static readonly DependencyProperty AlternateContentProperty = DependencyProperty.Register(
        nameof(AlternateContent),
        typeof(FrameworkElement),
        typeof(DeviceSetting),
        new PropertyMetadata(null));

    /// <summary>
    /// Optional <see cref="TeachingTip"/> shown next to the setting's learn-more affordance.
    /// When set, the title's (i) button (only rendered when this is non-null) toggles it open;
    /// when null the learn-more affordance is hidden entirely.
    /// </summary>
    public static readonly DependencyProperty TeachingTipProperty = DependencyProperty.Register(
        nameof(TeachingTip),
        typeof(TeachingTip),
        typeof(DeviceSetting),
        new PropertyMetadata(null, OnTeachingTipChanged));

    /// <summary>
    /// Margin applied to the stacked <see cref="SettingContent"/> host, below the header row.
    /// </summary>
    public static readonly DependencyProperty ContentMarginProperty = DependencyProperty.Register(
        nameof(ContentMargin),
        typeof(Thickness),
        typeof(DeviceSetting),
        new PropertyMetadata(new Thickness(0, 4, 0, 0)));

    /// <summary>
    /// The default is Stacked, which places SettingContent in row 1 below the header.
    /// </summary>
    public static readonly DependencyProperty LayoutModeProperty = DependencyProperty.Register(
        nameof(LayoutMode),
        typeof(DeviceSettingLayoutMode),
        typeof(DeviceSetting),
        new PropertyMetadata(DeviceSettingLayoutMode.Stacked));

    /// <summary>
    /// Automation id for the enabled/on toggle (<c>ToggleSwitch</c>). Empty falls back to the host
    /// <c>AutomationProperties.AutomationId</c> + "_Toggle".
    /// </summary>
    public static readonly DependencyProperty ToggleAutomationIdProperty = DependencyProperty.Register(
        nameof(ToggleAutomationId),
        typeof(string),
        typeof(DeviceSetting),
        new PropertyMetadata(null));

    public DeviceSetting()
    {
        InitializeComponent();
    }

    public string Header
    {
        get => (string)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public string? HeaderIcon
    {
        get => (string?)GetValue(HeaderIconProperty);
        set => SetValue(HeaderIconProperty, value);
    }

    /// <summary>
    /// A null or whitespace glyph collapses the icon instead of rendering an empty FontIcon.
    /// </summary>
    public bool HasHeaderIcon => !string.IsNullOrWhiteSpace(HeaderIcon);

    public string? HeaderValueToolTip
    {
        get => (string?)GetValue(HeaderValueToolTipProperty);
        set => SetValue(HeaderValueToolTipProperty, value);
    }

    /// <summary>
    /// Value string displayed in the header's right-side slot, either as read-only text
    /// or in the inline value editor.
    /// </summary>
    public string? HeaderValue
    {
        get => (string?)GetValue(HeaderValueProperty);
        set => SetValue(HeaderValueProperty, value);
    }

    public bool IsHeaderValueEditable
    {
        get => (bool)GetValue(IsHeaderValueEditableProperty);
        set => SetValue(IsHeaderValueEditableProperty, value);
    }

    public ICommand? HeaderValueSubmitCommand
    {
        get => (ICommand?)GetValue(HeaderValueSubmitCommandProperty);
        set => SetValue(HeaderValueSubmitCommandProperty, value);
    }

    public ICommand? HeaderValueStepCommand
    {
        get => (ICommand?)GetValue(HeaderValueStepCommandProperty);
        set => SetValue(HeaderValueStepCommandProperty, value);
    }

    public bool HasToggle
    {
        get => (bool)GetValue(HasToggleProperty);
        set => SetValue(HasToggleProperty, value);
    }

    public bool IsToggled
    {
        get => (bool)GetValue(IsToggledProperty);
        set => SetValue(IsToggledProperty, value);
    }

    public bool IsSettingEnabled
    {
        get => (bool)GetValue(IsSettingEnabledProperty);
        set => SetValue(IsSettingEnabledProperty, value);
    }

    public FrameworkElement? SettingContent
    {
        get => (FrameworkElement?)GetValue(SettingContentProperty);
        set => SetValue(SettingContentProperty, value);
    }

    public FrameworkElement? AlternateContent
    {
        get => (FrameworkElement?)GetValue(AlternateContentProperty);
        set => SetValue(AlternateContentProperty, value);
    }

    /// <summary>
    /// Optional <see cref="TeachingTip"/> bound by the consumer. When set, the learn-more
    /// affordance is rendered in the header and toggles open the tip.
    /// </summary>
    public TeachingTip? TeachingTip
    {
        get => (TeachingTip?)GetValue(TeachingTipProperty);
        set => SetValue(TeachingTipProperty, value);
    }

    public Thickness ContentMargin
    {
        get => (Thickness)GetValue(ContentMarginProperty);
        set => SetValue(ContentMarginProperty, value);
    }

    public DeviceSettingLayoutMode LayoutMode
    {
        get => (DeviceSettingLayoutMode)GetValue(LayoutModeProperty);
        set => SetValue(LayoutModeProperty, value);
    }

    /// <summary>
    /// This is derived from LayoutMode and decides which content host and which toggle and
    /// alternate rules apply.
    /// </summary>
    public bool IsInlineLayout => LayoutMode == DeviceSettingLayoutMode.Inline;

    public string? ToggleAutomationId
    {
        get => (string?)GetValue(ToggleAutomationIdProperty);
        set => SetValue(ToggleAutomationIdProperty, value);
    }

    public static string? GetValueAutomationId(DeviceSetting thisSetting)
    {
        var automationId = AutomationProperties.GetAutomationId(thisSetting);
        // For example, host id "Brightness" gives "Brightness_Value". An empty host id gives null.
        return string.IsNullOrEmpty(automationId) ? null : $"{automationId}_Value";
    }

    public static string? GetToggleAutomationId(DeviceSetting thisSetting)
    {
        // An explicit ToggleAutomationId wins over the derived id, whatever the host's
        // AutomationId is.
        if (!string.IsNullOrEmpty(thisSetting.ToggleAutomationId))
        {
            return thisSetting.ToggleAutomationId;
        }

        var automationId = AutomationProperties.GetAutomationId(thisSetting);
        // For example, host id "Brightness" gives "Brightness_Toggle". An empty host id gives
        // null, so no automation id is assigned.
        return string.IsNullOrEmpty(automationId) ? null : $"{automationId}_Toggle";
    }

    /// <summary>
    /// Toggles <see cref="TeachingTip"/> open below the learn-more button, with light dismiss
    /// enabled. When no TeachingTip is bound the button is not loaded, so this handler is
    /// unreachable.
    /// </summary>
    private void OnLearnMoreButtonClicked(object sender, RoutedEventArgs e)
    {
        // This guard keeps the handler harmless if the tip is cleared while the button is still
        // loaded.
        if (this.TeachingTip == null)
        {
            return;
        }

        this.TeachingTip.IsLightDismissEnabled = true;
        this.TeachingTip.PreferredPlacement = TeachingTipPlacementMode.Bottom;
        // The target is set on every click, because the button is loaded through x:Load and may
        // not exist when the tip is first assigned.
        this.TeachingTip.Target = DeviceSettingLearnMoreButton;
        // Each click flips the tip's state, so a second click on the button closes an open tip.
        // Light dismiss can also close it.
        this.TeachingTip.IsOpen = !this.TeachingTip.IsOpen;
    }

    private static void OnTeachingTipChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var thisDeviceSetting = (DeviceSetting)d;

        // Remove previous tip from the root grid
        if (e.OldValue is TeachingTip oldTip)
        {
            // An element can sit in only one Children collection at a time, so the previous tip is
            // detached before a replacement is attached. Otherwise the old tip would stay in the
            // tree after it has been swapped out.
            thisDeviceSetting.RootGrid.Children.Remove(oldTip);
        }

        // Add new tip to the root grid as a child
        if (e.NewValue is TeachingTip newTip)
        {
            // The tip is parented into RootGrid so that it joins this control's visual tree, and
            // it is then positioned against the learn-more button when opened.
            thisDeviceSetting.RootGrid.Children.Add(newTip);
        }
    }

    // Reserve visible value text for non-editable values.
    private bool IsHeaderValueEditor(
        string? headerValue,
        FrameworkElement settingContent,
        ICommand? submitCommand,
        bool isEditable)
        => HeaderValueInput.IsEditable(
            headerValue, submitCommand != null, settingContent is RangeBase, isEditable);

    /// <summary>
    /// Text and editor share column 5, so this is the negation of the editor test. It is also
    /// limited to non-blank values, so an empty or whitespace value shows nothing.
    /// </summary>
    private bool IsHeaderValueText(string? headerValue, FrameworkElement settingContent, ICommand? submitCommand, bool isEditable) =>
        !string.IsNullOrWhiteSpace(headerValue)
        && !IsHeaderValueEditor(headerValue, settingContent, submitCommand, isEditable);

    // Both branches run through HeaderValueInput (Submit/Step).
    private void OnHeaderValueSubmitted(object sender, string text)
    {
        // A non-null result is written back to the hosted RangeBase, so the slider and the header
        // value stay in step.
        var newValue = HeaderValueInput.Submit(text, HeaderValue, HeaderValueSubmitCommand, SliderRangeOf(SettingContent));

        if (newValue != null)
        {
            ((RangeBase)SettingContent!).Value = newValue.Value;
        }
    }

    private void OnHeaderValueStepped(object sender, int steps)
    {
        // Steps follow the same write-back rule as submissions.
        var newValue = HeaderValueInput.Step(steps, HeaderValueStepCommand, SliderRangeOf(SettingContent));

        if (newValue != null)
        {
            ((RangeBase)SettingContent!).Value = newValue.Value;
        }
    }

    /// <summary>
    /// This returns null unless the content is a RangeBase. For the step size, a Slider's
    /// StepFrequency is used when it is positive, and SmallChange is used otherwise. For example, a
    /// Slider with StepFrequency 0.5 steps by 0.5. With StepFrequency 0 and SmallChange 1, it steps
    /// by 1.
    /// </summary>
    private static HeaderValueInput.SliderRange? SliderRangeOf(FrameworkElement? content) =>
        content is RangeBase rb
            ? new HeaderValueInput.SliderRange(
                rb.Value,
                rb.Minimum,
                rb.Maximum,
                content is Slider s && s.StepFrequency > 0
                    ? s.StepFrequency
                    : rb.SmallChange)
            : null;

    // Used by x:Bind to gate the stacked content container.
    private bool HasStackedSettingContent(FrameworkElement? element)
    {
        // Stacked and inline hosts both bind SettingContent. Only one may load, because a single
        // element cannot have two parents.
        return !IsInlineLayout && element != null;
    }

    // Used by x:Bind to gate the inline content container.
    private bool HasInlineSettingContent(FrameworkElement? element)
    {
        // Inline content goes in header column 4, just before the value slot.
        return IsInlineLayout && element != null;
    }

    // Inline layout shows the alternate host only when there is no SettingContent.
    private bool ShowAlternateContent(FrameworkElement? settingContent, FrameworkElement? alternateContent)
    {
        // Stacked layout shows alternate content whenever it is set. In inline layout, setting
        // SettingContent hides it.
        return alternateContent != null && (!IsInlineLayout || settingContent == null);
    }

    // Inline layout shows the toggle only when both content hosts are empty.
    private bool ShowToggle(FrameworkElement? settingContent, FrameworkElement? alternateContent)
    {
        // A toggle with HasToggle true is hidden in inline layout once either content host is set.
        // Stacked layout always shows it.
        return HasToggle && (!IsInlineLayout || settingContent == null && alternateContent == null);
    }
}
