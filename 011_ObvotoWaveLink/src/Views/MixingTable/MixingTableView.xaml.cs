/*
 * Stretches the output mix channels to fill the page width and enlarges the main window so each
 * channel keeps at least its minimum width. Page load, page resize and changes to either view
 * model collection all call CalculateWidth, which then calls UpdateMinWidthOfMainWindow. Replacing
 * the view model moves the collection subscriptions to the new instance. On unload, the window
 * minimum captured at construction is put back.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using Obvoto.WaveLink.ViewModels.MixingTable;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Windows.Graphics;

namespace Obvoto.WaveLink.Views.MixingTable;

public sealed partial class MixingTableView : Page
{
    public static readonly DependencyProperty MixingTableViewModelProperty = DependencyProperty.Register(nameof(MixingTableViewModel), typeof(MixingTableViewModel), typeof(MixingTableView), new(null, ViewModelChanged));
    private const int MinMixingTableElementWidth = 200;

    /// <summary>
    /// Main window minimum size when the page was built, or 800x600 with no window. It is used as a
    /// floor and restored on unload.
    /// </summary>
    private SizeInt32 _defaultMinSize;

    public MixingTableViewModel? MixingTableViewModel
    {
        get => (MixingTableViewModel)GetValue(MixingTableViewModelProperty);
        set => SetValue(MixingTableViewModelProperty, value);
    }

    public ObservableCollection<IAsyncInputDescription> InputDevices { get; } = [];
    public ObservableCollection<IAsyncInputDescription> InputApps { get; } = [];

    public MixingTableView()
    {
        this.InitializeComponent();
        _defaultMinSize = App.Current.MainWindow?.MinSize ?? new(800, 600);
    }

    private void CalculateWidth()
    {
        if (MixingTableViewModel == null)
            return;

        var channels = MixView.Items;
        // The width is split by the number of MixView items but applied to each OutputMixList
        // entry. Example: 1000 wide with 4 items gives 250, minus 8 is 242. With 6 items, 166.7
        // minus 8 is 158.7, which the clamp raises to 200.
        var newSize = MixView.ActualWidth / channels.Count;

        // subtract the horizontal padding to ensure all channels fits without scrolling.
        newSize -= 8;

        newSize = double.Max(MinMixingTableElementWidth, newSize);

        foreach (var channel in MixingTableViewModel.OutputMixList)
            channel.Width = newSize;

        UpdateMinWidthOfMainWindow();
    }

    private void UpdateMinWidthOfMainWindow()
    {
        var channels = MixView.Items;
        var mainWindow = App.Current.MainWindow;
        if (mainWindow is null)
            return;

        // get current values
        var currentSize = mainWindow.AppWindow.Size;
        // The scale is used only in the width comparison and resize below.
        var scale = mainWindow.DpiScale;

        // content width + each elements min width + padding between elements + padding at the end + padding on side panel + padding between content & elements.
        var windowMinWidth = InputChannelListPanel.ActualWidth + channels.Count * MinMixingTableElementWidth + channels.Count * 8 + 400;

        // normal size
        var newMinClientSize = new SizeInt32(int.Max((int)windowMinWidth, _defaultMinSize.Width), _defaultMinSize.Height);

        // size request
        var requestedClientSize = new SizeInt32((int)windowMinWidth, currentSize.Height);

        // update values
        mainWindow.MinSize = newMinClientSize;

        // This only widens the window, never shrinks it. Example: a 300-wide panel and 3 channels
        // give 300+600+24+400=1324, so at scale 1.5 a window narrower than 1986 is resized to
        // 1986.
        if (currentSize.Width < requestedClientSize.Width * scale)
            mainWindow.AppWindow.ResizeClient(new SizeInt32((int)(requestedClientSize.Width * scale), requestedClientSize.Height));
    }

    private void Page_Loaded(object sender, RoutedEventArgs e)
    {
        CalculateWidth();
    }

    private void Page_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        CalculateWidth();
    }

    private static void ViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not MixingTableView mixingTable)
            return;

        // Unsubscribing the old instance stops a replaced view model from still triggering
        // recalculation.
        if (e.OldValue is MixingTableViewModel oldViewModel)
        {
            oldViewModel.InputChannelList.CollectionChanged -= mixingTable.UpdateWidthOnCollectionChange;
            oldViewModel.OutputMixList.CollectionChanged -= mixingTable.UpdateWidthOnCollectionChange;
        }

        if (e.NewValue is MixingTableViewModel newViewModel)
        {
            newViewModel.InputChannelList.CollectionChanged += mixingTable.UpdateWidthOnCollectionChange;
            newViewModel.OutputMixList.CollectionChanged += mixingTable.UpdateWidthOnCollectionChange;
        }
    }

    void UpdateWidthOnCollectionChange(object? sender, NotifyCollectionChangedEventArgs e) => CalculateWidth();

    private void Page_Unloaded(object sender, RoutedEventArgs e)
    {
        if (App.Current.MainWindow is null)
            return;

        // Drops the enlarged minimum so the window returns to its original limit.
        App.Current.MainWindow.MinSize = _defaultMinSize;
    }
}
