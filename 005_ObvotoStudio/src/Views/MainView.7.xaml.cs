/*
 * Builds the studio's main page, which hosts a NavigationView named MainNav. The constructor
 * resolves MainViewModel from the shared service provider, makes it the data context, loads the
 * markup, starts the navigation selection controller and then gives every navigation tab a tooltip
 * that closes itself as soon as it opens. Two static DataTemplates, one for plain navigation tabs
 * and one for the marketplace account tab, are parsed from XAML strings on first access and then
 * cached for all instances. ApplyAccessibilityTooltips later either sets a "<title> tab" tooltip
 * on each tab or clears it, and a pointer handler swallows non-left-button presses on menu items.
 */
using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Icons;
using Obvoto.Studio.Common;
using Obvoto.Studio.Keyboard.Ui.Navigation;
using Obvoto.Studio.Ui.Theme;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Navigation;
using WinRT;
using NavigationSelectionController = Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationSelectionController;

namespace Obvoto.Studio.Views
{
   [DynamicWindowsRuntimeCast(typeof(Navigation.CaptureDevicePage))]
   public sealed partial class MainView : Page, IHasCustomTitleBar
   {
      /// <summary>
      /// Default xmlns for both template strings; XamlReader.Load resolves NavigationViewItem,
      /// FontIcon and the other element names only through this declared namespace.
      /// </summary>
      private const string XamlPresentationNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
      /// <summary>
      /// Bound to the "controls" prefix in the account template so that ExternalLinkMenuFlyoutItem
      /// resolves.
      /// </summary>
      private const string BaseControlsNamespace = "using:Obvoto.BaseClasses.WinUI.Ui.Controls";

      /// <summary>
      /// Static caches filled by the ??= in the template properties, so each string is parsed once
      /// and every MainView gets the same DataTemplate object.
      /// </summary>
      private static DataTemplate? _navigationEntryTemplate;
      private static DataTemplate? _marketplaceLoginEntryTemplate;

      public MainView()
      {
         // DataContext is assigned before InitializeComponent so that bindings created while the
         // markup loads already find the view model.
         ViewModel = App.SharedServices.GetRequiredService<MainViewModel>();
         DataContext = ViewModel;
         InitializeComponent();
         // Runs after InitializeComponent because MainNav and the rest of the named elements exist
         // only once the markup is loaded.
         NavigationSelectionController.Initialize(this);
         // Covers only the tabs present at this point; items added to MainNav later keep whatever
         // tooltip they get elsewhere.
         RemoveAccessibilityTooltipsFromNavigationTabs();
      }

      /// <summary>
      /// Resolved once in the constructor and never replaced.
      /// </summary>
      public MainViewModel ViewModel { get; }

      /// <summary>
      /// Navigation tab for a plain navigation entry: marketplace icon and the entry's title.
      /// </summary>
      public static DataTemplate NavigationEntryTemplate => _navigationEntryTemplate ??= (DataTemplate)XamlReader.Load(
         "<DataTemplate xmlns=\"" + XamlPresentationNamespace + "\">" +
            "<NavigationViewItem DataContext=\"{Binding}\">" +
               "<NavigationViewItem.Icon>" +
                  "<FontIcon Glyph=\"" + ObvotoIcons.LogoMarketplace_Outlined_L + "\"/>" +
               "</NavigationViewItem.Icon>" +
               "<TextBlock Text=\"{Binding Title}\"/>" +
            "</NavigationViewItem>" +
         "</DataTemplate>");

      /// <summary>
      /// Navigation tab for the marketplace account entry: avatar when signed in, person icon when signed out,
      /// and a menu whose items follow the sign-in state.
      /// </summary>
      public static DataTemplate MarketplaceLoginEntryTemplate => _marketplaceLoginEntryTemplate ??= (DataTemplate)XamlReader.Load(
         "<DataTemplate xmlns=\"" + XamlPresentationNamespace + "\" xmlns:controls=\"" + BaseControlsNamespace + "\">" +
            "<NavigationViewItem DataContext=\"{Binding}\">" +
               "<NavigationViewItem.ContextFlyout>" +
                  "<MenuFlyout>" +
                     "<controls:ExternalLinkMenuFlyoutItem Visibility=\"{Binding SignedInVisibility}\" Text=\"{Binding ManageAccountText}\" Command=\"{Binding ManageAccountCommand}\">" +
                        "<controls:ExternalLinkMenuFlyoutItem.Icon>" +
                           "<FontIcon Glyph=\"" + ObvotoIcons.Person_Outlined_L + "\"/>" +
                        "</controls:ExternalLinkMenuFlyoutItem.Icon>" +
                     "</controls:ExternalLinkMenuFlyoutItem>" +
                     "<MenuFlyoutItem Visibility=\"{Binding SignedInVisibility}\" Text=\"{Binding SignOutText}\" Command=\"{Binding SignOutCommand}\">" +
                        "<MenuFlyoutItem.Icon>" +
                           "<FontIcon Glyph=\"" + ObvotoIcons.SignOut_Outlined_M + "\"/>" +
                        "</MenuFlyoutItem.Icon>" +
                     "</MenuFlyoutItem>" +
                     "<MenuFlyoutItem Visibility=\"{Binding SignedOutVisibility}\" Text=\"{Binding SignInText}\" Command=\"{Binding SignInCommand}\">" +
                        "<MenuFlyoutItem.Icon>" +
                           "<FontIcon Glyph=\"" + ObvotoIcons.SignIn_Outlined_M + "\"/>" +
                        "</MenuFlyoutItem.Icon>" +
                     "</MenuFlyoutItem>" +
                     "<MenuFlyoutItem Visibility=\"{Binding SignedOutVisibility}\" Text=\"{Binding CreateAccountText}\" Command=\"{Binding CreateAccountCommand}\">" +
                        "<MenuFlyoutItem.Icon>" +
                           "<FontIcon Glyph=\"" + ObvotoIcons.AdjustHorizontal_Outlined_M + "\"/>" +
                        "</MenuFlyoutItem.Icon>" +
                     "</MenuFlyoutItem>" +
                  "</MenuFlyout>" +
               "</NavigationViewItem.ContextFlyout>" +
               "<NavigationViewItem.Icon>" +
                  "<IconSourceElement>" +
                     "<IconSourceElement.IconSource>" +
                        "<FontIconSource Glyph=\"" + ObvotoIcons.Person_Outlined_L + "\"/>" +
                     "</IconSourceElement.IconSource>" +
                  "</IconSourceElement>" +
               "</NavigationViewItem.Icon>" +
               "<StackPanel Orientation=\"Horizontal\">" +
                  "<Grid>" +
                     "<FontIcon Glyph=\"" + ObvotoIcons.Person_Outlined_L + "\" Visibility=\"{Binding SignedOutVisibility}\"/>" +
                     "<PersonPicture Visibility=\"{Binding SignedInVisibility}\" Initials=\"{Binding UserInitials}\" ProfilePicture=\"{Binding UserAvatarImage}\"/>" +
                  "</Grid>" +
                  "<TextBlock Text=\"{Binding Title}\"/>" +
               "</StackPanel>" +
            "</NavigationViewItem>" +
         "</DataTemplate>");

      /// <summary>
      /// Switches both the main and footer tab collections between a readable tooltip and no
      /// tooltip at all, based on _setElementTooltips.
      /// </summary>
      private void ApplyAccessibilityTooltips()
      {
         // In secret mode the tooltips are left exactly as they are.
         if (StudioSettings.IsInSecretMode) return;

         // Each tab's Tag must be a NavigationEntry: another type throws InvalidCastException and
         // a null Tag throws on .Title. A tab with Title "Devices" gets the tooltip "Devices tab".
         // Entries that are not NavigationViewItem, such as separators, are skipped.
         if (_setElementTooltips)
         {
            var menu = MainNav.MenuItems;
            for (var ii = 0; ii < menu.Count; ii++)
            {
               var item = menu[ii];
               if (item is NavigationViewItem nvi)
               {
                  ToolTipService.SetToolTip(nvi, $"{((NavigationEntry)nvi.Tag!).Title} tab");
               }
            }

            // Footer tabs get the same treatment as the main ones.
            menu = MainNav.FooterMenuItems;
            for (var ii = 0; ii < menu.Count; ii++)
            {
               var item = menu[ii];
               if (item is NavigationViewItem nvi)
               {
                  ToolTipService.SetToolTip(nvi, $"{((NavigationEntry)nvi.Tag!).Title} tab");
               }
            }
         }
         else
         {
            // ClearValue removes the local tooltip value, including the self-closing ToolTip that
            // the constructor attached, so no tooltip of any kind remains.
            var menu = MainNav.MenuItems;
            for (var ii = 0; ii < menu.Count; ii++)
            {
               var item = menu[ii];
               if (item is NavigationViewItem nvi)
               {
                  nvi.ClearValue(ToolTipService.ToolTipProperty);
               }
            }

            menu = MainNav.FooterMenuItems;
            for (var ii = 0; ii < menu.Count; ii++)
            {
               var item = menu[ii];
               if (item is NavigationViewItem nvi)
               {
                  nvi.ClearValue(ToolTipService.ToolTipProperty);
               }
            }
         }
      }

      /// <summary>
      /// Wired as a pointer handler; it never acts on the tap itself, it only decides whether the
      /// event keeps routing.
      /// </summary>
      private void EventMenuItem_Tapped(object sender, PointerRoutedEventArgs e)
      {
         // Ignore taps that did not originate with the primary pointer button. This allows right mouse clicks
         // to just make the context menu appear
         var point = e.GetCurrentPoint(sender as UIElement);
         // With the left button pressed, Handled stays untouched and the event continues to the
         // item as normal.
         if (!point.Properties.IsLeftButtonPressed)
         {
            e.Handled = true;
         }
      }

      /// <summary>
      /// Handler for each tab's ToolTip.Opened; setting IsOpen back to false closes the tooltip the
      /// moment it appears, so the user never sees it.
      /// </summary>
      private void OnAccessibilityTooltipHiding(object sender, RoutedEventArgs args)
      {
         if (sender is ToolTip tt)
         {
            tt.IsOpen = false;
         }
      }

      /// <summary>
      /// Workaround to remove Accessibility text tooltip from NavigationView items.
      /// </summary>
      private void RemoveAccessibilityTooltipsFromNavigationTabs()
      {
         // Each tab gets its own new ToolTip object with the Opened hook, rather than one shared
         // instance.
         var menu = MainNav.MenuItems;
         for (var ii = 0; ii < menu.Count; ii++)
         {
            var item = menu[ii];
            if (item is NavigationViewItem nvi)
            {
               var tt = new ToolTip();
               tt.Opened += OnAccessibilityTooltipHiding;
               ToolTipService.SetToolTip(nvi, tt);
            }
         }

         // Footer tabs need the same hook, since they live in a separate collection from
         // MenuItems.
         menu = MainNav.FooterMenuItems;
         for (var ii = 0; ii < menu.Count; ii++)
         {
            var item = menu[ii];
            if (item is NavigationViewItem nvi)
            {
               var tt = new ToolTip();
               tt.Opened += OnAccessibilityTooltipHiding;
               ToolTipService.SetToolTip(nvi, tt);
            }
         }
      }
   }
}
