using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;
using System;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    /// <summary>
    /// Billing Address Data
    /// </summary>
    public interface IBillingAddressManager : IManager
    {
        #region - Methods -

        /// <summary>
        /// Checks if the initial billing address country has changed.
        /// </summary>
        /// <returns>The value indicating whether the country has changed.</returns>
        public bool InitialCountryNameHasChanged(Country selectedCountry);

        /// <summary>
        /// Gets a value indicating whether billing address mandatory fields (City, AddressLine1, Postcode) values are valid.
        /// </summary>
        public bool MandatoryBillingAddressFieldsAreValid { get; }

        /// <summary>
        /// City, BillingAddressLine1 and Postcode are the mandatory fields checked by
        /// MandatoryBillingAddressFieldsAreValid.
        /// </summary>
        Validatable<string> City { get; set; }

        Validatable<string> BillingAddressLine1 { get; set; }

        Validatable<string> Postcode { get; set; }

        /// <summary>
        /// The optional address lines are plain strings, so no validation applies to them.
        /// </summary>
        string BillingAddressLine2 { get; set; }

        string BillingAddressLine3 { get; set; }

        /// <summary>
        /// Binds validations for required fields.
        /// </summary>
        /// <param name="onBillingAddressMandatoryValueChanged">On billing address mandatory value changed action.</param>
        /// <param name="onBillingAddressNotMandatoryValueChanged">On billing address not mandatory value changed action.</param>
        public void SetUpInitialBillingAddressValidations(EventHandler onBillingAddressMandatoryValueChanged, Action onBillingAddressNotMandatoryValueChanged);

        /// <summary>
        /// Populates address fields from lead/registration/personal account data.
        /// </summary>
        /// <param name="address">Address.</param>
        public void PopulateBillingAddressFields(Address address);

        /// <summary>
        /// Setups initial billing address country name.
        /// </summary>
        /// <param name="selectedCountryName">Selected country name.</param>
        public void SetUpInitialCountryName(string selectedCountryName);

        /// <summary>
        /// Sets the initial billing address data.
        /// </summary>
        /// <param name="address">The user address.</param>
        public void SetupBillingAddressInitialData(Address address);

        /// <summary>
        /// Checks if the initial billing address has changed.
        /// </summary>
        /// <param name="selectedCountry">The selected country.</param>
        /// <returns>The value indicating whether the initial address has changed.</returns>
        public bool InitalBillingAddressHasChanged(Models.Models.Common.Country selectedCountry);

        #endregion
    }
}
