using System.Collections.Generic;
using System.Globalization;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.GoogleApi;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Models.Validation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Pantheon.Tests {
    public class ModelsTests {
        [Theory]
        [InlineData(null, false)]
        [InlineData("   ", false)]
        [InlineData("Ann", true)]
        public void RequiredRuleRejectsBlankText(string value, bool valid) {
            Assert.Equal(valid, new RequiredValidationRule<string>().Validate(value));
        }

        [Theory]
        [InlineData("", false)]
        [InlineData("ab", false)]
        [InlineData("abc", true)]
        [InlineData("abcde", true)]
        [InlineData("abcdef", false)]
        public void StringLengthRuleKeepsBothBoundsInclusive(string value, bool valid) {
            Assert.Equal(valid, new StringLengthValidationRule { MinLength = 3, MaxLength = 5 }.Validate(value));
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("9.99", false)]
        [InlineData("10", true)]
        [InlineData("20", true)]
        [InlineData("20.01", false)]
        public void AmountRuleAcceptsOnlyAmountsWithinTheLimits(string amount, bool valid) {
            var rule = new AmountValidationRule { MinValue = 10m, MaxValue = 20m };
            Assert.Equal(valid, rule.Validate(amount == null ? null : decimal.Parse(amount, CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void ComparisonRulesMatchTheOtherField() {
            var password = "Secret1";
            var confirm = new EqualValuesRule<string> { CompareValueFactory = () => password };
            var change = new NotEqualValuesRule<string> { CompareValueFactory = () => password };

            Assert.True(confirm.Validate("Secret1"));
            Assert.False(confirm.Validate("secret1"));
            Assert.False(change.Validate("Secret1"));
            Assert.True(change.Validate("Secret2"));
        }

        [Fact]
        public void EmailRuleIgnoresCaseAndLeavesEmptyValuesToTheRequiredRule() {
            var rule = new EmailValidationRule<string>("^[a-z]+@[a-z]+\\.[a-z]+$");

            Assert.True(rule.Validate("ANN@EXAMPLE.COM"));
            Assert.False(rule.Validate("ann@example"));
            Assert.True(rule.Validate(""));
        }

        [Fact]
        public void FieldRevalidatesOnEveryChangeAndListsFailuresInRuleOrder() {
            var field = new Validatable<string>();
            field.AddRules(
                new RequiredValidationRule<string> { ValidationMessage = "required" },
                new StringLengthValidationRule { MinLength = 3, ValidationMessage = "short" });

            Assert.False(field.IsValid);
            Assert.Equal(new[] { "required", "short" }, field.Errors);

            field.Value = "ab";
            Assert.Equal(new[] { "short" }, field.Errors);

            field.Value = "abc";
            Assert.True(field.IsValid);
            Assert.Empty(field.Errors);
        }

        [Fact]
        public void ServerAnswerReplacesTheServersEarlierAnswer() {
            var field = new Validatable<string>();
            field.AddRule(new ApiValidationRule { FailedCode = 409, ValidationMessage = "taken" });
            field.Value = "ann";

            field.ValidateApi(409);
            field.ValidateApi(409);
            Assert.Equal(new[] { "taken" }, field.Errors);

            field.ValidateApi(200);
            Assert.True(field.IsValid);
        }

        [Fact]
        public void NetworkDeviceFilterCountsEachFilledFolderOnce() {
            var state = new NetworkDevicesFilterState { SelectedContactId = "c1", MacAddress = " " };

            Assert.Equal(1, state.FiltersApplied);
            state.MacAddress = "00:1A:2B:3C:4D:5E";
            Assert.Equal(2, state.FiltersApplied);
        }

        [Fact]
        public void UndatedReturnRequestWithoutARetainerOffersNoAction() {
            var location = new DepositBalanceLocation { LastReturnOfRetainerRequest = new LastReturnOfRetainerRequest() };

            Assert.Equal(DepositBalanceAction.NoActionAvailable, location.DepositAction);
        }

        [Fact]
        public void ClearingTransactionsNotifiesTheEmptyState() {
            var item = new TransactionSummaryItemModel { TransactionSummary = new TransactionSummary { CentreNumbers = new[] { 101 } }, IsLoading = false };
            item.UpdateCentreTransactions(new[] { new CentreTransactionItemModel() }, t => "", t => "");
            var changed = new List<string>();
            item.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            item.ClearCentreTransactions();
            item.UpdateCentreTransactions(new CentreTransactionItemModel[0], t => "", t => "");

            Assert.Contains(nameof(item.HasCentreTransactions), changed);
            Assert.Contains(nameof(item.IsMoreButtonVisible), changed);
        }

        [Fact]
        public void AutocompleteSuggestionKeepsItsStructuredFormatting() {
            var item = JsonConvert.DeserializeObject<GoogleAutocompleteItemModel>(
                "{\"description\":\"Paris, France\",\"structured_formatting\":{\"main_text\":\"Paris\",\"main_text_matched_substrings\":[{\"length\":3,\"offset\":0}],\"secondary_text\":\"France\"}}");

            var formatting = JObject.FromObject(item.StructuredFormatting);

            Assert.Equal("Paris", (string)formatting["main_text"]);
            Assert.Equal("France", (string)formatting["secondary_text"]);
            Assert.Equal(3, (long)formatting["main_text_matched_substrings"][0]["Length"]);
        }

        [Fact]
        public void NamesFollowTheCulturesOrder() {
            var name = new PersonalName("Taro", "Yamada", "Mr");

            Assert.Equal("Mr Taro Yamada", name.ToString(PersonalNameFormat.FullName, new CultureInfo("en-GB")));
            Assert.Equal("Mr Yamada Taro", name.ToString(PersonalNameFormat.FullName, new CultureInfo("ja-JP")));
            Assert.Equal("TY", name.ToString(PersonalNameFormat.Initials, new CultureInfo("en-GB")));
        }

        [Fact]
        public void NamesSortByLastNameThenFirstName() {
            var names = new List<PersonalName> { new("Bob", "Smith"), new("Ann", "Smith"), new("Zoe", "Adams") };

            names.Sort(new PersonalNameComparer(PersonalNameOrdering.FullnameLastname, new CultureInfo("en-GB")));

            Assert.Equal(new[] { "Zoe", "Ann", "Bob" }, names.ConvertAll(n => n.FirstName));
        }

        [Fact]
        public void AFilterConfigKeepsTheAccountsFilterOptions() {
            var state = new AccountsFilterState();
            state.AvailableOptions["Locations"] = new List<FilterItem> { new FilterItem { Title = "Canary Wharf" } };

            var config = new FilterConfig(state);

            Assert.Equal("Canary Wharf", config.FilterState.AvailableOptions["Locations"][0].Title);
        }
    }
}
