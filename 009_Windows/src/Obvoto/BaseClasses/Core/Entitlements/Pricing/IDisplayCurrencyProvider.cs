namespace Obvoto.BaseClasses.Core.Entitlements.Pricing;

/// <summary>Interface to provide the display currency, which is the currency the app should show prices in.</summary>
public interface IDisplayCurrencyProvider
{
    /// <summary>Gets the display currency symbol, such as "USD".</summary>
    string GetDisplayCurrency();
}
