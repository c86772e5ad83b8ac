/*
 * Contract for the state of a billing address form: a validatable city, first address line and
 * postcode, and two plain text lines. Callers register handlers for field changes, fill the fields
 * from an Address, and ask whether the selected Country or the address differs from the initial
 * data.
 */
using System;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    public interface IBillingAddressManager : IManager
    {
        bool InitialCountryNameHasChanged(Country selectedCountry);

        bool MandatoryBillingAddressFieldsAreValid { get; }

        Validatable<string> City { get; set; }
        
        Validatable<string> BillingAddressLine1 { get; set; } 

        Validatable<string> Postcode { get; set; }

        string BillingAddressLine2 { get; set; }

        string BillingAddressLine3 { get; set; }

        void SetUpInitialBillingAddressValidations(EventHandler onBillingAddressMandatoryValueChanged, Action onBillingAddressNotMandatoryValueChanged);

        void PopulateBillingAddressFields(Address address);

        void SetUpInitialCountryName(string selectedCountryName);

        void SetupBillingAddressInitialData(Address address);

        bool InitalBillingAddressHasChanged(Country selectedCountry);
    }
}
