/*
 * Describes a currency by its code, its symbol and how many decimal digits it uses, held as a byte
 * (0–255).
 */
namespace MoneyFormatter;


internal record Currency(string CurrencyCode, string CurrencySymbol, byte NumberOfDecimals);
