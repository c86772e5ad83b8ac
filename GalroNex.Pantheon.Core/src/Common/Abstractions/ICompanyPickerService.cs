/*
 * Opens country and state pickers that report the choice through the supplied ICommand, using the
 * given country manager for the data.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
    using GalroNex.Pantheon.Models.Models.Common;
    using System.Threading.Tasks;
    using System.Windows.Input;

    public interface ICompanyPickerService
    {
        /// <summary>
        /// The dial-code display and the two filters all default to false, so the unfiltered list
        /// is shown unless a caller opts in.
        /// </summary>
        Task SelectCountry(ICountryManager countryManager, Country country, ICommand countrySelectionCommand, bool showDialCodes=false, bool rorFilter=false, bool bookOnlineFilter=false);
        Task SelectState(ICountryManager countryManager, Country country, State state, string pickerLabel, ICommand stateSelectionCommand);
    }
}
