using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Managers.Helpers;
using GalroNex.Pantheon.Core.Managers.Managers;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.Invitation;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.Essentials.Interfaces;
using Xunit;

namespace Pantheon.Tests {
    public class ManagersTests {
        private readonly Translator _translator = new Translator();
        private readonly ToastRecorder _toasts = new ToastRecorder();
        private readonly LoadingWorker _loading = new LoadingWorker();

        public ManagersTests() {
            // The managers reach the main thread through AppContainer; the first test to run sets
            // it up, and later ones reuse it.
            lock (typeof(AppContainer)) {
                if (AppContainer.Instance == null) {
                    var container = new Container();
                    container.RegisterInstance<IMainThread>(new InlineMainThread());
                    AppContainer.Instance = container;
                }
            }
        }

        // Request handling shared by every manager.

        [Fact]
        public async Task FailedRequestShowsTheCustomMessageForItsStatus() {
            var manager = Init(new BaseManager(_translator, _toasts));

            var response = await manager.ProcessRequest(() => Task.FromResult(new ResponseData(409, "conflict")),
                new Dictionary<ResponseStatus, string> { [ResponseStatus.Conflict] = "Already taken" });

            Assert.Equal(ResponseStatus.Conflict, response.Status);
            Assert.Equal("Already taken", _toasts.Next());
        }

        [Fact]
        public async Task FailedRequestWithoutCustomMessageShowsTheGeneralError() {
            var manager = Init(new BaseManager(_translator, _toasts));
            _translator.Add("UnknownErrorPleaseTryAgainLater", "Something went wrong");

            await manager.ProcessRequest(() => Task.FromResult(new ResponseData(500, "down")),
                new Dictionary<ResponseStatus, string> { [ResponseStatus.Conflict] = "Already taken" });

            Assert.Equal("Something went wrong", _toasts.Next());
        }

        [Theory]
        [InlineData(200)]
        [InlineData(-1)]
        public async Task SuccessOrNoResponseShowsNoToast(int code) {
            var manager = Init(new BaseManager(_translator, _toasts));

            await manager.ProcessRequest(() => Task.FromResult(new ResponseData(code, null)));
            await manager.ProcessRequest(() => Task.FromResult(new ResponseData(code, null)), showErrorMessage: true);

            Assert.True(_toasts.None());
        }

        [Fact]
        public async Task TypedRequestReturnsThePayloadAndReportsFailures() {
            var manager = Init(new BaseManager(_translator, _toasts));

            var ok = await manager.ProcessRequest(() => Task.FromResult(new ResponseData<string>("data")));
            var failed = await manager.ProcessRequest(() => Task.FromResult(new ResponseData<string>(404, "missing")),
                new Dictionary<ResponseStatus, string> { [ResponseStatus.NotFound] = "Not there" });
            var quiet = await manager.ProcessRequest(() => Task.FromResult(new ResponseData<string>(400, "bad")), showErrorMessage: false);

            Assert.Equal("data", ok.Data);
            Assert.Equal(ResponseStatus.NotFound, failed.Status);
            Assert.Equal(ResponseStatus.BadRequest, quiet.Status);
            Assert.Equal("Not there", _toasts.Next());
            Assert.True(_toasts.None());
            Assert.Equal(3, _loading.BusyCount);
        }

        [Fact]
        public async Task RequestOnAManagerThatWasNotInitialisedThrows() {
            var manager = new BaseManager(_translator, _toasts);

            await Assert.ThrowsAsync<InvalidOperationException>(() => manager.ProcessRequest(() => Task.FromResult(new ResponseData(200, null))));
        }

        [Fact]
        public async Task BatchRunsSequentialRequestsInOrderBeforeParallelOnesAndToastsOnce() {
            var manager = Init(new BaseManager(_translator, _toasts));
            var order = new List<string>();

            await manager.ProcessRequests(
                new List<Func<Task<ResponseData>>> {
                    () => { order.Add("first"); return Task.FromResult(new ResponseData(500, null)); },
                    () => { order.Add("second"); return Task.FromResult(new ResponseData(404, null)); }
                },
                new List<Func<Task<ResponseData>>> {
                    () => { lock (order) { order.Add("parallel"); } return Task.FromResult(new ResponseData(409, null)); }
                },
                showFullscreenProgress: true);

            Assert.Equal(new[] { "first", "second", "parallel" }, order);
            Assert.NotNull(_toasts.Next());
            Assert.True(_toasts.None());
            Assert.Equal(1, _loading.FullscreenCount);
        }

        [Fact]
        public async Task BatchIgnoresFailuresWithIgnorableCodes() {
            var manager = Init(new BaseManager(_translator, _toasts));

            await manager.ProcessRequests(
                new List<Func<Task<ResponseData>>> { () => Task.FromResult(new ResponseData(404, null)) },
                ignorableErrorStatusCodes: new[] { 404 });

            Assert.True(_toasts.None());
        }

        // Countries and states.

        [Fact]
        public async Task CountriesAreLoadedOnceSortedByNameAndReloadedAfterDestroy() {
            var remote = new CountriesRemote { Countries = { Country("FRA", "France"), Country("DEU", "Germany"), Country("AUT", "Austria") } };
            var manager = Init(new CountryManager(_translator, _toasts, remote, null, null));

            await manager.LoadCountries();
            var second = await manager.LoadCountries();

            Assert.Equal(1, remote.CountryCalls);
            Assert.True(second.IsSuccessful);
            Assert.Equal(new[] { "Austria", "France", "Germany" }, manager.Countries.Select(x => x.Name));
            Assert.True(manager.HasCountries);

            manager.Destroy();
            await manager.LoadCountries();

            Assert.Equal(2, remote.CountryCalls);
        }

        [Fact]
        public async Task EmptyOrFailedCountryLoadIsNotCachedAndIsFlagged() {
            var remote = new CountriesRemote();
            var manager = Init(new CountryManager(_translator, _toasts, remote, null, null));

            await manager.LoadCountries();
            Assert.True(manager.CountriesLoadingFailed);
            Assert.False(manager.HasCountries);

            remote.Countries.Add(Country("GBR", "United Kingdom"));
            await manager.LoadCountries();

            Assert.Equal(2, remote.CountryCalls);
            Assert.False(manager.CountriesLoadingFailed);
            Assert.True(manager.HasCountries);
        }

        [Fact]
        public async Task DefaultCountryIsTheIpCountryElseTheFirstByName() {
            var remote = new CountriesRemote { Countries = { Country("GBR", "United Kingdom"), Country("BEL", "Belgium") } };
            var manager = Init(new CountryManager(_translator, _toasts, remote, null, null));
            await manager.LoadCountries();

            remote.IpCountry = "GBR";
            Assert.Equal("United Kingdom", (await manager.GetDefaultCountry()).Name);

            remote.IpCountry = "JPN";
            Assert.Equal("Belgium", (await manager.GetDefaultCountry()).Name);

            remote.IpCountry = null;
            Assert.Equal("Belgium", (await manager.GetDefaultCountry()).Name);
        }

        [Fact]
        public async Task StatesAreAskedForWithTheCountrysThreeLetterCode() {
            var remote = new CountriesRemote();
            remote.States["USA"] = new List<State> { State(1, "USA", "Texas") };
            var manager = Init(new CountryManager(_translator, _toasts, remote, null, null));

            var states = await manager.LoadStates(Country("USA", "United States"));

            Assert.Equal("Texas", Assert.Single(states.Data).StateName);
        }

        [Fact]
        public void PostcodeIsRequiredOnlyWhereTheCountrySaysSo() {
            var manager = Init(new CountryManager(_translator, _toasts, new CountriesRemote(), null, null));
            var postcode = new Validatable<string>();
            var strict = Country("GBR", "United Kingdom", postCodeMandatory: true);

            manager.SetPostCodeValidation(strict, postcode, "Enter a postcode");
            manager.SetPostCodeValidation(strict, postcode, "Enter a postcode");

            Assert.Single(postcode.ValidationRules);
            Assert.False(postcode.Validate());
            Assert.Equal("Enter a postcode", Assert.Single(postcode.Errors));

            manager.SetPostCodeValidation(Country("IRL", "Ireland", postCodeMandatory: false), postcode);

            Assert.Empty(postcode.ValidationRules);
            Assert.True(postcode.Validate());
        }

        [Fact]
        public async Task StatePickerShowsTheLoadedStatesAndKeepsThemWhenALoadFails() {
            var remote = new CountriesRemote();
            remote.States["USA"] = new List<State> { State(7, "USA", "Ohio"), State(8, "USA", "Utah") };
            var manager = Init(new StateManager(_translator, _toasts, Init(new CountryManager(_translator, _toasts, remote, null, null))));
            var usa = Country("USA", "United States", stateMandatory: true);

            Assert.False(manager.IsStatePickerVisible);
            await manager.LoadStates(usa);
            Assert.True(manager.IsStatePickerVisible);

            remote.FailStates = true;
            await manager.LoadStates(Country("CAN", "Canada"));
            Assert.True(manager.IsStatePickerVisible);

            manager.PopulateCounty("8");
            Assert.Equal("Utah", manager.County.StateName);
            Assert.Equal("Utah", manager.InitialCounty);
            Assert.False(manager.InitialStateValueHasChanged);
        }

        [Fact]
        public void MandatoryStateMustBePicked() {
            var manager = Init(new StateManager(_translator, _toasts, null));
            var usa = Country("USA", "United States", stateMandatory: true);

            Assert.False(manager.IsStateValid(usa));
            Assert.True(manager.IsStateValid(Country("GBR", "United Kingdom", stateMandatory: false)));
            Assert.True(manager.IsStateValid(null));

            manager.County = State(3, "USA", "Iowa");
            Assert.True(manager.IsStateValid(usa));
        }

        [Fact]
        public void ChangingCountryClearsAForeignStateAndRelabelsThePicker() {
            var manager = Init(new StateManager(_translator, _toasts, null));
            _translator.Add("FiscalStatusHelper_PlaceOfIssue_DEF", "State");
            _translator.Add("FiscalStatusHelper_PlaceOfIssue_ITA", "Province");
            manager.County = State(3, "USA", "Iowa");

            manager.SetCountyBasedOnCountryCode(Country("USA", "United States"));
            Assert.Equal("Iowa", manager.County.StateName);

            manager.SetCountyBasedOnCountryCode(Country("ITA", "Italy", stateMandatory: true));
            Assert.Null(manager.County);
            Assert.Equal("Province*", manager.StatePickerLabelTranslation);

            manager.County = State(4, "ITA", "Roma");
            manager.SetCountyBasedOnCountryCode(Country("ESP", "Spain"));
            Assert.Equal("State", manager.StatePickerLabelTranslation);
        }

        [Fact]
        public void TaxValidationGetsTheStateOnlyWhenItBelongsToTheFiscalCountry() {
            var manager = Init(new StateManager(_translator, _toasts, null));
            manager.County = State(12, "ITA", "Roma");

            Assert.Equal("12", manager.GetApiTaxVatValidationStateId("ITA"));
            Assert.Null(manager.GetApiTaxVatValidationStateId("FRA"));
        }

        // Titles.

        [Fact]
        public async Task TitlesAreFetchedOnceAfterAFirstNonEmptyLoad() {
            var remote = new TitlesRemote();
            var manager = Init(new TitleManager(_translator, _toasts, remote));

            await manager.LoadTitles();
            remote.Titles.Add(new Title { Id = 1, Name = "Dr" });
            await manager.LoadTitles();
            var cached = await manager.LoadTitles();

            Assert.Equal(2, remote.Calls);
            Assert.Equal("Dr", Assert.Single(cached.Data).Name);
        }

        // Tax numbers.

        [Fact]
        public void MandatoryTaxNumberIsRequiredUnlessTheCompanyIsNotVatRegistered() {
            var manager = TaxManager(new AccountFinancialsRemote(), out var changes);
            manager.SetTaxVatLabels("DEU");

            manager.ValidateTaxNumberWithExistingRules(TaxNumberSetting.VisibleAndMandatory);

            Assert.False(manager.IsTaxVatNumberValid);
            Assert.EndsWith("*", manager.TaxVatNumberLabel);

            manager.IsNotVatRegistered = true;
            manager.ValidateTaxNumberWithExistingRules(TaxNumberSetting.VisibleMandatoryCanOptOut);

            Assert.True(manager.IsTaxVatNumberValid);
            Assert.True(manager.TaxVatNumber.Validate());
            Assert.True(changes.Count > 0);
        }

        [Fact]
        public void OptionalTaxNumberSettingsCarryNoRule() {
            var manager = TaxManager(new AccountFinancialsRemote(), out _);
            manager.SetTaxVatLabels("GBR");
            manager.ValidateTaxNumberWithExistingRules(TaxNumberSetting.VisibleAndMandatory);

            manager.ValidateTaxNumberWithExistingRules(TaxNumberSetting.VisibleButOptional);

            Assert.Empty(manager.TaxVatNumber.ValidationRules);
            Assert.True(manager.IsTaxVatNumberValid);
            Assert.False(manager.TaxVatNumberLabel.EndsWith("*"));
        }

        [Fact]
        public void EmptyNumberUnderAnOptOutSettingMeansNotVatRegistered() {
            var manager = TaxManager(new AccountFinancialsRemote(), out _);
            var account = new Account { TaxVat = new TaxVat { Number = "" } };

            manager.PopulateTaxVatNumberData(TaxNumberSetting.VisibleMandatoryCanOptOut, account);

            Assert.True(manager.IsNotVatRegistered);
            Assert.True(manager.IsTaxVatNumberValid);

            manager.PopulateTaxVatNumberData(TaxNumberSetting.VisibleButOptional, new Account { TaxVat = new TaxVat { Number = "DE123" } });
            manager.ResetIsNotVatRegistered(TaxNumberSetting.VisibleButOptional);

            Assert.False(manager.IsNotVatRegistered);
        }

        [Fact]
        public void EditsAfterTheTaxFieldsAreLoadedAreSeenAsChanges() {
            var manager = TaxManager(new AccountFinancialsRemote(), out _);
            var account = new Account { TaxVat = new TaxVat { Number = "FR111" } };
            manager.SetInitialTaxNumberValues(account, isNotVatRegistered: false);
            manager.PopulateTaxVatNumberData(TaxNumberSetting.VisibleButOptional, account);

            Assert.False(manager.InitialTaxVatValuesHasChanged);

            manager.TaxVatNumber.Value = "FR222";
            Assert.True(manager.InitialTaxVatNumberHasChanged);

            manager.TaxVatNumber.Value = "FR111";
            manager.IsNotVatRegistered = true;
            Assert.True(manager.InitialIsTaxVatNumberValidHasChanged);
            Assert.True(manager.InitialTaxVatValuesHasChanged);
        }

        [Fact]
        public void ANumberTypedBeforeTheTaxDataIsRepopulatedIsKept() {
            var manager = TaxManager(new AccountFinancialsRemote(), out _);
            manager.TaxVatNumber.Value = "DE123";

            manager.PopulateTaxVatNumberData(TaxNumberSetting.VisibleMandatoryCanOptOut, new Account { TaxVat = new TaxVat { Number = "" } }, false);

            Assert.Equal("DE123", manager.TaxVatNumber.Value);
            Assert.False(manager.IsNotVatRegistered);
        }

        [Fact]
        public void ANumberTypedAfterUnmarkingNotVatRegisteredIsStillSeen() {
            var manager = TaxManager(new AccountFinancialsRemote(), out var changes);
            manager.IsNotVatRegistered = true;
            manager.IsNotVatRegistered = false;

            manager.TaxVatNumber.Value = "DE123";

            Assert.Contains(manager.TaxVatNumber, changes);
        }

        // Fiscal data.

        [Fact]
        public void EInvoiceFieldsBuiltAfterTheReadOnlyRowsTakeAnyValueWithoutAPattern() {
            var manager = Init(new FiscalDataManager(new AccountFinancialsRemote(), new CountriesRemote(), _translator, _toasts));
            manager.FiscalStatus = new FiscalStatus { CountryIsoCode = "ITA", ExtendedDataFields = new List<ExtendedDataField> { new ExtendedDataField { FieldName = "Pec" } } };
            manager.SetupReadonlyAccountFiscalData(new Account { TaxVat = new TaxVat { Number = "IT123" } });

            manager.UpdateEInvoicingDataFields(new Validatable<string>(), false, (s, e) => { });
            var field = Assert.Single(manager.FiscalStatusData).ValidatableValue;
            field.Value = "pec@example.it";

            Assert.True(field.Validate());
        }

        [Fact]
        public void UnchangedFiscalFieldsAreNotSeenAsChanges() {
            var manager = Init(new FiscalDataManager(new AccountFinancialsRemote(), new CountriesRemote(), _translator, _toasts));
            var type = new GalroNex.Pantheon.Models.Models.FiscalStatus.FiscalStatusType { Id = 1, ExtendedDataFields = new List<ExtendedDataField> { new ExtendedDataField { FieldName = "Sdi" }, new ExtendedDataField { FieldName = "Pec" } } };
            var account = new Account { TaxVat = new TaxVat(), FiscalStatus = new FiscalStatusInfo { FiscalStatusTypeId = 1, ExtendedData = new List<ExtendedData> { new ExtendedData { Key = "Sdi", Value = "X1" }, new ExtendedData { Key = "Pec", Value = "a@example.it" } } } };
            manager.SelectedFiscalStatusType = type;
            manager.SetInitialFiscalData(account, 1);

            manager.UpdateFiscalDataFields(type, new Validatable<string>(), false, (s, e) => { }, account);

            Assert.False(manager.InitialFiscalBillingStatusDataHasChanged());
        }

        [Fact]
        public async Task NumberRejectedByTheServerFailsWithTheErrorCodesMessage() {
            var remote = new AccountFinancialsRemote { Valid = false, ErrorCode = "E42" };
            var manager = TaxManager(remote, out _);
            _translator.Add("TaxNumberError_E42", "Check digit is wrong");
            manager.ValidateTaxNumberWithExistingRules(TaxNumberSetting.VisibleAndMandatory);
            manager.TaxVatNumber.Value = "DE000";

            await manager.ValidateTaxNumber("DEU", "DE000", "5", 2, "token");

            Assert.Equal(("DEU", "DE000", "5", (int?)2, "token"), (remote.Request.CountryIsoCode, remote.Request.VatNumber, remote.Request.StateId, remote.Request.FiscalStatusTypeId, remote.Token));
            Assert.False(manager.TaxVatNumber.Validate());
            Assert.Equal("Check digit is wrong", Assert.Single(manager.TaxVatNumber.Errors));
            Assert.True(manager.TaxVatNumber.IsDirty);
        }

        [Fact]
        public async Task NumberAcceptedByTheServerBecomesTheValidValue() {
            var remote = new AccountFinancialsRemote { Valid = true };
            var manager = TaxManager(remote, out _);
            manager.ValidateTaxNumberWithExistingRules(TaxNumberSetting.VisibleAndMandatory);
            manager.TaxVatNumber.Value = "DE123";

            await manager.ValidateTaxNumber("DEU", "DE123", null, null);

            Assert.True(manager.IsTaxVatNumberValid);
            Assert.Equal("DE123", manager.TaxVatNumberValidValue);
        }

        [Fact]
        public async Task NotRegisteredOrSkippedNumbersAreNotSentForValidation() {
            var remote = new AccountFinancialsRemote { Valid = false };
            var manager = TaxManager(remote, out _);
            manager.ValidateTaxNumberWithExistingRules(TaxNumberSetting.VisibleAndMandatory);

            manager.SkipTaxNumberValidation = true;
            await manager.ValidateTaxNumber("DEU", "DE123", null, null);
            manager.SkipTaxNumberValidation = false;
            manager.IsNotVatRegistered = true;
            await manager.ValidateTaxNumber("DEU", "DE123", null, null);
            manager.IsNotVatRegistered = false;
            manager.ValidateTaxNumberWithExistingRules(TaxNumberSetting.Invisible);
            await manager.ValidateTaxNumber("DEU", "DE123", null, null);

            Assert.Equal(0, remote.Calls);
        }

        [Fact]
        public void TaxLabelsFallBackToTheDefaultKeyWhenTheCountryHasNoTranslation() {
            var manager = TaxManager(new AccountFinancialsRemote(), out _);
            _translator.Add("TaxNumberLabel_DEFAULT", "Tax number");
            _translator.Add("TaxNumberLabel_ITA", "Partita IVA");

            manager.SetTaxVatLabels("ITA");
            Assert.Equal("Partita IVA", manager.TaxVatNumberLabel);

            manager.SetTaxVatLabels("NLD");
            Assert.Equal("Tax number", manager.TaxVatNumberLabel);
        }

        [Theory]
        [InlineData("TaxNumberLabel_NLD", "TAXNUMBERLABEL_NLD", false)]
        [InlineData("TaxNumberLabel_NLD", "TaxNumberLabel_NLD", true)]
        [InlineData("TaxNumberLabel_NLD", "BTW-nummer", true)]
        public void TranslationEqualToTheUpperCasedKeyCountsAsMissing(string key, string value, bool valid) {
            Assert.Equal(valid, FiscalStatusTooltipHelper.ValidateTranslation(key, value));
        }

        // Billing address.

        [Fact]
        public void BillingAddressNeedsCityFirstLineAndPostcode() {
            var manager = Init(new BillingAddressManager(_translator, _toasts));
            var changes = 0;
            manager.SetUpInitialBillingAddressValidations((s, e) => changes++, () => { });

            manager.PopulateBillingAddressFields(new Address { City = "Leeds", AddressLine1 = "1 Park Row", Postcode = "" });
            Assert.False(manager.MandatoryBillingAddressFieldsAreValid);

            manager.Postcode.Value = "LS1 5AB";
            Assert.True(manager.MandatoryBillingAddressFieldsAreValid);
            Assert.True(changes >= 3);
        }

        [Fact]
        public void BillingAddressChangeIsMeasuredAgainstTheInitialAddress() {
            var manager = Init(new BillingAddressManager(_translator, _toasts));
            manager.SetUpInitialBillingAddressValidations((s, e) => { }, () => { });
            var address = new Address { City = "Leeds", AddressLine1 = "1 Park Row", Postcode = "LS1 5AB", CountryIsoCode = "GBR" };
            manager.SetupBillingAddressInitialData(address);
            manager.PopulateBillingAddressFields(address);
            manager.SetUpInitialCountryName("United Kingdom");
            var uk = Country("GBR", "United Kingdom");

            Assert.False(manager.InitalBillingAddressHasChanged(uk));
            Assert.False(manager.InitialCountryNameHasChanged(uk));
            Assert.True(manager.InitalBillingAddressHasChanged(Country("IRL", "Ireland")));
            Assert.True(manager.InitialCountryNameHasChanged(Country("IRL", "Ireland")));

            manager.BillingAddressLine2 = "Floor 2";
            Assert.True(manager.InitalBillingAddressHasChanged(uk));
        }

        // Card payments.

        [Theory]
        [InlineData("https://pay.example/return?transactionId=T1&returnId=R1", "R1")]
        [InlineData("https://pay.example/return?transactionId=T1", "T1")]
        [InlineData("pantheon://https://pay.example/return?returnId=R2", "R2")]
        [InlineData("https://pay.example/return?other=1", null)]
        public void ProviderReferenceIsTheReturnIdThenTheTransactionId(string url, string reference) {
            var manager = new CardPaymentManager(_translator, _toasts, null, null, null, null, Fake<IUiConfigurationRemoteService>.Create());

            Assert.Equal(reference, manager.GetPaymentProviderReferenceFromUrl(url));
        }

        // Invitations.

        [Fact]
        public async Task AcceptingWithoutAnAccountSwitchesToTheContactTheAcceptReturns() {
            var switchedTo = new List<object>();
            var manager = Init(new InvitationManager(_translator, _toasts, null, null,
                Answer<IInvitationRemoteService>.Create(Task.FromResult(new ResponseData<string>("con-1001")), new List<object>()),
                Answer<ILoginRemoteService>.Create(Task.FromResult(new ResponseData<bool>(true)), switchedTo), null));

            var result = await manager.AcceptInvitation(new Invite { Id = "ivt-1", AccountId = "acc-9" }, null, false);

            Assert.Equal((true, false), result);
            Assert.Equal(new object[] { "con-1001" }, switchedTo);
        }

        // Helpers.

        private T Init<T>(T manager) where T : IManager {
            manager.Init(_loading);
            return manager;
        }

        private TaxManager TaxManager(AccountFinancialsRemote remote, out List<object> changes) {
            var seen = new List<object>();
            changes = seen;
            var manager = Init(new TaxManager(_translator, _toasts, new CountriesRemote(), remote));
            manager.SetTaxVatNumberValidation((sender, e) => seen.Add(sender ?? "flag"));
            return manager;
        }

        private static Country Country(string iso, string name, bool postCodeMandatory = false, bool stateMandatory = false) =>
            new Country { IsoCodeThreeLetter = iso, Name = name, Options = new CountryOptions { IsPostCodeMandatory = postCodeMandatory, IsStateMandatory = stateMandatory } };

        private static State State(int id, string iso, string name) =>
            new State { Id = id, CountryIsoCodeThreeLetter = iso, StateName = name };

        private sealed class Translator : ITranslator {
            private readonly ConcurrentDictionary<string, string> _texts = new ConcurrentDictionary<string, string>();

            public CultureInfo CurrentCultureInfo { get; set; } = CultureInfo.InvariantCulture;

            public string this[string key] => Translate(key);

            public void Add(string key, string text) => _texts[key.ToUpperInvariant()] = text;

            // Like the app's translator: keys match in upper case, and a missing key comes back
            // upper-cased.
            public string Translate(string key, string fallbackValue = null, LetterCase letterCase = LetterCase.Default) {
                if (string.IsNullOrWhiteSpace(key)) {
                    return string.Empty;
                }

                return _texts.TryGetValue(key.ToUpperInvariant(), out var text) ? text : fallbackValue ?? key.ToUpperInvariant();
            }
        }

        private sealed class ToastRecorder : IToastService {
            private readonly BlockingCollection<string> _errors = new BlockingCollection<string>();

            public string Next() => _errors.TryTake(out var message, TimeSpan.FromSeconds(5)) ? message : throw new TimeoutException("no error toast");

            public bool None() => !_errors.TryTake(out _, TimeSpan.FromMilliseconds(200));

            public ToastItem Error(IToastAware onToastAware, string title, string message) => Error(title, message);

            public ToastItem Error(string title, string message) {
                _errors.Add(message);
                return null;
            }

            public void Success(string title, string message) {
            }

            public ToastItem Toast(string title, string message, ToastType type, ToastOptions options = null) => null;

            public ToastItem Warning(string title, string message) => null;

            public void HideWarningErrorMessage(ToastItem item) {
            }

            public Task HideAllWarningErrorMessages() => Task.CompletedTask;

            public void HideSuccessMessage() {
            }

            public Task ShowBannerToastAsync(ToastItem toastItem) => Task.CompletedTask;
        }

        private sealed class LoadingWorker : ILoadingWorker {
            public int BusyCount { get; private set; }

            public int FullscreenCount { get; private set; }

            public IDisposable Busy() {
                BusyCount++;
                return new Done();
            }

            public IDisposable Loading(bool isTransparent = false) => new Done();

            public IDisposable BusyLoading(bool fullscreenLoading, bool isTransparent = false) {
                if (fullscreenLoading) {
                    FullscreenCount++;
                }

                return new Done();
            }

            private sealed class Done : IDisposable {
                public void Dispose() {
                }
            }
        }

        private sealed class InlineMainThread : IMainThread {
            public bool IsMainThread => true;

            public void BeginInvokeOnMainThread(Action action) => action();

            public Task InvokeOnMainThreadAsync(Action action) {
                action();
                return Task.CompletedTask;
            }

            public Task InvokeOnMainThreadAsync(Func<Task> funcTask) => funcTask();

            public Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask) => funcTask();
        }

        private sealed class CountriesRemote : ICountriesRemoteService {
            public List<Country> Countries { get; } = new List<Country>();

            public Dictionary<string, List<State>> States { get; } = new Dictionary<string, List<State>>();

            public bool FailStates { get; set; }

            public string IpCountry { get; set; }

            public int CountryCalls { get; private set; }

            public Task<ResponseData<IEnumerable<Country>>> GetCountries(CancellationToken cancellationToken = default) {
                CountryCalls++;
                return Task.FromResult(new ResponseData<IEnumerable<Country>>(Countries.ToList()));
            }

            public Task<ResponseData<IEnumerable<State>>> GetStates(string countryIsoCode, CancellationToken cancellationToken = default) =>
                Task.FromResult(FailStates
                    ? new ResponseData<IEnumerable<State>>(500, "down")
                    : new ResponseData<IEnumerable<State>>(States.TryGetValue(countryIsoCode, out var states) ? states : new List<State>()));

            public Task<ResponseData<FiscalStatus>> GetFiscalStatus(string countryIsoCode) =>
                Task.FromResult(new ResponseData<FiscalStatus>(404, null));

            public Task<ResponseData<CountryFromIp>> GetCountryFromIp(CancellationToken cancellationToken = default) =>
                Task.FromResult(IpCountry == null
                    ? new ResponseData<CountryFromIp>(500, "no ip country")
                    : new ResponseData<CountryFromIp>(new CountryFromIp { IsoCodeThreeLetter = IpCountry }));

            public Task<ResponseData<FiscalStatusTypesConfiguration>> GetFiscalStatusTypesConfiguration(string countryIsoCode, CancellationToken cancellationToken = default) =>
                Task.FromResult(new ResponseData<FiscalStatusTypesConfiguration>(404, null));
        }

        private sealed class TitlesRemote : ITitleRemoteService {
            public List<Title> Titles { get; } = new List<Title>();

            public int Calls { get; private set; }

            public Task<ResponseData<IList<Title>>> GetTitles(CancellationToken cancellationToken = default) {
                Calls++;
                return Task.FromResult(new ResponseData<IList<Title>>(Titles.ToList()));
            }
        }

        private sealed class AccountFinancialsRemote : IAccountFinancialsRemoteService {
            public bool Valid { get; set; }

            public string ErrorCode { get; set; }

            public int Calls { get; private set; }

            public TaxNumberValidationRequest Request { get; private set; }

            public string Token { get; private set; }

            public Task<ResponseData<FiscalStatus>> GetFiscalStatus(string accountId, ResponseStatus ignoredStatus = ResponseStatus.Unknown, CancellationToken cancellationToken = default) =>
                Task.FromResult(new ResponseData<FiscalStatus>(404, null));

            public Task<ResponseData<TaxNumberValidationResponse>> ValidateTaxNumber(string token, TaxNumberValidationRequest taxNumberValidationRequest) {
                Calls++;
                Token = token;
                Request = taxNumberValidationRequest;
                return Task.FromResult(new ResponseData<TaxNumberValidationResponse>(new TaxNumberValidationResponse { IsValid = Valid, ErrorCode = ErrorCode }));
            }
        }

        // A do-nothing implementation of a large interface: members return their type's default.
        public class Fake<T> : DispatchProxy {
            public static T Create() => DispatchProxy.Create<T, Fake<T>>();

            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof(void) ? Activator.CreateInstance(targetMethod.ReturnType) : null;
        }

        // Answers every call that returns the answer's type with that answer, and records the calls' arguments.
        public class Answer<T> : DispatchProxy {
            private object _answer;
            private List<object> _arguments;

            public static T Create(object answer, List<object> arguments) {
                T proxy = DispatchProxy.Create<T, Answer<T>>();
                var self = (Answer<T>)(object)proxy;
                self._answer = answer;
                self._arguments = arguments;
                return proxy;
            }

            protected override object Invoke(MethodInfo targetMethod, object[] args) {
                _arguments.AddRange(args);
                return targetMethod.ReturnType.IsInstanceOfType(_answer) ? _answer : null;
            }
        }
    }
}
