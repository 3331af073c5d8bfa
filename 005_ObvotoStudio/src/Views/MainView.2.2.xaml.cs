/*
 * Connects the main page to the app's services and routes their requests into page navigation. The
 * constructor gets the settings, virtual device, page and focus services from the app's service
 * provider, subscribes to their navigation and redirect events, and builds the menu from the
 * navigation item service's layout. The page service, the focus service and the Wi-Fi receiver all
 * end in Navigate, with a page type, a direction and an optional parameter. On load, hardware
 * initialization starts and the frame shows the welcome view until the welcome is done, and menu
 * clicks are ignored until then.
 */
using System.Collections.ObjectModel;
using Obvoto.BaseClasses.WinUI.Constants;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.BaseClasses.WinUI.Views.Navigation;
using Obvoto.Studio.Common.Constants;
using Obvoto.Studio.Constants;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.ErrorHandling;
using Obvoto.Studio.Managers;
using Obvoto.Studio.Managers.Tutorials;
using Obvoto.Studio.Services;
using Obvoto.Studio.Static;
using Obvoto.Studio.Ui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using NavigationViewItem = Microsoft.UI.Xaml.Controls.NavigationViewItem;
using NavigationViewPaneDisplayMode = Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode;

namespace Obvoto.Studio.Views;

public sealed partial class MainView : Page, IHasCustomTitleBar
{
  #region Public

  public MainView()
  {
    History = [];
    Tabs = [];
    Pages = [];
    _app = Application.Current as App;

    AppSettings = _app.ServiceProvider.GetRequiredService<IAppSettingsManager>();
    _virtualDevice = _app.ServiceProvider.GetRequiredService<IVirtualDeviceManager>();
    // GetService can return null, unlike the GetRequiredService calls around it, so the page
    // service is used only inside the null check below, and MainView_OnLoaded throws if it is
    // missing.
    _pageService = (IPageService)_app.ServiceProvider.GetService(typeof(IPageService));
    _focusService = _app.ServiceProvider.GetRequiredService<IFocusService>();
    _focusService.RequestRedirect += FocusServiceOnRequestRedirect;

    if (_pageService is not null)
    {
      _pageService.RequestNavigation += OnRequestNavigation;
      _pageService.RequestManageEditor += OnRequestManageEditncg;
      _pageService.Start();
      _pageService.SetInitialized(false);
    }

    // The named XAML elements such as NavigationViewControl exist only after InitializeComponent,
    // so the footer source can't be set before this call.
    InitializeComponent();
    NavigationViewControl.FooterMenuItemsSource = NavigationItems;

    NavigationItemService.SetInvocationCount(1);

    IHardwareManager hardwareManager = _app.ServiceProvider.GetRequiredService<IHardwareManager>();

    // Only runs when no hardware type is selected (null or Unknown) and at least one hardware
    // device is present.
    if (hardwareManager.SelectedHardwareType is null or HardwareType.Unknown && hardwareManager.HardwareDevices is { Count: > 0 })
    {
      if (RegistryStatic.GetDeviceHardwareDescriptionsFromRegistry().FirstOrDefault(hw => hardwareManager.HardwareDevices.Any(dvc => (HardwareType)dvc.DeviceInfo.Identifier == hw.DeviceInfo.Identifier)) is { } installedHardware
       && installedHardware.DeviceInfo.Identifier is var registryDeviceId and not HardwareType.Unknown
       && !hardwareManager.HardwareDevices.Any(kv => kv.DeviceInfo.Identifier == (DeviceIdentifier)registryDeviceId))
      {
        // The invocation count is raised from 1 to 999 only when a registry description matches a
        // connected device's identifier, is not Unknown, and no device matches it as a
        // DeviceIdentifier.
        NavigationItemService.SetInvocationCount(999);
      }
    }

    NavigationItemService.ItemVisibilityChanged += OnItemVisibilityChanged;

    AddMenuItemFromService(null, NavigationItemService.GetNavigationLayout().Values);
    _app.ServiceProvider.GetRequiredService<IWifiReceiver>().RequestNavigationChange += OnRequestNavigation;

    // Set last, after every subscription and the first menu build.
    _isInitialized = true;
  }

  #endregion Public

  #region Internal

  internal IAppSettingsManager AppSettings { get; }

  #endregion Internal

  #region Private

  private readonly App? _app;
  private readonly IVirtualDeviceManager _virtualDevice;
  private readonly IPageService? _pageService;
  private readonly ILogger _logger = LoggingStatic.GetLogger<MainView>();
  readonly IFocusService _focusService;


  #endregion Private

  #region UI Events

  private void OnRequestNavigation(string pageName, NavigationDirection navDirection, object? parameter)
  {
    Type pageType = PageServiceConstants.GetPageDetailsFromName(pageName).PageType;
    Navigate(pageType, navDirection, parameter);
  }

  private void OnRequestManageEditncg(object? itemObject, bool arg2)
  {
    if (itemObject is ObservableCollection<ProjectEntry> items)
    {
      NavigationItemService.CreateEffectsSelectionMenuItems(items);
    }
  }

  /// <summary>
  /// Goes BACK to the last page that was visited.
  /// </summary>
  private void GoBack()
  {
    // With a null or empty history, or when the current page is the first entry, there is nothing
    // to go back to.
    if (History is null or [] || CurrentPageIsFirstInHistory)
    {
      return;
    }

    Overlay.Visibility = Visibility.Visible;

    try
    {
      ContentFrame.GoBack(new SlideNavigationTransitionInfo() { Effect = SlideNavigationTransitionEffect.FromLeft });
    }
    finally
    {
      // Collapsing in finally keeps the overlay from staying visible if the frame's GoBack throws.
      Overlay.Visibility = Visibility.Collapsed;
    }
  }

  /// <summary>
  /// A caller may want to redirect to a different page based on certain state conditions. If they do they'll submit an
  /// event and a page redirect will occur.
  /// </summary>
  private void FocusServiceOnRequestRedirect(object? sender, RedirectEventArgs e)
  {
    // Cancel is set before the handler returns, so the code raising the event sees it. The
    // navigation itself is queued on the dispatcher and runs later.
    e.Cancel = true;

    DispatcherQueue.TryEnqueue(() =>
    {
      Navigate(e.Page, NavigationDirection.Forward, e.Context);
    });
  }

  private void MainView_OnLoaded(object sender, RoutedEventArgs e)
  {
    if (_pageService is null)
    {
      throw new InvalidOperationException("Page service is null");
    }

    // InitializeAsync is not awaited, so the first page is shown without waiting for hardware
    // initialization.
    _app!.Services
.GetRequiredService<IHardwareManager>()
      .InitializeAsync();

    // WelcomeView is shown until the welcome message is done; after that the default page is
    // shown, with the page service's default transition.
    ContentFrame.Navigate(!AppSettings.Configuration.IsWelcomeMessageDone ? typeof(WelcomeView) : PageServiceConstants.Defaults.Page, null, _pageService.DefaultTransition.TransitionInfo);
  }

  private void OnItemInvoked(NavigationView sender, NavigationViewItemInvokedEventArgs navigationItem)
  {
    if (AppSettings.Configuration.IsWelcomeMessageDone is false)
    {
      return;
    }

    // Only visible NavigationItems whose Tag is a Type can navigate; anything else is ignored.
    if (navigationItem.InvokedItem is not NavigationItem { IsVisible: true, Tag: Type tag } foundItem)
    {
      return;
    }

    foundItem.IconAnimationMode = AnimatedIcon.ItemInvokedAnimationMode;
    foundItem.IsShowCase = false;

    Navigate(tag, NavigationDirection.Forward, foundItem.Parameter);

    // This only happens on a right side navigation item when a tutorial is active.
    bool tutorialIsActive = _app.Services.GetRequiredService<ITutorialsService>().IsWindowOpen;

    // In LeftCompact mode an open pane closes unless the tutorial window is open. In Auto mode the
    // pane always closes.
    if (sender.PaneDisplayMode == NavigationViewPaneDisplayMode.LeftCompact && sender.IsPaneOpen && !tutorialIsActive)
    {
      sender.IsPaneOpen = false;
    }
    else if (sender.PaneDisplayMode == NavigationViewPaneDisplayMode.Auto)
    {
      sender.IsPaneOpen = false;
    }
  }

  /// <summary>
  /// Any change in item visibility rebuilds the whole menu.
  /// </summary>
  private void OnItemVisibilityChanged(object? sender, EventArgs e) => CreateMenuItems();

  #endregion UI Events
}
