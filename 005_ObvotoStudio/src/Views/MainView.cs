using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using CommunityToolkit.WinUI.Animations;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Obvoto.BaseClasses.WinUI.Services.Navigation.Interfaces;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Studio.Common;
using Obvoto.Studio.Common.Consent;
using Obvoto.Studio.Flashback.Factories.DependencyInjection;
using Obvoto.Studio.Ui.HelpOverlay;
using Obvoto.Studio.Navigation.Definition;
using Obvoto.Studio.Prompter.Ui;
using Obvoto.Studio.Ui.Navigation.Sidebar;
using Obvoto.Studio.Ui.RecordingFlyout;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.PageNavigation.Definition;
using Obvoto.Studio.ViewModels.Services.Navigation.Interfaces;
using Obvoto.Studio.ViewModels.ViewModels;
using Obvoto.Studio.Prompter.Ui.Pages;
using Obvoto.Studio.Prompter.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Models;
using Obvoto.Studio.Ui.Pages.AppTracking;
using Obvoto.Studio.Ui.Pages.Editor.Selection;
using Obvoto.Studio.Ui.Pages.DeviceOnboarding;
using Obvoto.Studio.Ui.Pages.Settings;
using Obvoto.Studio.Ui.Pages.Settings.General;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Studio.ViewModels.ShowPopup;
using Windows.Storage;
using WinUIEx;

namespace Obvoto.Studio.Views;

/// <summary>
/// Represents the main view of the application, containing core UI elements such as the navigation bar
/// and content frame.
/// </summary>
/// <remarks>The MainView class provides the primary interface for navigating between top-level pages.
/// It coordinates with navigation services to handle user interactions with the sidebar navigation entries,
/// and content navigation is managed within this view.</remarks>
/// <seealso cref="IMainViewModel"/>
public sealed partial class MainView
    : Page
    , IHasCustomTitleBar
{
}
