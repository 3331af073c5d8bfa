/*
 * Keeps an Action passed as the navigation parameter and runs it when the close button is clicked,
 * forgetting it once navigation leaves the page.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System;

namespace Obvoto.WaveLink.Views.Navigation;

internal sealed partial class NavigationPageXLRProOnboardingDummy : Page
{
    public NavigationPageXLRProOnboardingDummy()
    {
        InitializeComponent();
    }

    private Action CloseAction { get; set; }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        if (e.Parameter is Action closeAction)
        {
            CloseAction = closeAction;
        }

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Clearing the callback means a click that arrives after leaving the page does nothing.
        CloseAction = null;
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        CloseAction?.Invoke();
    }
}
