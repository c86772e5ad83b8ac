/*
 * Bundles one culture's decimal and group separators, positive and negative pattern numbers, and
 * digit group sizes.
 */
namespace MoneyFormatter;

using System.Runtime.CompilerServices;

internal record CultureFormatConfiguration(string DecimalSeparator, string GroupSeparator, int PositivePattern, int NegativePattern, int[] GroupSizes);
