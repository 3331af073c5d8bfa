/*
 * A WinUI control that lays out a wizard page from an image, two optional overlay slots and a
 * right-hand content slot, all exposed as dependency properties. The constructor fills the two
 * style properties from the control's own resources. Setting or clearing the top overlay switches
 * the row spacing of LeftColumnGrid, and setting or clearing the left overlay rebalances the star
 * heights of ImageRow and LeftOverlayRow.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

public sealed partial class WizardSplitPageLayout : UserControl
{
    public static readonly DependencyProperty ImageUriProperty = DependencyProperty.Register(nameof(ImageUri), typeof(Uri), typeof(WizardSplitPageLayout), new(null));

    public static readonly DependencyProperty ImageStyleProperty = DependencyProperty.Register(nameof(ImageStyle), typeof(Style), typeof(WizardSplitPageLayout), new(null));

    public static readonly DependencyProperty PanelStyleProperty = DependencyProperty.Register(nameof(PanelStyle), typeof(Style), typeof(WizardSplitPageLayout), new(null));

    /// <summary>
    /// Unlike the other properties, this one has a non-null default: 16 on every side.
    /// </summary>
    public static readonly DependencyProperty ImageBorderPaddingProperty = DependencyProperty.Register(nameof(ImageBorderPadding), typeof(Thickness), typeof(WizardSplitPageLayout), new(new Thickness(16)));

    /// <summary>
    /// The change callback only adjusts LeftColumnGrid's row spacing; the content itself is not
    /// touched here.
    /// </summary>
    public static readonly DependencyProperty TopOverlayContentProperty = DependencyProperty.Register(nameof(TopOverlayContent), typeof(object), typeof(WizardSplitPageLayout), new(null, OnTopOverlayContentChanged));

    /// <summary>
    /// The change callback recomputes the image and overlay row heights whenever this slot switches
    /// between null and non-null.
    /// </summary>
    public static readonly DependencyProperty LeftOverlayContentProperty = DependencyProperty.Register(nameof(LeftOverlayContent), typeof(object), typeof(WizardSplitPageLayout), new(null, OnLeftOverlayContentChanged));

    public static readonly DependencyProperty RightContentProperty = DependencyProperty.Register(nameof(RightContent), typeof(object), typeof(WizardSplitPageLayout), new(null));

    public WizardSplitPageLayout()
    {
        InitializeComponent();
        // Must run after InitializeComponent, which loads the Resources these keys are read from.
        // Because these are local values, a style a consumer sets in markup replaces them.
        ImageStyle = (Style)Resources["DefaultImageStyle"];
        PanelStyle = (Style)Resources["DefaultPanelStyle"];
    }

    public Uri? ImageUri
    {
        get => (Uri?)GetValue(ImageUriProperty);
        set => SetValue(ImageUriProperty, value);
    }

    public Style? ImageStyle
    {
        get => (Style?)GetValue(ImageStyleProperty);
        set => SetValue(ImageStyleProperty, value);
    }

    public Style? PanelStyle
    {
        get => (Style?)GetValue(PanelStyleProperty);
        set => SetValue(PanelStyleProperty, value);
    }

    public Thickness ImageBorderPadding
    {
        get => (Thickness) GetValue(ImageBorderPaddingProperty);
        set => SetValue(ImageBorderPaddingProperty, value);
    }

    public object? TopOverlayContent
    {
        get => GetValue(TopOverlayContentProperty);
        set => SetValue(TopOverlayContentProperty, value);
    }

    private static void OnTopOverlayContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((WizardSplitPageLayout)d).UpdateLeftColumnRowSpacing();
    }

    public object? LeftOverlayContent
    {
        get => GetValue(LeftOverlayContentProperty);
        set => SetValue(LeftOverlayContentProperty, value);
    }

    private static void OnLeftOverlayContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((WizardSplitPageLayout)d).UpdateLeftColumnRowHeights();
    }

    public object? RightContent
    {
        get => GetValue(RightContentProperty);
        set => SetValue(RightContentProperty, value);
    }

    /// <summary>
    /// Example: with a left overlay, the rows get 4* and 1*, so the image takes 4/5 of the star
    /// space and the overlay 1/5. Without one, the overlay row gets 0* and the image takes all of
    /// it.
    /// </summary>
    private void UpdateLeftColumnRowHeights()
    {
        var hasLeftOverlayContent = LeftOverlayContent is not null;

        ImageRow.Height = new GridLength(hasLeftOverlayContent ? 4 : 1, GridUnitType.Star);
        LeftOverlayRow.Height = new GridLength(hasLeftOverlayContent ? 1 : 0, GridUnitType.Star);
    }

    private void UpdateLeftColumnRowSpacing()
    {
        // Adds a 16 gap between the grid's rows only while top overlay content exists; otherwise
        // the rows sit flush.
        LeftColumnGrid.RowSpacing = TopOverlayContent is not null ? 16 : 0;
    }
}
