/*
 * Registers services in the DryIoc container for the app: view and view-model pairs, popup pairs,
 * Xamarin.Essentials wrappers, navigation coordinators and domain managers. Each method takes the
 * container and only adds registrations, so none of them depends on another having run first.
 * Services registered with Reuse.Singleton are shared by every consumer, while registrations
 * without a reuse argument get DryIoc's default, transient, and give a new instance on each
 * resolution.
 */
using GalroNex.Pantheon.Common.Abstractions;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Services;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Common.Views;
using GalroNex.Pantheon.Core.Abstractions.Contracts;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models;
using DryIoc;
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Managers.Managers;
using Plugin.Calendars;
using Plugin.Calendars.Abstractions;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;
using IContainer = DryIoc.IContainer;
using ResourceManager = GalroNex.Pantheon.Common.Resources.ResourceManager;

namespace GalroNex.Pantheon.Application
{
    public partial class AppSetup
    {
        /// <summary>
        /// Wires one view to its view model in two ways: generically, through TViewModel and
        /// IView&lt;TViewModel&gt;, and by key, through BaseViewModel and IView. The key lets code
        /// that has only a key string find the matching view and view model.
        /// </summary>
        private void RegisterViewModel<TView, TViewModel>(IContainer container, string serviceKey = null) where TView : IView<TViewModel>
                                                                                                          where TViewModel : BaseViewModel
        {
            // A null or empty key falls back to the key that GetServiceKey derives from the
            // view-model type, so both keyed registrations below always get a non-empty key.
            var serviceKeyAux = string.IsNullOrEmpty(serviceKey) ? GetServiceKey<TViewModel>() : serviceKey;

            container.Register<TViewModel>();
            container.Register<IView<TViewModel>, TView>();
            
            // The view model and the view share one key, so a lookup by that key finds both halves
            // of the pair; with DryIoc's default rules, registering the same key twice for one
            // service type throws.
            container.Register<BaseViewModel, TViewModel>(serviceKey: serviceKeyAux);

            container.Register<IView, TView>(serviceKey: serviceKeyAux);
        }

        /// <summary>
        /// Popups get only the generic registrations and no keyed ones, so they can be resolved
        /// only through IPopupView&lt;TViewModel&gt; or the concrete view-model type.
        /// </summary>
        private void RegisterPopupViewModel<TView, TViewModel>(IContainer container) where TView : IPopupView<TViewModel>
                                                                                     where TViewModel : BaseViewModel
        {            
            container.Register<TViewModel>();
            container.Register<IPopupView<TViewModel>, TView>();
        }

        /// <summary>
        /// Register Xamarin.Essentials services
        /// </summary>
        /// <param name="container"></param>
        private void RegisterEssentialsServices(IContainer container)
        {
            // Each Essentials interface is mapped to its implementation class as a singleton, so
            // every consumer shares one instance.
            container.Register<IFileSystem, FileSystemImplementation>(Reuse.Singleton);
            container.Register<IGeolocation, GeolocationImplementation>(Reuse.Singleton);
            container.Register<ILauncher, LauncherImplementation>(Reuse.Singleton);
            container.Register<IConnectivity, ConnectivityImplementation>(Reuse.Singleton);
            container.Register<IBrowser, BrowserImplementation>(Reuse.Singleton);
            container.Register<IAppInfo, AppInfoImplementation>(Reuse.Singleton);
            container.Register<ISecureStorage, SecureStorageImplementation>(Reuse.Singleton);
            // The full name makes this line bind to the Xamarin.Essentials preferences interface
            // and not to any other IPreferences from the imported namespaces.
            container.Register<Xamarin.Essentials.Interfaces.IPreferences, PreferencesImplementation>(Reuse.Singleton);
            container.Register<IDeviceInfo, DeviceInfoImplementation>(Reuse.Singleton);
            container.Register<IEmail, EmailImplementation>(Reuse.Singleton);
            container.Register<IMainThread, MainThreadImplementation>(Reuse.Singleton);
            container.Register<IPhoneDialer, PhoneDialerImplementation>(Reuse.Singleton);
        }

        /// <summary>
        /// Coordinators are singletons, so any state a coordinator holds stays the same across
        /// every screen that resolves it.
        /// </summary>
        private void RegisterCoordinators(IContainer container)
        {
            container.Register<IAuthCoordinator, AuthCoordinator>(Reuse.Singleton);
            container.Register<ICenterCoordinator, CenterCoordinator>(Reuse.Singleton);
            container.Register<IMakeBookingCoordinator, MakeBookingCoordinator>(Reuse.Singleton);
            container.Register<IAddCardCoordinator, AddCardCoordinator>(Reuse.Singleton);
            container.Register<IAccountCoordinator, AccountCoordinator>(Reuse.Singleton);
            container.Register<IProductCoordinator, ProductCoordinator>(Reuse.Singleton);
            container.Register<IProfileCoordinator, ProfileCoordinator>(Reuse.Singleton);
        }

        #region Core Part

        private void RegisterManagers(IContainer container)
        {
            // BaseManager is the only singleton in this first group; the managers after it use the
            // transient default and are created fresh for each resolution.
            container.Register<IBaseManager, BaseManager>(Reuse.Singleton);
            container.Register<ICountryManager, CountryManager>();
            container.Register<IPhoneNumberManager, PhoneNumberManager>();
            container.Register<IStateManager, StateManager>();
            container.Register<ITaxManager, TaxManager>();
            container.Register<IFiscalDataManager, FiscalDataManager>();
            container.Register<IBillingAddressManager, BillingAddressManager>();
            container.Register<ICompanyManager, CompanyManager>();
            container.Register<ICallLogManager, CallLogManager>();
            container.Register<IMembershipsFilterManager, MembershipsFilterManager>();
            container.Register<ISwitchableAccountManager, SwitchableAccountManager>();
            container.Register<ITitleManager, TitleManager>();
            container.Register<IProfileManager, ProfileManager>();
            container.Register<IInvitationManager, InvitationManager>();

            // The ResourceManager alias at the top of the file points this at the app's own
            // resource class, not System.Resources.ResourceManager.
            container.Register<IResourcesManager, ResourceManager>(Reuse.Singleton);
            container.Register<ITranslationManager, TranslationManager>(Reuse.Singleton);
            // Reuse.Transient here matches the default, so every resolution gets a new dropdown
            // manager.
            container.Register<ISearchDropdownComponentManager, SearchDropdownComponentManager>(Reuse.Transient);

            // The card payment managers use the transient default, so no payment state is shared
            // between resolutions.
            container.Register<ICardPaymentManager, CardPaymentManager>();
            container.Register<ICardAddressPaymentManager, CardAddressPaymentManager>();
        }
        #endregion

    }

}
