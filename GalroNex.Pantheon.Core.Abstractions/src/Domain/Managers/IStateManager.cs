/*
 * Contract for a state, county or province picker: holds the selected State in County, the initial
 * value used for change detection and the picker label, and loads the states of a Country
 * asynchronously.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    public interface IStateManager : IManager
    {
        bool IsStatePickerVisible { get; }

        State? County { get; set; }

        string InitialCounty { get; }

        bool InitialStateValueHasChanged { get; }

        string StatePickerLabelTranslation { get; set; }

        void PopulateCounty(string countyStateProvinceId);

        Task ExecuteLoadStatesCommand(Country selectedCountry, CancellationToken cancellationToken = default);

        /// <summary>
        /// mainIsoThreeLetterCode defaults to null when it is omitted.
        /// </summary>
        void SetCountyBasedOnCountryCode(Country selectedCountry, string mainIsoThreeLetterCode = null!);

        bool IsStateValid(Country selectedCountry);

        string GetApiTaxVatValidationStateId(string fiscalStatusCountryIsoCode);
    }
}
