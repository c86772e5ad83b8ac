// Paying an invoice by card, driven through the host stand-in against the backend stand-in.
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Alex Morgan pays the seeded unpaid invoice GB101-000502 (£252.00) with the company card on file.</summary>
    public sealed class PaymentJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void AnUnpaidInvoice_IsPaidWithTheCardOnFile_AndTheBalanceDueIsGone()
        {
            // The stand-in's card payments stay pending unless a test approves them: approve the next one.
            using (var http = new HttpClient())
                Assert.True(http.PostAsync(Backend.Address + "/test/payments/approve-next", null).Result.IsSuccessStatusCode);

            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "INVOICESANDTRANSACTIONSMENUITEM");
            phone.Act("tap INVOICESANDTRANSACTIONSMENUITEM", "£252.00"); // United Kingdom's balance due
            var details = phone.Act("tap United Kingdom", "PAYMENT_STATUS.UNPAID"); // the centre's invoices, loaded

            // The invoice's selection button carries no text: it is the one just above GB101-000502.
            var select = Regex.Match(details, @"\[(\d+)\] \( \) \s*GB101-000502").Groups[1].Value;
            phone.Act("tap " + select, "(*)");
            var review = phone.Act("tap ACCOUNT.INVOICES_AND_TRANSACTIONS_DETAILS.PAY_BTN", "· Northwind Studio Ltd"); // the card on file, loaded
            Assert.Contains("ReviewPaymentPage", review);
            Assert.Contains("GB101-000502", review);
            Assert.Contains("£252.00", review);
            phone.WaitFor("PAY_SELECTED_BTN ]\n"); // enabled once the card and total are in

            // Paid: back on the invoices, reloaded, GB101-000502 has no selection button any more and nothing is unpaid.
            var paid = phone.Act("tap ACCOUNT.REVIEW_PAYMENT.PAY_SELECTED_BTN", "EXCEL_STATEMENT\n  GB101-000502");
            Assert.Contains("InvoicesAndTransactionsDetailsPage", paid);
            Assert.DoesNotContain("PAYMENT_STATUS.UNPAID", paid);

            phone.Act("back", "InvoicesAndTransactionsPage");
            var balances = phone.Act("tap refresh", "£0.00"); // the list is reloaded only when pulled
            Assert.Contains("United Kingdom", balances);
            Assert.DoesNotContain("£252.00", balances);
        }
    }
}
