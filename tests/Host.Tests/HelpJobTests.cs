// Tests of the jobs "get help" and "report an issue at my centre", driven through the host stand-in against the backend stand-in.
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Host.Tests
{
    /// <summary>Alex Morgan of the seeded store asks the help centre a question and reports an issue at a centre.</summary>
    public sealed class HelpJobTests : IClassFixture<Backend>
    {
        static string Outbox()
        {
            using var http = new HttpClient { BaseAddress = new Uri(Backend.Address) };
            return http.GetStringAsync("/test/outbox?to=londonbridge@centres.example").Result;
        }

        [Fact]
        public void AHelpQuestion_IsRaisedFromTheHelpCentre_AndReachesTheHomeCentre()
        {
            using var phone = Phone.SignedIn();
            phone.Act("tap HelpToolbarButton", "HelpCentreLandingPage");
            phone.Act("tap CTA.HELP.SEARCH_F_A_QS", "I have a question about an invoice");

            // The answer template comes first; asking still for help opens the form, at the home centre.
            var answer = phone.Act("tap I have a question about an invoice", "Tell us the invoice number and what looks wrong.");
            Assert.Contains("RaiseQuestionPage: INVOICE QUESTION", answer);
            var form = phone.Act("tap HELP.RAISE_QUESTION.YES", "HELP.RAISE_QUESTION.CENTRE* · London Bridge Quarter");
            var comment = Regex.Match(form, @"\[(\d+)\] field: \[\]").Groups[1].Value;
            phone.Act($"type {comment} Invoice 4711 was charged twice", "[Invoice 4711 was charged twice]");

            var sent = phone.Act("tap HELP.RAISE_QUESTION.SUBMIT", "HELP.RAISE_QUESTION.SUCCESS");
            Assert.Contains("HelpQuestionsPage", sent);
            Assert.Contains("Invoice 4711 was charged twice", Outbox());
        }

        [Fact]
        public void AnIssue_IsReportedFromTheManageCentrePage_AndReachesTheCentre()
        {
            using var phone = Phone.SignedIn();
            var home = phone.WaitFor("8 Rue Auber"); // Home's lists have loaded
            var centre = Regex.Match(home.Substring(home.IndexOf("HOME.HOME_PAGE.MY_CENTRES", StringComparison.Ordinal)), @"\[(\d+)\] ▸\s+London Bridge Quarter").Groups[1].Value;
            phone.Act("tap " + centre, "CENTRE_DETAILS.MANAGE_CENTRE.REPORT_ISSUE");
            phone.Act("tap CENTRE_DETAILS.MANAGE_CENTRE.REPORT_ISSUE", "ReportIssuePage");

            // The categories come from the backend.
            phone.Act("tap CENTRE_DETAILS.MANAGE_CENTRE.REPORT_ISSUE.CATEGORY*", "Facilities: cleaning");
            phone.Act("tap Facilities: cleaning", "(*)");
            var form = phone.Act("tap PICKER.SELECT", "CATEGORY* · Facilities: cleaning");
            var message = Regex.Match(form, @"\[(\d+)\] field: \[\]").Groups[1].Value;
            phone.Act($"type {message} The kitchen on floor 3 was not cleaned", "[The kitchen on floor 3 was not cleaned]");

            var sent = phone.Act("tap CENTRE_DETAILS.MANAGE_CENTRE.REPORT_ISSUE.SUBMIT_BUTTON", "REPORTISSUESUCCESSMESSAGELABEL");
            Assert.Contains("ManageCentrePage: London Bridge Quarter", sent);
            Assert.Contains("The kitchen on floor 3 was not cleaned", Outbox());
        }
    }

    /// <summary>Alex Morgan without a home centre asks a question (a class of its own: its backend keeps the change).</summary>
    public sealed class NoHomeCentreHelpJobTests : IClassFixture<Backend>
    {
        [Fact]
        public void AHelpQuestion_WithoutAHomeCentre_GoesToTheCentrePicked()
        {
            using (var team = Phone.SignedIn())
            {
                team.Act("tab 3", "MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM");
                team.Act("tap MY_TEAM.ADMIN_MENU_PAGE.MANAGE_TEAM", "Priya Shah");
                team.Act("tap Alex Morgan", "HOME_LOCATION · London Bridge Quarter");
                team.Act("tap MY_TEAM.TEAM_MEMBER_DETAIL_PAGE.HOME_LOCATION", "PICKERNONEOPTION");
                team.Act("tap PICKERNONEOPTION", "[3] (*)");
                team.Act("tap PICKER.SELECT", "HOME_LOCATION · NONE");
            }

            // Signed in again, the user has no home centre: the question's centre is picked from the user's centres.
            using var phone = Phone.SignedIn();
            phone.Act("tap HelpToolbarButton", "HelpCentreLandingPage");
            phone.Act("tap CTA.HELP.SEARCH_F_A_QS", "I have a question about an invoice");
            phone.Act("tap I have a question about an invoice", "Tell us the invoice number and what looks wrong.");
            var form = phone.Act("tap HELP.RAISE_QUESTION.YES", "HELP.RAISE_QUESTION.CENTRE* · >");
            phone.Act("tap HELP.RAISE_QUESTION.CENTRE*", "Manchester Spinningfields");
            phone.Act("tap Manchester Spinningfields", "(*)");
            phone.Act("tap PICKER.SELECT", "CENTRE* · Manchester Spinningfields");
            var comment = Regex.Match(form, @"\[(\d+)\] field: \[\]").Groups[1].Value;
            phone.Act($"type {comment} Invoice 4712 names the wrong centre", "[Invoice 4712 names the wrong centre]");

            phone.Act("tap HELP.RAISE_QUESTION.SUBMIT", "HELP.RAISE_QUESTION.SUCCESS");
            using var http = new HttpClient { BaseAddress = new Uri(Backend.Address) };
            Assert.Contains("Invoice 4712 names the wrong centre", http.GetStringAsync("/test/outbox?to=spinningfields@centres.example").Result);
        }
    }
}
