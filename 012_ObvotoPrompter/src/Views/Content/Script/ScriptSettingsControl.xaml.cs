namespace Obvoto.Prompter.Views.Content.Script;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.ViewModels.Content.Script;

public sealed partial class ScriptSettingsControl : UserControl
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(ScriptModeViewModel), typeof(ScriptSettingsControl), new PropertyMetadata(null));

    public ScriptModeViewModel? ViewModel
    {
        get => (ScriptModeViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public ScriptSettingsControl()
    {
        this.InitializeComponent();
    }

    private void ReadingPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // ViewModel is null until the binding sets it.
        if (this.ViewModel == null) return;
        this.ViewModel.ShowReadingLine();
    }

    private void ReadingPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (this.ViewModel == null) return;
        this.ViewModel.HideReadingLine();
    }

    private void ScriptSettingsControlLoaded(object sender, RoutedEventArgs e)
    {
        // WORKAROUND: we cannot simple use the `PointerPressed` event because of a NRE in WinUI
        // see: https://github.com/microsoft/microsoft-ui-xaml/issues/6250
        // 
        // we need to get the inner `Thumb` UIElement of the slider and attach the events to that element
        // bubbled events of that element are then also captured by EventManager.SetHandler
        //
        // because of that we cannot use `x:Bind` but `AddHandler` with a handledEventsToo parameter
        var thumb = Obvoto.BaseClasses.WinUI.Ui.Helpers.FindUIElementsHelper.GetChildrenOfType<Thumb>(this.ReadingLineSlider).FirstOrDefault();
        // Without a Thumb, no handlers are attached and the reading line is never shown while
        // dragging.
        if (thumb != null)
        {
            // True lets these run even after the Thumb marks the pointer event handled for its
            // drag; with false, pressing the thumb would not show the reading line.
            thumb.AddHandler(PointerPressedEvent, new PointerEventHandler(this.ReadingPointerPressed), true);
            thumb.AddHandler(PointerReleasedEvent, new PointerEventHandler(this.ReadingPointerReleased), true);
        }
    }

    /// <summary>
    /// Loaded can fire again when the control re-enters the tree, so removing here keeps the
    /// handlers from being attached twice.
    /// </summary>
    private void ScriptSettingsControlUnloaded(object sender, RoutedEventArgs e)
    {
        // WORKAROUND: we cannot simple use the `PointerPressed` event because of a NRE in WinUI
        // see: https://github.com/microsoft/microsoft-ui-xaml/issues/6250
        // 
        // we need to get the inner `Thumb` UIElement of the slider and attach the events to that element
        // bubbled events of that element are then also captured by EventManager.SetHandler
        //
        // because of that we cannot use `x:Bind` but `AddHandler` with a handledEventsToo parameter
        var thumb = Obvoto.BaseClasses.WinUI.Ui.Helpers.FindUIElementsHelper.GetChildrenOfType<Thumb>(this.ReadingLineSlider).FirstOrDefault();
        if (thumb != null)
        {
            // A new delegate with the same target and method compares equal, so this removes the
            // one added on load.
            thumb.RemoveHandler(PointerPressedEvent, new PointerEventHandler(this.ReadingPointerPressed));
            thumb.RemoveHandler(PointerReleasedEvent, new PointerEventHandler(this.ReadingPointerReleased));
        }
    }

    private string FormatPixelsPerSecond(double pixelsPerSecond) => ScrollSpeedConversion.FormatPixelsPerSecond(pixelsPerSecond);

    private string FormatSpeedPercent(double percent) => ScrollSpeedConversion.FormatPercent(percent);

    /// <summary>
    /// Collapses only when both are true; voice-sync mode not yet set up keeps these options
    /// visible.
    /// </summary>
    private Visibility HideIfVoiceSyncSetup(bool IsVoiceSyncMode, bool IsVoiceSyncSetup)
    {
        return IsVoiceSyncMode && IsVoiceSyncSetup
            ? Visibility.Collapsed
            : Visibility.Visible;
    }
}
