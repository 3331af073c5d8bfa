/*
 * Defines a user control with two untyped content slots, MainView and SideView, backed by
 * dependency properties so markup can assign or bind any object to each. The properties only store
 * values. How they are shown is left to the control's XAML, which the constructor loads.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Onboarding.MixingTable;

#pragma warning disable CS1591

public sealed partial class OnboardingTemplate : UserControl
{
    /// <summary>
    /// Registered with a null default and no change callback, so the slot stays empty until
    /// something assigns it.
    /// </summary>
    public static readonly DependencyProperty MainViewProperty = DependencyProperty.Register(
        nameof(MainView),
        typeof(object),
        typeof(OnboardingTemplate),
        new PropertyMetadata(default));

    public static readonly DependencyProperty SideViewProperty = DependencyProperty.Register(
        nameof(SideView),
        typeof(object),
        typeof(OnboardingTemplate),
        new PropertyMetadata(default));

    [SuppressMessage("Style", "IDE0017:Simplify object initialization", Justification = "Project defaults: no simplifications - Source Generators have trouble with this pattern.")]
    public OnboardingTemplate()
    {
        this.InitializeComponent();
    }

    public object MainView
    {
        // Reads and writes go through the dependency property store rather than a field, which
        // lets bindings and styles supply the value.
        get => this.GetValue(MainViewProperty);
        set => this.SetValue(MainViewProperty, value);
    }

    public object SideView
    {
        get => this.GetValue(SideViewProperty);
        set => this.SetValue(SideViewProperty, value);
    }
}
