/*
 * Contract for a manager of the state or county on an address. It loads states for a country, sets
 * County from an id or a country code, and checks validity against a country. It also reports
 * whether the value differs from InitialCounty and maps a fiscal country code to a state id for
 * tax validation.
 */
using GalroNex.Pantheon.Models.Models.Common;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface IStateManager : IManager
    {
        bool IsStatePickerVisible { get; }

        string InitialCounty { get; }

        bool InitialStateValueHasChanged { get; }

        State County { set; get; }

        string StatePickerLabelTranslation { get; set; }

        void PopulateCounty(string countyStateProvinceId);

        Task LoadStates(Country selectedCountry, CancellationToken cancellationToken = default);
        
        void SetCountyBasedOnCountryCode(Country selectedCountry, string mainIsoThreeLetterCode = null);

        bool IsStateValid(Country selectedCountry);

        string GetApiTaxVatValidationStateId(string fiscalStatusCountryIsoCode);
    }
}
