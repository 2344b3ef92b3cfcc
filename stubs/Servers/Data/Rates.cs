// Part of the remote APIs' stand-in: the one set of currency rates every provider prices with (units of a
// currency for one US dollar).
using System;
using System.Collections.Generic;

namespace Servers.Data
{
    public static class Rates
    {
        public static readonly IReadOnlyDictionary<string, decimal> PerDollar = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase)
        {
            ["USD"] = 1m, ["EUR"] = 0.92m, ["GBP"] = 0.79m, ["RUB"] = 92.5m, ["UAH"] = 41.2m, ["INR"] = 83.3m,
            ["CAD"] = 1.36m, ["AUD"] = 1.52m, ["NZD"] = 1.65m, ["JPY"] = 151.4m, ["CNY"] = 7.23m, ["HKD"] = 7.82m,
            ["SGD"] = 1.35m, ["THB"] = 36.4m, ["KRW"] = 1350m, ["AED"] = 3.67m, ["ILS"] = 3.71m, ["TRY"] = 32.2m,
            ["PLN"] = 3.98m, ["CZK"] = 23.3m, ["CHF"] = 0.9m, ["SEK"] = 10.6m, ["NOK"] = 10.7m, ["DKK"] = 6.87m,
            ["HUF"] = 362m, ["BRL"] = 5.05m, ["ARS"] = 870m, ["MXN"] = 16.9m, ["COP"] = 3900m, ["PEN"] = 3.72m,
            ["ZAR"] = 18.7m, ["EGP"] = 47.5m, ["KES"] = 131m, ["MAD"] = 10.1m, ["KZT"] = 447m, ["BYN"] = 3.27m,
        };

        /// <summary>Whether <paramref name="currency"/> is priced here.</summary>
        public static bool Knows(string currency) => currency != null && PerDollar.ContainsKey(currency);

        /// <summary>The asked currency (upper case) when it is priced here, else dollars.</summary>
        public static string Asked(string currency) => Knows(currency) ? currency.ToUpperInvariant() : "USD";

        /// <summary>A dollar amount in <paramref name="currency"/> (dollars when unknown), to two places.</summary>
        public static decimal FromDollars(decimal dollars, string currency) =>
            Math.Round(dollars * (Knows(currency) ? PerDollar[currency] : 1m), 2);
    }
}
