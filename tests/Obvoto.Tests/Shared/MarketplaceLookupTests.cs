/*
 * Drives the ownership, licence-key and monthly-price lookups through a shared host that records
 * each requested path and answers with whatever its Respond delegate returns. Each test sets
 * Respond before the calls it governs and signs in where a session is needed, then resolves
 * services from the host. The refusal tests check both the outcome each status maps to and the
 * exact paths requested. The pricing tests rely on what the host stores in its file system or
 * settings, so that a second host or a failing answer still yields the last known price.
 */
using System.Net;
using NSubstitute;
using Obvoto.BaseClasses.Core.Entitlements.Pricing;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.Studio.Common.Services.Entitlements;
using Xunit;

namespace Obvoto.Tests.Shared;

// Ownership and licence-key look-ups and feature prices, through the marketplace clients Studio registers,
// answered by a stub handler.
public class MarketplaceLookupTests
{
    /// <summary>
    /// The variant every lookup asks about; it appears in the request paths and scopes the
    /// last-known price setting.
    /// </summary>
    private const string Variant = "7b1f0d2e-3c4a-4e5b-9d6c-1a2b3c4d5e01";
    /// <summary>
    /// xUnit builds a new instance for each test, so Respond, the session and RequestedPaths never
    /// carry over between tests.
    /// </summary>
    private readonly StudioMarketplace _app = new();

    /// <summary>
    /// 404 maps to NotFound; both 401 and 403 map to Unauthorized, for both lookups.
    /// </summary>
    [Theory]
    [InlineData(HttpStatusCode.NotFound, MarketplaceOwnershipOutcome.NotFound, MarketplaceLicenseKeyOutcome.NotFound)]
    [InlineData(HttpStatusCode.Unauthorized, MarketplaceOwnershipOutcome.Unauthorized, MarketplaceLicenseKeyOutcome.Unauthorized)]
    [InlineData(HttpStatusCode.Forbidden, MarketplaceOwnershipOutcome.Unauthorized, MarketplaceLicenseKeyOutcome.Unauthorized)]
    public async Task Lookups_MapTheGatewaysRefusals(HttpStatusCode status, MarketplaceOwnershipOutcome ownership, MarketplaceLicenseKeyOutcome licenseKey)
    {
        // Respond is set before signing in, so every request in this test gets the same status.
        _app.Respond = _ => new HttpResponseMessage(status);
        await _app.SignInAsync(userId: "member-1");
        var marketplace = _app.Get<IBasicMarketplace>();

        Assert.Equal(ownership, (await marketplace.Ownership.GetOwnershipAsync(Variant, CancellationToken.None)).Outcome);
        Assert.Equal(licenseKey, (await marketplace.LicenseKeys.GetLicenseKeyAsync(Variant, CancellationToken.None)).Outcome);
        // Exactly two paths means signing in sent no request; the licence-key path carries the
        // user id given at sign-in.
        Assert.Equal(["/gateway/items/" + Variant, $"/gateway/license/member-1/{Variant}"], _app.RequestedPaths);
    }

    [Fact]
    public async Task Lookups_WithoutASessionAskNothing_AndOtherFailuresOrAKeylessAnswerThrow()
    {
        var marketplace = _app.Get<IBasicMarketplace>();
        // With no session, both lookups return NoSession without asking, which the empty
        // RequestedPaths proves.
        Assert.Equal(MarketplaceOwnershipOutcome.NoSession, (await marketplace.Ownership.GetOwnershipAsync(Variant, CancellationToken.None)).Outcome);
        Assert.Equal(MarketplaceLicenseKeyOutcome.NoSession, (await marketplace.LicenseKeys.GetLicenseKeyAsync(Variant, CancellationToken.None)).Outcome);
        Assert.Empty(_app.RequestedPaths);

        await _app.SignInAsync();
        // 502 is not one of the mapped refusals, so it surfaces as an exception rather than an
        // outcome.
        _app.Respond = _ => new HttpResponseMessage(HttpStatusCode.BadGateway);
        await Assert.ThrowsAsync<HttpRequestException>(() => marketplace.Ownership.GetOwnershipAsync(Variant, CancellationToken.None));
        // A licence key of only whitespace counts as keyless and throws.
        _app.Respond = _ => new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("""{"licenseKey":" "}""") };
        await Assert.ThrowsAsync<InvalidOperationException>(() => marketplace.LicenseKeys.GetLicenseKeyAsync(Variant, CancellationToken.None));
    }

    [Fact]
    public async Task MonthlyPrice_IsShownInTheDisplayCurrency_AndTheLastKnownPriceServesWhenTheGatewayFails()
    {
        // No member signs in here, so the display currency comes from the device region, "DE",
        // giving EUR.
        _app.Region.GetHomeRegion().Returns("DE");
        // Routed by path: the product listing yields prod-1, the variant path yields its prices,
        // and any other path gets the rate table.
        _app.Respond = request => new HttpResponseMessage(HttpStatusCode.OK)
        {
            Content = new StringContent(request.RequestUri!.AbsolutePath switch
            {
                "/gateway/products" => """{"results":[{"id":"prod-1"}]}""",
                "/gateway/products/prod-1/variants/" + Variant => """{"prices":[{"plan":"once","currency":"usd","unit_amount":5000},{"plan":"monthly","currency":"usd","unit_amount":1000}]}""",
                _ => """{"base":"USD","time":"2025-03-01 00:00:00 UTC","currency":[{"EUR":0.9,"GBP":0}]}""",
            }),
        };
        var prices = _app.Get<IFeaturePriceService>();

        // The monthly plan is picked over the one-off 5000: 1000 USD units at a rate of 0.9 give
        // 900 EUR.
        Assert.Equal(new SubscriptionPrice("EUR", 900, MarketplacePlan.Monthly), await prices.GetMonthlyPriceAsync(FeatureIds.VirtualPrompter));

        // A second host over the same file system, with every request failing, still gives 900 EUR
        // from what the first host stored there.
        var restarted = new StudioMarketplace(_app.FileSystem) { Respond = _ => new HttpResponseMessage(HttpStatusCode.ServiceUnavailable) };
        restarted.Region.GetHomeRegion().Returns("DE");
        Assert.Equal(new SubscriptionPrice("EUR", 900, MarketplacePlan.Monthly), await restarted.Get<IFeaturePriceService>().GetMonthlyPriceAsync(FeatureIds.VirtualPrompter));
    }

    // A connection that drops while the gateway's answers stream in: the last known price serves, and the next call asks again.
    [Fact]
    public async Task MonthlyPrice_WhoseAnswerBreaksOff_IsTheLastKnownPrice_AndIsAskedForAgain()
    {
        var lastKnown = new SubscriptionPrice("USD", 1000, MarketplacePlan.Monthly);
        _app.Settings.Set(MarketplacePricingSettings.LastKnownMonthlyPrice.WithScope(Variant), lastKnown);
        // The status line arrives as 200, but reading the body throws mid-stream.
        _app.Respond = _ => new HttpResponseMessage(HttpStatusCode.OK) { Content = new StreamContent(new ResetStream()) };
        var prices = _app.Get<IFeaturePriceService>();

        Assert.Equal(lastKnown, await prices.GetMonthlyPriceAsync(FeatureIds.VirtualPrompter));
        Assert.Equal(lastKnown, await prices.GetMonthlyPriceAsync(FeatureIds.VirtualPrompter));
        // Two product requests show that the broken answer was not kept as a result, so the second
        // call asked again.
        Assert.Equal(2, _app.RequestedPaths.Count(path => path == "/gateway/products"));
    }

    /// <summary>
    /// Only the Memory&lt;byte&gt; ReadAsync overload throws; other read paths behave like an empty
    /// MemoryStream.
    /// </summary>
    private sealed class ResetStream : MemoryStream
    {
        public override ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default)
            => throw new IOException("The connection was reset.");
    }

    /// <summary>
    /// A preference of "gbp" is upper-cased and beats country US; "DE" is not taken as a currency,
    /// so country JP decides; with neither, region CH gives CHF.
    /// </summary>
    [Theory]
    [InlineData("gbp", "US", "GBP")]
    [InlineData("DE", "JP", "JPY")]
    [InlineData("", "", "CHF")]
    public async Task DisplayCurrency_IsTheMembersPreferenceThenTheirCountryThenTheDevicesRegion(string preferred, string country, string expected)
    {
        _app.Region.GetHomeRegion().Returns("CH");
        await _app.SignInAsync(preferredCurrency: preferred, countryCode: country);

        Assert.Equal(expected, _app.Get<IDisplayCurrencyProvider>().GetDisplayCurrency());
    }
}
