using System.Numerics;
using Obvoto.Studio.ViewModels.Hud;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

/// <summary>
/// Heads-up display bar showing camera values and badges.
/// </summary>
public sealed partial class CameraHudView : UserControl
{
    /// <summary>
    /// Identifies the <see cref="ViewModel"/> dependency property.
    /// </summary>
#pragma warning disable A1000 // don't complain about missing GetValue/SetValue
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
#pragma warning restore A1000 // don't complain about missing GetValue/SetValue
        nameof(ViewModel), typeof(CameraHudViewModel), typeof(CameraHudView), new PropertyMetadata(null));

    /// <summary>
    /// Identifies the <see cref="BottomInset"/> dependency property.
    /// </summary>
#pragma warning disable A1000 // don't complain about missing GetValue/SetValue
    public static readonly DependencyProperty BottomInsetProperty = DependencyProperty.Register(
#pragma warning restore A1000 // don't complain about missing GetValue/SetValue
        nameof(BottomInset), typeof(double), typeof(CameraHudView),
        new PropertyMetadata(0d, OnBottomInsetChanged));

    /// <summary>
    /// Initializes a new instance of the <see cref="CameraHudView"/> class.
    /// </summary>
    public CameraHudView()
    {
        // Must run before any BottomInset change reaches OnBottomInsetChanged, since that handler
        // dereferences the CameraHudBar element created here.
        this.InitializeComponent();
    }

    /// <summary>
    /// Gets or sets the view model. Augmented by dependency property system.
    /// </summary>
    public CameraHudViewModel? ViewModel
    {
        // Null until a caller assigns one; the x:Bind paths through ViewModel then leave the bar
        // without items.
        get => (CameraHudViewModel?)this.GetValue(ViewModelProperty);
        set => this.SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// Gets or sets how far the HUD bar should be lifted above the view's bottom edge, in device-independent
    /// pixels. Callers use this to keep the bar visible above content that paints at the bottom.
    /// Augmented by dependency property system.
    /// </summary>
    public double BottomInset
    {
        get => (double)this.GetValue(BottomInsetProperty);
        set => this.SetValue(BottomInsetProperty, value);
    }

    /// <summary>
    /// Applied as a render-time Translation rather than a Margin, so lifting the bar never changes
    /// layout or the control's measured size. The value is negated because positive Y points down;
    /// an inset of 24 gives a Translation of (0, -24, 0). The double-to-float cast narrows
    /// precision, which is harmless at pixel scale.
    /// </summary>
    private static void OnBottomInsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((CameraHudView)d).CameraHudBar.Translation = new Vector3(0f, -(float)(double)e.NewValue, 0f);
    }
}
