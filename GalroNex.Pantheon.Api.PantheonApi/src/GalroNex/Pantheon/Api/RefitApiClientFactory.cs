/*
 * Turns Refit interface types into working API clients. The constructor registers one
 * ApiConfiguration per interface. Each configuration holds the base address and default headers,
 * which are read from configuration once at registration, and a deferred handler pipeline, which
 * uses the token provider's auth handler as its primary handler unless the API is marked
 * anonymous. CreateApiClient looks up that configuration and gets a named HttpClient from the
 * injected IHttpClientFactory, which runs the pipeline factory when it creates the client. It then
 * wraps that client in a Refit proxy that serializes with Newtonsoft camelCase.
 */
namespace GalroNex.Pantheon.Api;

using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Api.Handlers;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Refit;

public sealed class RefitApiClientFactory : IRefitApiClientFactory
{
    private readonly IHttpClientFactory _httpClientFactory;
    /// <summary>
    /// Keyed by Refit interface type, filled only by the constructor, and read by CreateApiClient.
    /// </summary>
    private readonly Dictionary<Type, IApiConfiguration> _apisConfiguration;
    private readonly ITokenProvider _tokenProvider;
    private readonly IConfiguration _configuration;
    private readonly ILanguageProvider _languageProvider;
    private readonly ILoggingService _loggingService;
    private readonly IHttpConfigurationHelper _httpConfigurationHelper;

    public RefitApiClientFactory(
        IHttpClientFactory httpClientFactory,
        ITokenProvider tokenProvider,
        IConfiguration configuration,
        ILanguageProvider languageProvider,
        ILoggingService loggingService,
        IHttpConfigurationHelper httpConfigurationHelper)
    {
        _httpClientFactory = httpClientFactory;
        _tokenProvider = tokenProvider;
        _configuration = configuration;
        _languageProvider = languageProvider;
        _loggingService = loggingService;
        _httpConfigurationHelper = httpConfigurationHelper;
        _apisConfiguration = new Dictionary<Type, IApiConfiguration>();

        // Each interface must appear at most once in this list, because AddApiConfiguration throws
        // on a duplicate, and that would make the constructor itself fail. Anonymous APIs pass
        // requiresAuth: false.
        AddApiConfiguration(typeof(IOnBoardingApi), requiresAuth: false);
        AddApiConfiguration(typeof(ICountriesApi), requiresAuth: false);
        AddApiConfiguration(typeof(IInvitationApi));
        AddApiConfiguration(typeof(IPublicInvitationApi), requiresAuth: false);
        AddApiConfiguration(typeof(ITitleApi));
        AddApiConfiguration(typeof(IAccountApi));
        AddApiConfiguration(typeof(IAccountKeyContactsApi));
        AddApiConfiguration(typeof(IKeyContactsApi));
        AddApiConfiguration(typeof(IContactsApi));
        AddApiConfiguration(typeof(IRegistrationAccountApi), requiresAuth: false);
        AddApiConfiguration(typeof(IRegistrationContactsApi), requiresAuth: false);
        AddApiConfiguration(typeof(IRegistrationPaymentApi), requiresAuth: false);
        AddApiConfiguration(typeof(IBookingApi));
        AddApiConfiguration(typeof(ITranslationApi), requiresAuth: false);
        AddApiConfiguration(typeof(IMembershipsApi));
        AddApiConfiguration(typeof(IVirtualOfficesApi));
        AddApiConfiguration(typeof(ICentreApi));
        AddApiConfiguration(typeof(IPermissionsApi));
        AddApiConfiguration(typeof(IDocumentsApi));
        AddApiConfiguration(typeof(ILogoutApi));
        AddApiConfiguration(typeof(IProfileApi));
        AddApiConfiguration(typeof(ILoginApi));
        AddApiConfiguration(typeof(IPhoneNumbersApi));
        AddApiConfiguration(typeof(ISwitchableAccountsApi));
        AddApiConfiguration(typeof(IStaticReferencesApi));
        AddApiConfiguration(typeof(IReportIssueApi));
        AddApiConfiguration(typeof(IQRCodeApi));
        AddApiConfiguration(typeof(IMapsApi));
        AddApiConfiguration(typeof(IBenefitsApi));
        AddApiConfiguration(typeof(IOtpApi));
        // The positional false is requiresAuth, so this API gets no auth primary handler.
        AddApiConfiguration(typeof(IWorkspacesApi), false);
        AddApiConfiguration(typeof(IWorldKeyPinApi));
        AddApiConfiguration(typeof(IPaymentApi));
        AddApiConfiguration(typeof(IDirectDebitApi));
        AddApiConfiguration(typeof(IUiConfigurationApi), requiresAuth: false);
        AddApiConfiguration(typeof(INetworkDeviceApi));
        AddApiConfiguration(typeof(IReservationApi));
        AddApiConfiguration(typeof(ICallDivertApi));
        AddApiConfiguration(typeof(IPoliciesApi));
        AddApiConfiguration(typeof(ITransactionsApi));
        AddApiConfiguration(typeof(IInvoicesDocumentsApi));
        AddApiConfiguration(typeof(ICentreBalanceApi));
        AddApiConfiguration(typeof(INetworkDeviceUsageApi));
        AddApiConfiguration(typeof(IPreferencesApi));
        AddApiConfiguration(typeof(IPreferencesManualTokenAuthApi), requiresAuth: false);
        AddApiConfiguration(typeof(ITemporaryReservationApi));
        AddApiConfiguration(typeof(IInvoicePreferencesApi));
        AddApiConfiguration(typeof(IHelpApi));
        AddApiConfiguration(typeof(IServiceSaleApi));
        AddApiConfiguration(typeof(IAgreementsApi));
        AddApiConfiguration(typeof(IAccountFinancialsApi));
        AddApiConfiguration(typeof(ILockProviderApi));
        AddApiConfiguration(typeof(IRetainersApi));
        AddApiConfiguration(typeof(IFavouriteCentresApi));
        AddApiConfiguration(typeof(IMobileVersioningApi));
        AddApiConfiguration(typeof(ICaptchaApi), requiresAuth: false);
        AddApiConfiguration(typeof(IServiceSettingsApi));
        AddApiConfiguration(typeof(IAccessCardApi));
        AddApiConfiguration(typeof(ISurveyApi));
        AddApiConfiguration(typeof(IFinancialDocumentationApi));
        AddApiConfiguration(typeof(IWorkspacesDiscountsApi));
        AddApiConfiguration(typeof(IProductsApi));
        AddApiConfiguration(typeof(IAccountNetworkConfigurationsApi));
        AddApiConfiguration(typeof(IReferralsApi));
        AddApiConfiguration(typeof(IOrderServicesApi));
        AddApiConfiguration(typeof(IMailForwardingSettingsApi));
    }

    public T CreateApiClient<T>()
    {
        var type = typeof(T);

        // Only interfaces registered in the constructor are accepted, and any other T throws
        // ArgumentException.
        if (!_apisConfiguration.ContainsKey(type))
        {
            throw new ArgumentException($"No configuration found for {type.Name}");
        }

        var apiConfiguration = _apisConfiguration[type];
        // The configuration's Key is the cache name, so calls for the same T reuse one HttpClient.
        // The handler pipeline is built only on the first call for that name.
        var httpClient = _httpClientFactory.CreateHttpClient(apiConfiguration.Key.ToString()!, apiConfiguration);

        // New Refit settings are made on each call, with camelCase property names. Buffered makes
        // Refit serialize the request body into memory before sending rather than streaming it.
        var refitSettings = new RefitSettings(new NewtonsoftJsonContentSerializer(new()
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        }))
        {
            Buffered = true
        };

        // Each call returns a new Refit proxy, but proxies for the same T share the cached
        // HttpClient.
        return RestService.For<T>(httpClient, refitSettings);
    }

    /// <summary>
    /// Registers one interface: an auth or default primary handler, the shared handler chain, the
    /// base address and the default headers.
    /// </summary>
    private void AddApiConfiguration(Type type, bool requiresAuth = true)
    {
        if (_apisConfiguration.ContainsKey(type))
        {
            throw new ArgumentException($"Duplicated configuraiton for {type.Name}");
        }

        var httpMessageHandlerBuilder = new HttpMessageHandlerBuilder();

        // Anonymous APIs keep the builder's default HttpClientHandler as their primary handler.
        if (requiresAuth)
        {
            httpMessageHandlerBuilder.ConfigurePrimaryHttpMessageHandler(()
                => _tokenProvider.CreateAuthHttpMessageHandler(AppConfigurationKeys.CommonSettings_MobileAppTokenKey));
        }

        // The closure appends the language, validation and log handlers to this type's builder and
        // builds them, so a request passes language → validation → log → primary handler. Because
        // each call appends to the same builder, the closure must run only once per configuration.
        // A second run would find the earlier handlers already linked, and CreateHandlerPipeline
        // would throw InvalidOperationException. HttpClientFactory runs it only when it creates a
        // new client for a name.
        Func<HttpMessageHandler?> configureHttpMessageHandler = ()
            => httpMessageHandlerBuilder.AddHttpMessageHandler(() => _languageProvider.CreateLanguageHttpMessageHandler(AppConfigurationKeys.CommonSettings_DefaultLanguage))
                                        .AddHttpMessageHandler(() => new ValidationHttpMessageHandler())
                                        .AddHttpMessageHandler(() => new LogHttpMessageHandler(_loggingService))
                                        .Build();

        // Header values and the base address are read now, at construction, so configuration
        // changes made later are not seen by these clients.
        var apiConfiguration = new ApiConfiguration(
            type,
            _configuration.GetString(AppConfigurationKeys.RestApi_BaseAddress),
            new()
            {
                { AppConfigurationKeys.CommonSettings_ApiKey, _configuration.GetString(AppConfigurationKeys.CommonSettings_ApiKey) },
                { AppConfigurationKeys.CommonSettings_MobileAppKey, _configuration.GetString(AppConfigurationKeys.CommonSettings_MobileAppKey) },
                { AppConfigurationKeys.CommonSettings_MobileAppLayout, _configuration.GetString(AppConfigurationKeys.CommonSettings_MobileAppLayout) },
                { HeaderKeys.UserAgentKey, _httpConfigurationHelper.GetUserAgent() }
            },
            configureHttpMessageHandler);

        // Dictionary.Add would also reject a duplicate, but the check above reports it with the
        // type name.
        _apisConfiguration.Add(type, apiConfiguration);
    }
}
