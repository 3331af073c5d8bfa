using System;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Sidebar;
using Obvoto.BaseClasses.WinUI.Notifications;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// DI registration for the sidebar customization services.
/// </summary>
public static class SidebarCustomizationServiceCollectionExtensions
{
    /// <summary>
    /// Registers the sidebar layout service, item actions, and a factory for the editor view model.
    /// </summary>
    /// <param name="services">The service collection.</param>
    /// <param name="definition">The app's layout definition.</param>
    /// <returns>The service collection.</returns>
    /// <remarks>
    /// Requires an <see cref="ISidebarItemCatalog"/> registration (apps provide their own), an
    /// <see cref="ISettingsService"/>, and an <see cref="INotificationCenterModel"/>.
    /// </remarks>
    public static IServiceCollection AddSidebarCustomization(this IServiceCollection services,
        SidebarLayoutDefinition definition)
    {
        ArgumentNullException.ThrowIfNull(services);
        ArgumentNullException.ThrowIfNull(definition);

        // The definition is captured by the factory, so every resolution of the singleton uses
        // this same instance.
        services.AddSingleton<ISidebarLayoutService>(sp =>
            new SidebarLayoutService(sp.GetRequiredService<ISettingsService>(), definition));
        // Dependencies are resolved on first use. A missing catalog or notification center
        // registration throws then, not here.
        services.AddSingleton<SidebarItemActions>(sp => new SidebarItemActions(
            sp.GetRequiredService<ISidebarLayoutService>(),
            sp.GetRequiredService<ISidebarItemCatalog>(),
            sp.GetRequiredService<INotificationCenterModel>()));
        // Each call of the resolved delegate creates a fresh editor view model, while the layout
        // service it receives is the shared singleton.
        services.AddSingleton<Func<SidebarEditorViewModel>>(sp => () => new SidebarEditorViewModel(
            sp.GetRequiredService<ISidebarLayoutService>(),
            sp.GetRequiredService<ISidebarItemCatalog>()));
        return services;
    }
}
