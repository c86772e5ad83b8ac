/*
 * Holds the state of a billing address form: city, first address line and postcode are
 * validatables with a required rule, while the second and third lines are plain strings.
 * SetUpInitialBillingAddressValidations must run first, because it creates those validatables and
 * hooks the mandatory-field handler to their ValueChanged events; the population, validity and
 * Destroy members dereference them. SetupBillingAddressInitialData and SetUpInitialCountryName
 * record a starting snapshot, which the two change-check methods compare against the current
 * values. Assigning either optional line invokes the not-mandatory callback directly from its
 * setter.
 */
using System;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Domain.Contracts.Managers.Common;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Extensions;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    public class BillingAddressManager : BaseManager, IBillingAddressManager
    {
        private Validatable<string> billingAddressLine1;
        private Validatable<string> city;
        private Validatable<string> postcode;
        private string billingAddressLine2;
        private string billingAddressLine3;
        /// <summary>
        /// Snapshot fields filled by SetupBillingAddressInitialData; they stay null until it
        /// receives a non-null address.
        /// </summary>
        private string city_;
        private string postCode_;
        private string addressLine1_;
        private string addressLine2_;
        private string addressLine3_;
        private string countryIsoCode;
        private EventHandler onBillingAddressMandatoryValueChanged;
        private Action onBillingAddressNotMandatoryValueChanged;
        private string initialCountryName;

        public BillingAddressManager(GalroNex.Pantheon.Core.Abstractions.Base.ITranslator translator, GalroNex.Pantheon.Core.Abstractions.Base.IToastService toastService) : base(translator, toastService)
        {
        }

        /// <summary>
        /// A null country yields a null name, so this returns true unless the recorded initial name
        /// is also null.
        /// </summary>
        public bool InitialCountryNameHasChanged(Country selectedCountry) => selectedCountry?.Name != initialCountryName;

        /// <summary>
        /// Reading this before the validatables are created throws a NullReferenceException.
        /// </summary>
        public bool MandatoryBillingAddressFieldsAreValid => City.IsValid && BillingAddressLine1.IsValid && Postcode.IsValid;

        public Validatable<string> City
        {
            get => city;

            set => SetProperty(ref city, value);
        }

        public Validatable<string> BillingAddressLine1
        {
            get => billingAddressLine1;

            set => SetProperty(ref billingAddressLine1, value);
        }

        public Validatable<string> Postcode
        {
            get => postcode;

            set => SetProperty(ref postcode, value);
        }

        public string BillingAddressLine2
        {
            get => billingAddressLine2;

            set
            {

                SetProperty(ref billingAddressLine2, value);
                // Invoked after every assignment regardless of what SetProperty does, so setting
                // the same text again still notifies.
                onBillingAddressNotMandatoryValueChanged?.Invoke();

            }
        }

        public string BillingAddressLine3
        {
            get => billingAddressLine3;

            set
            {
                SetProperty(ref billingAddressLine3, value);
                onBillingAddressNotMandatoryValueChanged?.Invoke();
            }
        }

        /// <summary>
        /// The callbacks are stored before the Initialise calls because each one subscribes the
        /// field's value at that moment; subscribing a null field would attach nothing.
        /// </summary>
        public void SetUpInitialBillingAddressValidations(
            EventHandler onBillingAddressMandatoryValueChanged,
            Action onBillingAddressNotMandatoryValueChanged)
        {
            this.onBillingAddressMandatoryValueChanged = onBillingAddressMandatoryValueChanged;
            this.onBillingAddressNotMandatoryValueChanged = onBillingAddressNotMandatoryValueChanged;

            InitialiseCityValidation();
            InitialiseBillingAddressLine1Validation();
            InitialisePostcodeValidation();
        }

        /// <summary>
        /// The address must not be null and validations must already be set up. The two optional
        /// lines each fire the not-mandatory callback, so it runs twice here.
        /// </summary>
        public void PopulateBillingAddressFields(Address address)
        {
            City.Value = address.City;
            BillingAddressLine1.Value = address.AddressLine1;
            Postcode.Value = address.Postcode;

            BillingAddressLine2 = address.AddressLine2;
            BillingAddressLine3 = address.AddressLine3;
        }

        public void SetUpInitialCountryName(string selectedCountryName)
        {
            initialCountryName = selectedCountryName;
        }

        /// <summary>
        /// A null address leaves any earlier snapshot untouched rather than clearing it.
        /// </summary>
        public void SetupBillingAddressInitialData(Address address)
        {
            if (address != null)
            {
                city_ = address.City;
                postCode_ = address.Postcode;
                addressLine1_ = address.AddressLine1;
                addressLine2_ = address.AddressLine2;
                addressLine3_ = address.AddressLine3;
                countryIsoCode = address.CountryIsoCode;
            }
        }

        /// <summary>
        /// Checks run in order and the first difference returns true. Comparison is exact string
        /// equality, so a null current line against an empty snapshot string counts as a change: a
        /// second line of null versus "" returns true even if nothing was typed. The country is
        /// matched by its three-letter ISO code against the snapshot's CountryIsoCode.
        /// </summary>
        public bool InitalBillingAddressHasChanged(Country selectedCountry)
        {
            if (BillingAddressLine1?.Value != addressLine1_)
            {
                return true;
            }
            if (BillingAddressLine2 != addressLine2_)
            {
                return true;
            }
            if (BillingAddressLine3 != addressLine3_)
            {
                return true;
            }
            if (Postcode?.Value != postCode_)
            {
                return true;
            }
            if (City?.Value != city_)
            {
                return true;
            }
            if (selectedCountry?.IsoCodeThreeLetter != countryIsoCode)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the same handler instance that was added, so it only detaches correctly after
        /// setup; called earlier, the null validatables throw.
        /// </summary>
        public void Destroy()
        {
            Postcode.ValueChanged -= onBillingAddressMandatoryValueChanged;
            BillingAddressLine1.ValueChanged -= onBillingAddressMandatoryValueChanged;
            City.ValueChanged -= onBillingAddressMandatoryValueChanged;
        }

        private void InitialiseCityValidation()
        {
            City = new Validatable<string>();
            // The validation message is looked up through Translator once, when the rule is
            // created.
            City.AddRule(new RequiredValidationRule<string>() {ValidationMessage = Translator[Constants.CityRequieredMessage]});
            City.ValueChanged += onBillingAddressMandatoryValueChanged;
        }

        private void InitialiseBillingAddressLine1Validation()
        {
            BillingAddressLine1 = new Validatable<string>();
            BillingAddressLine1.AddRule(new RequiredValidationRule<string>() { ValidationMessage = Translator[Constants.AddressLineOne] });
            BillingAddressLine1.ValueChanged += onBillingAddressMandatoryValueChanged;
        }

        private void InitialisePostcodeValidation()
        {
            Postcode = new Validatable<string>();
            Postcode.AddRule(new RequiredValidationRule<string>() { ValidationMessage = Translator[Constants.PostcodeRequired] });
            Postcode.ValueChanged += onBillingAddressMandatoryValueChanged;
        }
    }
}
