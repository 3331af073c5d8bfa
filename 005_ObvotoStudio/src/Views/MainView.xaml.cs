using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

namespace Obvoto.Studio.Views;

/// <summary>
///     Main view of the app.
///     This view includes the NavigationView, which is used to navigate between the different views of the app.
/// </summary>
public sealed partial class MainView : IHasCustomTitleBar
{
    /// <summary>
    ///     Sidebar entry that opens the marketplace and shows the entry's title.
    /// </summary>
    private const string MarketplaceEntryTemplateXaml = """
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                      xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
            <NavigationViewItem DataContext="{Binding}">
                <NavigationViewItem.Icon>
                    <FontIcon Glyph="&#xED7A;" />
                </NavigationViewItem.Icon>
                <TextBlock Text="{Binding Title}" />
            </NavigationViewItem>
        </DataTemplate>
        """;

    /// <summary>
    ///     Sidebar entry for the marketplace account, switching its content between the signed-in and signed-out state.
    /// </summary>
    private const string MarketplaceLoginEntryTemplateXaml = """
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation"
                      xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml"
                      xmlns:controls="using:Obvoto.BaseClasses.WinUI.Ui.Controls">
            <NavigationViewItem DataContext="{Binding}">
                <NavigationViewItem.ContextFlyout>
                    <MenuFlyout>
                        <controls:ExternalLinkMenuFlyoutItem Visibility="{Binding SignedInVisibility}" Text="{Binding ManageAccountText}" Command="{Binding ManageAccountCommand}">
                            <controls:ExternalLinkMenuFlyoutItem.Icon>
                                <FontIcon Glyph="&#xEF08;" />
                            </controls:ExternalLinkMenuFlyoutItem.Icon>
                        </controls:ExternalLinkMenuFlyoutItem>
                        <MenuFlyoutItem Visibility="{Binding SignedInVisibility}" Text="{Binding SignOutText}" Command="{Binding SignOutCommand}">
                            <MenuFlyoutItem.Icon>
                                <FontIcon Glyph="&#xEF96;" />
                            </MenuFlyoutItem.Icon>
                        </MenuFlyoutItem>
                        <MenuFlyoutItem Visibility="{Binding SignedOutVisibility}" Text="{Binding SignInText}" Command="{Binding SignInCommand}">
                            <MenuFlyoutItem.Icon>
                                <FontIcon Glyph="&#xEF94;" />
                            </MenuFlyoutItem.Icon>
                        </MenuFlyoutItem>
                        <MenuFlyoutItem Visibility="{Binding SignedOutVisibility}" Text="{Binding CreateAccountText}" Command="{Binding CreateAccountCommand}">
                            <MenuFlyoutItem.Icon>
                                <FontIcon Glyph="&#xEA1A;" />
                            </MenuFlyoutItem.Icon>
                        </MenuFlyoutItem>
                    </MenuFlyout>
                </NavigationViewItem.ContextFlyout>
                <NavigationViewItem.Icon>
                    <FontIcon Glyph="&#xEF08;" Visibility="{Binding SignedOutVisibility}" />
                </NavigationViewItem.Icon>
                <StackPanel Orientation="Horizontal">
                    <PersonPicture Visibility="{Binding SignedInVisibility}"
                                   Initials="{Binding UserInitials}"
                                   ProfilePicture="{Binding UserAvatarImage}" />
                    <TextBlock Text="{Binding Title}" />
                </StackPanel>
            </NavigationViewItem>
        </DataTemplate>
        """;

    /// <summary>
    /// Every call parses the string again and returns a new template. A XAML error, or a root other
    /// than DataTemplate, only surfaces here at runtime as a parse exception or an invalid cast.
    /// </summary>
    private static DataTemplate CreateMarketplaceEntryTemplate() =>
        (DataTemplate)XamlReader.Load(MarketplaceEntryTemplateXaml);

    /// <summary>
    /// The template is parsed at runtime, so its bindings must stay {Binding}; x:Bind needs
    /// generated code and cannot be loaded this way. SignedInVisibility, SignedOutVisibility,
    /// UserInitials, UserAvatarImage, Title and the account commands and texts are looked up on the item's data context only when
    /// bound, so a renamed property leaves the target at its default instead of failing the build.
    /// The controls prefix only resolves because its using: namespace is declared inside the
    /// string.
    /// </summary>
    private static DataTemplate CreateMarketplaceLoginEntryTemplate() =>
        (DataTemplate)XamlReader.Load(MarketplaceLoginEntryTemplateXaml);
}
