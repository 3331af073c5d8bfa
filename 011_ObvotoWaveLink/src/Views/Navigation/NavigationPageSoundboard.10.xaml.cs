/*
 * Code-behind for a soundboard page that binds the page to its view model, turns Backspace presses
 * into the delete-selection command and accepts dropped storage items as copies. The drag handlers
 * keep the view model's drag-over flag in step with the drag.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Windows.ApplicationModel.DataTransfer;

namespace Obvoto.WaveLink.Views.Navigation;

internal sealed partial class NavigationPageSoundboard : Page
{
    public bool ReplaceBackStackEntryOnLoad
    {
        get;
        set
        {
            // Setting an equal value returns early; only switching on after the page has loaded
            // re-applies immediately.
            if(field == value) return;
            field = value;
            if(field && IsLoaded)
            {
                ReapplyNavigationBehavior();
            }
        }
    }

    protected override void OnNavigatedTo(NavigationEventArgs args)
    {
        base.OnNavigatedTo(args);

        // Only fresh navigations dismiss the intro; back, forward and refresh leave it alone.
        if(args.NavigationMode == NavigationMode.New)
        {
            ViewModel.DismissIntroPermanently();
        }
    }

    public NavigationPageSoundboard()
    {
        InitializeComponent();
        DataContext = ViewModel;
        Loaded += OnLoaded;
    }

    private void OnBoardKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Keys already handled elsewhere, and every key but Backspace, pass through untouched.
        if(e.Handled || e.Key != Windows.System.VirtualKey.Back)
        {
            return;
        }

        e.Handled = true;
        ViewModel.RequestDeleteSelectionCommand.Execute(null);
    }

    private void BoardBackspaceTunnel(object sender, KeyRoutedEventArgs args)
    {
        // Unlike OnBoardKeyDown, this ignores args.Handled, so Backspace deletes even when handled
        // earlier.
        if(args.Key == Windows.System.VirtualKey.Back)
        {
            args.Handled = true;
            ViewModel.RequestDeleteSelectionCommand.Execute(null);
        }
    }

    private void OnFileDragOver(object sender, DragEventArgs e)
    {
        // Any drag is offered as a copy; its content is checked only on drop.
        e.AcceptedOperation = DataPackageOperation.Copy;
        e.DragUIOverride.Caption = "Add to soundboard";
        e.Handled = true;
        ViewModel.IsFileDragOver = true;
    }

    private void OnFileDrop(object sender, DragEventArgs e)
    {
        ViewModel.IsFileDragOver = false;
        try
        {
            if(e.DataView.Contains(StandardDataFormats.StorageItems))
            {
                // The task is discarded, so the drop returns before it finishes.
                _ = HandleFileDrop(e);
            }
        }
        finally
        {
            if(sender is FrameworkElement host)
            {
                host.ContextFlyout?.Hide();
            }
        }
    }

    private void OnFileDragLeave(object sender, DragEventArgs e) =>
        ViewModel.IsFileDragOver = false;
}
