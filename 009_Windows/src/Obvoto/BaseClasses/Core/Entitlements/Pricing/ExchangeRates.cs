using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Entitlements.Pricing
{
    /// <summary>
    /// Latest conversion rates for one base currency, as published by a currency feed.
    /// </summary>
    /// <remarks>
    /// Rates are stored per unit of the major currency (<c>1.0</c> for the base itself),
    /// not as "minor units per major unit" like prices, so two fiat currencies with
    /// different minor-unit exponents convert in plain major-unit terms.
    /// </remarks>
    /// <param name="Base">The ISO 4217 currency the rates are quoted against.</param>
    /// <param name="AsOf">When the feed says the rates are from, when it reports that at all.</param>
    /// <param name="Rates">Currency code → major units of that currency per major unit of <paramref name="Base"/>.</param>
    public sealed record ExchangeRates(string Base, DateTimeOffset? AsOf, IReadOnlyDictionary<string, decimal> Rates)
    {
        /// <summary>
        /// Converts a price into another currency at the feed's latest rate, or <c>null</c>
        /// when the feed has no rate for either side.
        /// </summary>
        /// <remarks>
        /// The conversion rounds to the target currency's own minor-unit exponent, so switching
        /// currencies also switches the display scale.
        /// </remarks>
        public SubscriptionPrice? Convert(SubscriptionPrice price, string currency)
        {
            ArgumentNullException.ThrowIfNull(price);
            ArgumentException.ThrowIfNullOrEmpty(currency);

            // Returns the same currency unchanged, without rounding and even when the feed has no
            // rate for it.
            if (string.Equals(price.Currency, currency, StringComparison.OrdinalIgnoreCase))
            {
                return price;
            }

            if (GetRate(price.Currency) is not decimal from || GetRate(currency) is not decimal to)
            {
                return null;
            }

            var fromDigits = SubscriptionPrice.MinorUnitDigits(price.Currency);
            var toDigits = SubscriptionPrice.MinorUnitDigits(currency);

            var majorInSource = price.UnitAmount / MinorUnitsPerUnit(fromDigits);
            // Dividing by the source rate gives base-currency units, and multiplying by the target
            // rate gives target units. For example, 1000 minor units at 2 digits is 10.00; with
            // from 0.5 and to 1.5 that becomes 30.00.
            var majorInTarget = Math.Round(majorInSource / from * to, toDigits, MidpointRounding.AwayFromZero);

            // The amount is already rounded to the target's digits, so scaling it back to minor
            // units loses nothing. The currency code is upper-cased to match the key form used in
            // Rates.
            return price with { Currency = currency.ToUpperInvariant(), UnitAmount = (long)(majorInTarget * MinorUnitsPerUnit(toDigits)) };
        }

        /// <summary>Major units of <paramref name="currency"/> per major unit of <see cref="Base"/>.</summary>
        private decimal? GetRate(string currency)
        {
            // The base currency always converts at 1, even if Rates has no entry for it.
            if (string.Equals(currency, Base, StringComparison.OrdinalIgnoreCase))
            {
                return 1m;
            }

            // Zero or negative rates count as missing, which keeps the division by the source rate
            // from ever seeing zero.
            return Rates.TryGetValue(currency.ToUpperInvariant(), out var rate) && rate > 0 ? rate : null;
        }

        private static decimal MinorUnitsPerUnit(int digits) => digits == 0 ? 1 : 100;
    }
}
