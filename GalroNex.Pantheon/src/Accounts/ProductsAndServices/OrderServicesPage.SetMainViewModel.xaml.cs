/*
 * Keeps an order-services form's view model in step with user input and decides when the order is
 * ready to go forward. Each text entry, the site/other-location choice and the company account
 * switch re-run validation on change. When the form is valid and a price is known, the page stores
 * the checkout, then asks the view model whether the user can proceed. SetMainViewModel picks a
 * view model constructor from whichever arguments were supplied and binds it. The handlers read
 * ViewModel, which SetMainViewModel assigns.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Buildings;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Common.ViewModelInitialisation;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Models.Accounts.ManageDetails.Basket;
using GalroNex.Pantheon.Services.Pages;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Common.Components.ExpandableView;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Components.SwitchView;

namespace GalroNex.Pantheon.Accounts.ProductsAndServices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderServicesPage :
        BaseContentPage<OrderServicesViewModel>
    {
        public OrderServicesPage()
        {

            // The named controls used below are created here, so this call must come before any
            // handler is attached to them.
            InitializeComponent();

            yourDetailsExpandable.OnStatusChangeCommand = new Command(() =>
            {

            });

            // Choosing on-site clears any entered address before recording Site; the
            // other-location handler keeps whatever address is already there.
            this.whereWillServicesBeProvided_yes.OnChecked = async (x) =>
            {
                this.ViewModel.ClearAddress();
                this.ViewModel.WhereWillServicesBeProved = EnumWhereWillServicesBeProvided.Site;
                // The two options work as a pair: the chosen one gets the Fimari background and
                // the other is reset to white.
                Utils.BackGroundColorFimari(whereWillServicesBeProvided_yes);
                Utils.BackGroundColorWhite(whereWillServicesBeProvided_no);
                var validate = validateData();
                if (validate.Item1)
                {
                    // StoreCheckout runs only when a price exists, while CanProceed runs whenever
                    // validation passes, even with no price.
                    if (validate.Item1 && this.ViewModel.Price.HasValue)
                    {
                        await this.ViewModel.StoreCheckout();
                    }

                    await this.ViewModel.CanProceed();
                }
            };

            this.whereWillServicesBeProvided_no.OnChecked = async (x) =>
            {
                this.ViewModel.WhereWillServicesBeProved =
                    EnumWhereWillServicesBeProvided.OtherLocation;
                Utils.BackGroundColorFimari(whereWillServicesBeProvided_no);
                Utils.BackGroundColorWhite(whereWillServicesBeProvided_yes);
                var validate = validateData();
                if (validate.Item1)
                {
                    if (validate.Item1 && this.ViewModel.Price.HasValue)
                    {
                        await this.ViewModel.StoreCheckout();
                    }

                    await this.ViewModel.CanProceed();
                }
            };

            companyAccounYesButton.OnChecked = async (x) =>
            {
                // ItemId is compared with the view model's yes constant. Yes shows the account
                // entry and fills it with the building's account number. Any other id hides the
                // entry and nulls the value, so a hidden account is not kept.
                var parentAction = x.Container as SwitchViewCotainer;
                if (parentAction.ItemId == Core.ViewModels.Accounts.ProductsAndServices.OrderServicesViewModel.CompanyAccountYes)
                {
                    CompanyAccountEntry.IsVisible = true;
                    this.ViewModel.CompanyAccount.Value = this.ViewModel.BuildingInfo.BuildingAccountNumber;
                }
                else
                {
                    CompanyAccountEntry.IsVisible = false;
                    this.ViewModel.CompanyAccount.Value = null;
                }

                // Unlike the address handlers, CanProceed is awaited here whatever the validation
                // outcome.
                validateData();
                await this.ViewModel.CanProceed();
            };

            // The text entries share one pattern. Their tasks are discarded rather than awaited,
            // so CanProceed starts without waiting for StoreCheckout to finish.
            CompanyNameEntry.HandleAllButtonActions((x) =>
            {
                var valid = validateData();
                if (valid.Item1 && this.ViewModel.Price.HasValue)
                {
                    _ = this.ViewModel.StoreCheckout();
                }
                _ = this.ViewModel.CanProceed();
            });

            CompanyAccountEntry.HandleAllButtonActions(async (x) =>
            {
                // When the account value cannot change, the handler stops before validating, so
                // neither StoreCheckout nor CanProceed runs.
                if (!this.ViewModel.CompanyAccount.CanChange())
                    return;

                var valid = validateData();
                if (valid.Item1 && this.ViewModel.Price.HasValue)
                {
                    _ = this.ViewModel.StoreCheckout();
                }
                // Here CanProceed is awaited, while StoreCheckout is still started without
                // waiting.
                await this.ViewModel.CanProceed();
            });

            this.PhoneNumberEntry.HandleAllButtonActions((x) =>
            {
                var valid = validateData();
                if (valid.Item1 && this.ViewModel.Price.HasValue)
                {
                    _ = this.ViewModel.StoreCheckout();
                }
                _ = this.ViewModel.CanProceed();
            });

            this.FirstNameEntry.HandleAllButtonActions((x) =>
            {
                var valid = validateData();
                if (valid.Item1 && this.ViewModel.Price.HasValue)
                {
                    _ = this.ViewModel.StoreCheckout();
                }
                _ = this.ViewModel.CanProceed();
            });

            this.LastNameEntry.HandleAllButtonActions((x) =>
            {
                var valid = validateData();
                if (valid.Item1 && this.ViewModel.Price.HasValue)
                {
                    _ = this.ViewModel.StoreCheckout();
                }
                _ = this.ViewModel.CanProceed();
            });

            this.EmailEntry.HandleAllButtonActions((x) =>
            {
                var valid = validateData();
                if (valid.Item1 && this.ViewModel.Price.HasValue)
                {
                    _ = this.ViewModel.StoreCheckout();
                }
                _ = this.ViewModel.CanProceed();
            });
        }

        /// <summary>
        /// Only ServiceSlug and BuildingInfo from the current view model are passed to the new
        /// instance.
        /// </summary>
        public OrderServicesViewModel NewViewModelRinitialisation()
        {
            return new OrderServicesViewModel(this.ViewModel.ServiceSlug, this.ViewModel.BuildingInfo);
        }

        /// <summary>
        /// The branches are checked in a fixed priority: building info, then location slug, then a
        /// checked-out basket, then the default. For example, if both buildingInfo and locationSlug
        /// are given, the building constructor is used and locationSlug is ignored.
        /// </summary>
        public override void SetMainViewModel(string slug = null, int? ServiceId = null,
            BuildingInfo buildingInfo = null, BasketModel basket = null, string locationSlug = null)
        {
            if (buildingInfo != null)
            { this.ViewModel = new OrderServicesViewModel(ServiceId, slug, buildingInfo); }
            else if (locationSlug != null)
            {
                // Here locationSlug takes the slug position, and the original slug and ServiceId
                // are passed again after the true flag.
                this.ViewModel = new OrderServicesViewModel(ServiceId, locationSlug, null,
                    true, slug, ServiceId);
            }
            else if (basket != null && basket.HasBasketBeenCheckedOut() == true)
            {
                this.ViewModel = new OrderServicesViewModel(basket);
            }
            else
            {
                this.ViewModel = new OrderServicesViewModel(ServiceId, slug, null, false, null);
            }
            // This runs after whichever branch was taken. Only a basket whose status is InComplete
            // has its reference copied onto the new view model.
            if (basket != null && basket.BasketStatus == Api.RequestModels.Basket.EnumOrderBasketStatus.InComplete)
            {
                this.ViewModel.BasketRef = basket.BasketRef;
            }
            // The binding context is set last, so bindings see the final view model with any
            // BasketRef already applied.
            this.BindingContext = this.ViewModel;
        }

        /// <summary>
        /// Item1 is true only when all six fields report valid. Item2 carries the error message for
        /// the first failing field.
        /// </summary>
        private Tuple<bool, _MessagePopUp> validateData()
        {
            _MessagePopUp msg = new _MessagePopUp();
            // The boolean Validate returns is not used; the outcome comes from the IsValid flags
            // read after this call.
            bool valid = this.ViewModel.Validate(false);

            var val = this.ViewModel.FirstName.IsValid &&
                this.ViewModel.LastName.IsValid &&
                this.ViewModel.Email.IsValid &&
                this.ViewModel.PhoneNumber.IsValid &&
                this.ViewModel.CompanyName.IsValid &&
                this.ViewModel.CompanyAccount.IsValid;

            if (!val)
            {
                // The checks run in order: first name, last name, email, phone, company name,
                // company account. If both email and phone are invalid, the message is "Valid
                // email is required".
                msg.Message = !this.ViewModel.FirstName.IsValid ? "First name is required" :
                              !this.ViewModel.LastName.IsValid ? "Last name is required" :
                              !this.ViewModel.Email.IsValid ? "Valid email is required" :
                              !this.ViewModel.PhoneNumber.IsValid ? "Phone is required" :
                              !this.ViewModel.CompanyName.IsValid ? "Company name is required" :
                              !this.ViewModel.CompanyAccount.IsValid ? "Company account is required" :
                              string.Empty;
                msg.Type = _MessagePopUpType.Error;
                return new Tuple<bool, _MessagePopUp>(false, msg);
            }
            else
            {
                // On success, the popup is returned with neither its message nor its type set.
                return new Tuple<bool, _MessagePopUp>(true, msg);
            }
        }
    }
}
