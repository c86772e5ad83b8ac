// Tests of the network device jobs (register and remove a device, a usage report) and the partner offers, driven through the host stand-in against the backend stand-in.
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Network devices from the Account menu and the Quick access benefits, as the seeded user (Alex Morgan).</summary>
    public sealed class DevicesAndOffersJobTests : IClassFixture<Backend>
    {
        const string Devices = "ACCOUNT.NETWORK_DEVICES.";

        /// <summary>The number of the checkbox on the list row of the named device.</summary>
        static string CheckboxOf(string screen, string deviceName) =>
            Regex.Match(screen, @"\[(\d+)\] \[[^\]]*\]\s*\n\s*" + Regex.Escape(Devices + "FULL_NAME") + @"\s*\n\s*Alex Morgan\s*\n\s*\[\d+\] \[ "
                                + Regex.Escape(Devices + "EDIT") + @" \]\s*\n\s*" + Regex.Escape(Devices + "DEVICE_NAME") + @"\s*\n\s*" + Regex.Escape(deviceName)).Groups[1].Value;

        [Fact]
        public void NetworkDevices_RegisteringADevice_ListsIt_AndRemovingItTakesItOff()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "NETWORKDEVICESMENUITEM");
            var list = phone.Act("tap NETWORKDEVICESMENUITEM", "A4:83:E7:12:34:56"); // the seeded laptop
            phone.Act("tap " + Regex.Match(list, @"\[(\d+)\] \[ icon  \]\s*\z").Groups[1].Value, "AddNetworkDevicePage"); // the add button, last on the screen
            var field = 4; // the six parts of the MAC address
            foreach (var part in new[] { "B8", "27", "EB", "9C", "44", "01" })
            {
                phone.Act("type " + field++ + " " + part, "field: [" + part + "]");
            }

            // The administrator assigns the device to a contact of the account.
            phone.Act("tap " + Devices + "ADD_NETWORK_DEVICE.ASSIGNED_CONTACT*", "Priya Shah");
            phone.Act("tap Alex Morgan", "(*)");
            phone.Act("tap PICKER.SELECT", "ASSIGNED_CONTACT* · Alex Morgan");
            phone.Act("type 11 Alex's phone", "DEVICE_NAME: [Alex's phone]");
            phone.Act("tap " + Devices + "ADD_NETWORK_DEVICE.ADD_NETWORK_DEVICE", "MACADDRESSREGISTRATIONSUCCESSMESSAGE");
            Assert.Contains("Alex's phone", phone.WaitFor("B8:27:EB:9C:44:01"));

            // Removed again: selected, removed and confirmed.
            list = phone.Act("tap X", "B8:27:EB:9C:44:01");
            for (var i = 0; i < 20 && list.Contains("MACADDRESSREGISTRATIONSUCCESSMESSAGE"); i++)
            {
                System.Threading.Thread.Sleep(300);
                list = phone.Act("screen", "B8:27:EB:9C:44:01"); // until the toast is gone, the rows keep their numbers
            }

            phone.Act("tap " + CheckboxOf(list, "Alex's phone"), Devices + "REMOVE_SELECTION");
            phone.Act("tap " + Devices + "REMOVE_SELECTION", "REMOVEBUTTONLABEL");
            list = phone.Act("tap REMOVEBUTTONLABEL", "A4:83:E7:12:34:56");
            for (var i = 0; i < 20 && list.Contains("B8:27:EB:9C:44:01"); i++)
            {
                System.Threading.Thread.Sleep(300);
                list = phone.Act("screen", "A4:83:E7:12:34:56"); // until the list is read again
            }

            Assert.Contains("A4:83:E7:12:34:56", list);
            Assert.DoesNotContain("B8:27:EB:9C:44:01", list);
        }

        [Fact]
        public void NetworkDevices_RegisteringAnAddressThatIsRegistered_ShowsEachErrorInItsOwnRow()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "NETWORKDEVICESMENUITEM");
            var list = phone.Act("tap NETWORKDEVICESMENUITEM", "A4:83:E7:12:34:56"); // the seeded laptop
            phone.Act("tap " + Regex.Match(list, @"\[(\d+)\] \[ icon  \]\s*\z").Groups[1].Value, "AddNetworkDevicePage");
            var field = 4;
            foreach (var part in new[] { "A4", "83", "E7", "12", "34", "56" }) // the laptop's address again
            {
                phone.Act("type " + field++ + " " + part, "field: [" + part + "]");
            }

            phone.Act("tap " + Devices + "ADD_NETWORK_DEVICE.ASSIGNED_CONTACT*", "Priya Shah");
            phone.Act("tap Alex Morgan", "(*)");
            phone.Act("tap PICKER.SELECT", "ASSIGNED_CONTACT* · Alex Morgan");
            phone.Act("type 11 Alex's tablet", "DEVICE_NAME: [Alex's tablet]");

            // The backend refuses it: the request's error and the page's own stand as two rows of the error banner, each with its text.
            var refused = phone.Act("tap " + Devices + "ADD_NETWORK_DEVICE.ADD_NETWORK_DEVICE", "UPDATENETWORKDEVICEHASHCOLLISIONOCCURREDMESSAGE"); // the address is taken
            Assert.Contains("UNKNOWNERRORPLEASETRYAGAINLATER", refused);
        }

        [Fact]
        public void UsageReport_ForTheSeededLaptop_ShowsTheChartAndTotals()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 4", "NETWORKDEVICESMENUITEM");
            var list = phone.Act("tap NETWORKDEVICESMENUITEM", "A4:83:E7:12:34:56");
            phone.Act("tap " + CheckboxOf(list, "Alex's laptop"), Devices + "CREATE_USAGE_REPORT");
            phone.Act("tap " + Devices + "CREATE_USAGE_REPORT", "PERIOD · December 2026"); // the latest month with traffic
            var report = phone.Act("tap " + Devices + "USAGE_REPORT.CREATE_REPORT", "(UsageChart)");
            Assert.Contains(Devices + "USAGE_REPORT.TOTAL", report);
            Assert.Contains(Devices + "USAGE_REPORT.DOWNLOAD_AS_CSV", report);
        }

        [Fact]
        public void Benefits_ListsThePartnerOffersOfTheCountry_AndOpensOne()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tab 5", "Mr Alex Morgan");
            var offers = phone.Act("tap QUICK_ACCESS.QUICK_ACCESS_PAGE.BENEFITS", "BENEFITKEYFORMAT_STAPLESLOGIN"); // United Kingdom's three offers
            Assert.Contains("COUNTRY · United Kingdom", offers);
            Assert.Contains("BENEFITKEYFORMAT_AIRPORTLOUNGES", offers);
            Assert.DoesNotContain("BENEFITKEYFORMAT_LYRECOLOGIN", offers); // France's

            var dhl = Regex.Match(offers, @"BENEFITKEYFORMAT_DHL\s*\n\s*\[(\d+)\]").Groups[1].Value;
            phone.Act("tap " + dhl, "(opened in the browser: https://offers.example/dhl)");
        }
    }
}
