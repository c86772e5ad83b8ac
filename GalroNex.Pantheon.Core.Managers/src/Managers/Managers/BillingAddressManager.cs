/*
 * Holds the state of a billing-address form: City, BillingAddressLine1 and Postcode are
 * Validatable fields with a required rule, while BillingAddressLine2 and BillingAddressLine3 are
 * plain strings. SetUpInitialBillingAddressValidations must run first, because it creates the
 * three Validatable instances that the validity check, PopulateBillingAddressFields, the change
 * check and Destroy all dereference. It also stores two callbacks: one is attached to ValueChanged
 * of each required field, and the other is invoked whenever an optional line is set.
 * SetupBillingAddressInitialData and SetUpInitialCountryName record a baseline that the two change
 * checks compare the current values against, and Destroy detaches the stored handler.
 */
using System;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Managers.Data;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    public sealed class BillingAddressManager : BaseManager, IBillingAddressManager
    {
        /// <summary>
        /// The same delegate instance is added to ValueChanged of the three required fields and
        /// later removed in Destroy, so this field must still hold it when Destroy runs.
        /// </summary>
        private EventHandler _mandatoryBillingAddressFieldCompletedEvent;
        private Action _onBillingAddressNotMandatoryValueChanged;
        private Validatable<string> _city = default!;
        private Validatable<string> _billingAddressLine1 = default!;
        private Validatable<string> _postcode = default!;
        private string _billingAddressLine2;
        private string _billingAddressLine3;
        private string initialCity;
        private string initialBillingAddressLine2;
        private string initialBillingAddressLine3;
        private string initialPostCode;
        private string initialBillingAddressLine1;
        private string initialISOCountryCode;
        private string initialCountryName;

        public BillingAddressManager(ITranslator translator, IToastService toastService)
            : base(translator, toastService)
        {
        }

        /// <summary>
        /// Compares by name only. A null country yields null, so the result is false only when the
        /// recorded initial name is also null. For example, with an initial name of "France" and a
        /// null selection, the result is true.
        /// </summary>
        public bool InitialCountryNameHasChanged(Country selectedCountry)
        {
            var _selectedCountryName =selectedCountry?.Name;

            return _selectedCountryName != initialCountryName;
        }

        /// <summary>
        /// Fails fast on the first invalid field, and throws if called before the Validatable
        /// instances have been created.
        /// </summary>
        public bool MandatoryBillingAddressFieldsAreValid => this.City.IsValid
                                               && this.BillingAddressLine1.IsValid
                                               && this.Postcode.IsValid;

        public Validatable<string> City
        {
            get => this._city;
            set
            {
                SetProperty(ref this._city, value);
            }
        }

        public Validatable<string> BillingAddressLine1
        {
            get => this._billingAddressLine1;
            set
            {
                SetProperty(ref this._billingAddressLine1, value);
            }
        }

        public Validatable<string> Postcode
        {
            get => this._postcode;
            set
            {
                SetProperty(ref this._postcode, value);
            }
        }
        /// <summary>
        /// The setter invokes the not-mandatory callback after every assignment, whether or not the
        /// value changed, and does nothing extra before the callback is stored.
        /// </summary>
        public string BillingAddressLine2
        {
            get => this._billingAddressLine2;
            set 
            {
                SetProperty(ref this._billingAddressLine2, value);

                this._onBillingAddressNotMandatoryValueChanged?.Invoke();
            }
        }
        public string BillingAddressLine3
        {
            get => this._billingAddressLine3;
            set
            {
                SetProperty(ref this._billingAddressLine3, value);

                this._onBillingAddressNotMandatoryValueChanged?.Invoke();
            }
        }


        /// <summary>
        /// The callbacks are stored before the initializers run because each initializer subscribes
        /// the stored handler; in the reverse order they would subscribe null, and no handler would
        /// ever be attached.
        /// </summary>
        public void SetUpInitialBillingAddressValidations(EventHandler onBillingAddressMandatoryValueChanged, Action onBillingAddressNotMandatoryValueChanged)
        {
            this._mandatoryBillingAddressFieldCompletedEvent = onBillingAddressMandatoryValueChanged;
            this._onBillingAddressNotMandatoryValueChanged = onBillingAddressNotMandatoryValueChanged;

            InitializeCityValidationField();
            InitializeAddressLine1ValidationField();

            InitializePostcodeValidationField();
        }

        /// <summary>
        /// A null address leaves every field untouched. Assigning the two optional lines fires the
        /// not-mandatory callback twice.
        /// </summary>
        public void PopulateBillingAddressFields(Address address)
        {
            if (address != null)
            {
                this.City.Value = address.City;
                this.BillingAddressLine1.Value = address.AddressLine1;
                this.Postcode.Value = address.Postcode;
                this.BillingAddressLine2 = address.AddressLine2;
                this.BillingAddressLine3 = address.AddressLine3;
            }
        }
        public void SetUpInitialCountryName(string selectedCountryName)
        {
            initialCountryName = selectedCountryName;
        }

        /// <summary>
        /// Records the baseline for InitalBillingAddressHasChanged. The country name is recorded
        /// separately by SetUpInitialCountryName, and a null address keeps whatever baseline was
        /// there before.
        /// </summary>
        public void SetupBillingAddressInitialData(Address address)
        {
            if (address != null)
            {
                initialCity = address.City;
                initialPostCode = address.Postcode;
                initialBillingAddressLine1 = address.AddressLine1;
                initialBillingAddressLine2 = address.AddressLine2;
                initialBillingAddressLine3 = address.AddressLine3;
                initialISOCountryCode = address.CountryIsoCode;
            }
        }

        /// <summary>
        /// Returns true at the first differing value, using the ordinal string inequality operator,
        /// so a null baseline and an empty current value count as a change for the text fields.
        /// </summary>
        public bool InitalBillingAddressHasChanged(Country selectedCountry)
        {
            if (this.BillingAddressLine1?.Value != initialBillingAddressLine1) return true;
            if (this.BillingAddressLine2 != initialBillingAddressLine2) return true;
            if (this.BillingAddressLine3 != initialBillingAddressLine3) return true;
            if (this.Postcode?.Value != initialPostCode) return true;
            if (this.City?.Value != initialCity) return true;
            // Here both sides fall back to the same string, so a null country on both sides counts
            // as unchanged.
            if((selectedCountry?.IsoCodeThreeLetter ?? StaticStrings.EmptyString) != (initialISOCountryCode ?? StaticStrings.EmptyString)) return true;

            return false;
        }

        /// <summary>
        /// Removes the stored handler from the current field instances; a handler attached to
        /// instances that an earlier setup replaced stays attached to those instances.
        /// </summary>
        public void Destroy()
        {
            this.Postcode.ValueChanged -= this._mandatoryBillingAddressFieldCompletedEvent;
            this.BillingAddressLine1.ValueChanged -= this._mandatoryBillingAddressFieldCompletedEvent;
            this.City.ValueChanged -= this._mandatoryBillingAddressFieldCompletedEvent;
        }

        /// <summary>
        /// Builds a fresh Validatable with a required rule whose message is looked up through
        /// Translator, then hooks the stored mandatory handler. The line-1 and postcode
        /// initializers follow the same pattern.
        /// </summary>
        private void InitializeCityValidationField()
        {
            this.City = new Validatable<string>();
            this.City.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = this.Translator[StaticResources.EnterPostTownCityValidationErrorKey]
            });
            this.City.ValueChanged += this._mandatoryBillingAddressFieldCompletedEvent;
        }

        private void InitializeAddressLine1ValidationField()
        {
            this.BillingAddressLine1 = new Validatable<string>();
            this.BillingAddressLine1.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = this.Translator[StaticResources.EnterLocationAddressLine1ValidationErrorKey]
            });
            this.BillingAddressLine1.ValueChanged += this._mandatoryBillingAddressFieldCompletedEvent;
        }

        private void InitializePostcodeValidationField()
        {
            this.Postcode = new Validatable<string>();
            this.Postcode.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = this.Translator[StaticResources.EnterPostCodeValidationErrorKey]
            });
            this.Postcode.ValueChanged += this._mandatoryBillingAddressFieldCompletedEvent;
        }
    }
}
