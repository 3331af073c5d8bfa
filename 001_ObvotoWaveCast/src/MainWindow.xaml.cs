using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.WaveCast.ViewModels;
using Windows.Graphics;

namespace Obvoto.WaveCast;

/// <summary>
/// The Wave Cast window: start, licence, computer choice, connecting, connection error and the
/// connected screen, shown one at a time as MainWindowViewModel decides.
/// </summary>
public sealed partial class MainWindow : WindowBase
{
    public MainWindowViewModel ViewModel { get; }

    protected override SizeInt32? StartupSize { get; } = new(520, 720);

    public MainWindow(IAppThemeWatcher appThemeWatcher, MainWindowViewModel viewModel) : base(appThemeWatcher)
    {
        ViewModel = viewModel;
        InitializeComponent();
        Title = Project.ProductName;
    }
}
