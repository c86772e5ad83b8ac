namespace MoneyFormatter;

using System.Globalization;

/// <summary>
/// How an amount is written: Culture gives the separators, the digit grouping and where the symbol
/// goes; null means the current culture.
/// </summary>
public sealed class MoneyFormattingOptions
{
    public CultureInfo Culture { get; set; }
}
