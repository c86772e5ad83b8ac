// Tests of the Account tab's company jobs: company details and financial documentation, through the app's own screens.
using System;
using System.IO;
using Xunit;

namespace Host.Tests
{
    /// <summary>Company details and uploading financial documentation as the seeded user.</summary>
    public sealed class CompanyJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void CompanyDetails_EditThePhone_SavesIt_AndTheDetailsShowIt()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "COMPANYDETAILSMENUITEM");
            var details = phone.Act("tap COMPANYDETAILSMENUITEM", "+44 20 7946 0101");
            Assert.Contains("Northwind Studio Ltd", details);

            phone.Act("tap ACCOUNT.COMPANY_DETAILS_PAGE.EDIT", "field: [2079460101]"); // the phone is checked once loaded
            phone.Act("type 10 20 7946 0199", "field: [20 7946 0199]");
            phone.Act("done 10", "field: [2079460199]");
            phone.Act("done 13", "[ ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.SAVE ]\n"); // the stored VAT number is checked again: save is enabled
            var saved = phone.Act("tap ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.SAVE", "+44 2079460199");
            Assert.Contains("CompanyDetailsPage", saved);
            Assert.Contains("UPDATEREQUESTSUBMITTEDPENDINGACCEPTANCE", saved);
        }

        [Fact]
        public void FinancialDocumentation_AProofOfPayment_IsUploadedForAnInvoice()
        {
            // The phone's file picker picks from this folder (the host reads it at start).
            var files = Directory.CreateTempSubdirectory("pantheon-files-").FullName;
            File.WriteAllText(Path.Combine(files, "proof.pdf"), "%PDF-1.4\n%%EOF\n");
            Environment.SetEnvironmentVariable("PANTHEON_HOST_FILES", files);
            try
            {
                using var phone = Phone.SignedIn();
                phone.Act("tab 4", "UPLOADFINANCIALDOCUMENTATIONMENUITEM");
                phone.Act("tap UPLOADFINANCIALDOCUMENTATIONMENUITEM", "United Kingdom");
                var invoices = phone.Act("tap United Kingdom", "GB101-000502");
                Assert.Contains("PAYMENT_STATUS.UNPAID", invoices);

                phone.Act("tap ACCOUNT.UPLOAD_FINANCIAL_DOCUMENTATION.UPLOAD_DOCUMENT", "TYPE_OF_DOCUMENTATION");
                phone.Act("tap 2", "PICKER.SELECT");
                phone.Act("tap 2", "[ PICKER.SELECT ]\n");
                phone.Act("tap PICKER.SELECT", "ACCOUNT.UPLOAD_FINANCIAL_DOCUMENTATION.CHOOSE_FILE");
                phone.Act("tap ACCOUNT.UPLOAD_FINANCIAL_DOCUMENTATION.CHOOSE_FILE", "proof.pdf");
                var done = phone.Act("tap ACCOUNT.UPLOAD_FINANCIAL_DOCUMENTATION.UPLOAD", "FILEUPLOADSUCCESSMESSAGE");
                Assert.Contains("FinancialTransactionsDetailsPage", done);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PANTHEON_HOST_FILES", null);
                Directory.Delete(files, true);
            }
        }
    }
}
