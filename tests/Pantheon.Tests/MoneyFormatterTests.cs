using System.Globalization;
using MoneyFormatter;
using Xunit;

namespace Pantheon.Tests {
    public class MoneyFormatterTests {
        private static string Format(decimal amount, string currency, string culture) =>
            MoneyFormatter.MoneyFormatter.Format(amount, currency, new MoneyFormattingOptions { Culture = new CultureInfo(culture) });

        [Fact]
        public void CultureGivesTheLayoutAndCurrencyGivesSymbolAndDecimals() {
            Assert.Equal("£1,234.50", Format(1234.5m, "GBP", "en-GB"));
            Assert.Equal("1.234,50 €", Format(1234.5m, "EUR", "de-DE"));
            Assert.EndsWith("1,235", Format(1234.5m, "JPY", "en-GB"));
        }

        [Fact]
        public void ForeignCurrencyKeepsTheReadersLayout() {
            Assert.Equal("1.234,50 £", Format(1234.5m, "GBP", "de-DE"));
            Assert.Equal("-£5.00", Format(-5m, "GBP", "en-GB"));
        }

        [Fact]
        public void UnknownCurrencyIsWrittenWithItsCode() {
            Assert.Equal("XYZ10.00", Format(10m, "XYZ", "en-GB"));
        }
    }
}
