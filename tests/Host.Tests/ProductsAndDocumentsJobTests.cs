// Tests of the Account tab's products-and-services and documents jobs, driven through the host stand-in against the backend stand-in.
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace Host.Tests
{
    /// <summary>Products and services, and documents, for the seeded user (Alex Morgan, Northwind Studio Ltd).</summary>
    public sealed class ProductsAndDocumentsJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void ProductsAndServices_ListsTheActiveOnes_AndAProductOpensItsDetails()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "PRODUCTSANDSERVICESMENUITEM");
            var list = phone.Act("tap PRODUCTSANDSERVICESMENUITEM", "IT services");
            Assert.Contains("London Bridge Quarter", list);
            Assert.Contains("AGREEMENTS.CATEGORY.OFFICES", list);
            Assert.DoesNotContain("PARKING_SPACES", list); // agr-6003 ended in 2024: it is on the expired tab

            // The first manage button is London Bridge Quarter's offices.
            phone.Act("tap ACCOUNT.WORKSPACES_AND_SERVICES.WORKSPACES_AND_SERVICES_LIST_PAGE.MANAGE_ACTION", "Office 3.12");
            var details = phone.Act("tap Office 3.12", "Alex Morgan");
            Assert.Contains("ProductDetailsPage", details);
            Assert.Contains("£1,850.00", details);
            Assert.Contains("End: 31 Dec 2031", details); // an agreement term line
        }

        [Fact]
        public void ContractSummary_ListsTheDocuments_AndViewingOneDownloadsIt()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "CONTRACTSUMMARYMENUITEM");
            var list = phone.Act("tap CONTRACTSUMMARYMENUITEM", "Office 3.12, London Bridge Quarter");
            Assert.Contains("DocumentsPage", list);
            Assert.DoesNotContain("Statement of account", list); // doc-4002 is a statement, not a contract document

            phone.Act("tap ACCOUNT.DOCUMENTS_LIST_PAGE.VIEW_DOCUMENT", "DocumentsPage");

            // The host's downloads stand-in saves the file under the phone's data folder.
            var saved = Path.Combine(phone.Data, "Downloads", "Office agreement summary.pdf");
            for (var end = DateTime.UtcNow.AddSeconds(30); !File.Exists(saved) && DateTime.UtcNow < end; Thread.Sleep(300)) { }
            Assert.True(File.Exists(saved));
            Assert.StartsWith("%PDF", File.ReadAllText(saved));
        }
    }
}
