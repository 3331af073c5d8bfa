/*
 * A back-navigation control whose state lives in dependency properties, so a hosting page can set
 * or bind the command, enabled state, visibility and automation id, and change them while it runs.
 * By default it is enabled and visible, has no command, and uses a fixed automation id.
 */
using System.Windows.Input;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;
using ButtonBase = Microsoft.UI.Xaml.Controls.Primitives.ButtonBase;
using Control = Microsoft.UI.Xaml.Controls.Control;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

public sealed partial class WizardBackButton : UserControl
{
    /// <summary>
    /// Defaults to null, so clicking runs nothing until a command is set or bound.
    /// </summary>
    public static readonly DependencyProperty CommandProperty =
        DependencyProperty.Register(
            nameof(Command),
            typeof(ICommand),
            typeof(WizardBackButton),
            new PropertyMetadata(null));

    public static readonly DependencyProperty IsBackButtonEnabledProperty =
        DependencyProperty.Register(
            nameof(IsBackButtonEnabled),
            typeof(bool),
            typeof(WizardBackButton),
            new PropertyMetadata(true));

    public static readonly DependencyProperty IsBackButtonVisibleProperty =
        DependencyProperty.Register(
            nameof(IsBackButtonVisible),
            typeof(bool),
            typeof(WizardBackButton),
            new PropertyMetadata(true));

    /// <summary>
    /// The default is a fixed id, so UI automation can find the button by a stable name unless a
    /// page overrides it.
    /// </summary>
    public static readonly DependencyProperty AutomationIdProperty =
        DependencyProperty.Register(
            nameof(AutomationId),
            typeof(string),
            typeof(WizardBackButton),
            new PropertyMetadata("OnboardingWizard_Navigation_Back"));

    public WizardBackButton()
    {
        InitializeComponent();
    }

    public ICommand? Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public bool IsBackButtonEnabled { get => (bool)GetValue(IsBackButtonEnabledProperty); set => SetValue(IsBackButtonEnabledProperty, value); }
    public bool IsBackButtonVisible { get => (bool)GetValue(IsBackButtonVisibleProperty); set => SetValue(IsBackButtonVisibleProperty, value); }
    /// <summary>
    /// The getter casts the stored value to string, so clearing the property yields null.
    /// </summary>
    public string? AutomationId { get => (string)GetValue(AutomationIdProperty); set => SetValue(AutomationIdProperty, value); }
}
