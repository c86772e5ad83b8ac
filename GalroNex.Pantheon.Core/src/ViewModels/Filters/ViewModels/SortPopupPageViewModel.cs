/*
 * Runs the sort popup: it receives the candidate SortModel list and the current choice through
 * navigation parameters, keeps a single IsSelected entry as the user picks, and on the sort
 * command returns the selected entry as the popup result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Consts;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.ViewModels
{
    public sealed class SortPopupPageViewModel : BasePopupViewModel<SortModel>, IInitializeAwareAsync
    {
        #region constructor

        public SortPopupPageViewModel(IBaseService baseService) : base(baseService)
        {
            SortCommand = new Command(Sort);
        }

        #endregion constructor

        #region Properties

        /// <summary>
        /// The list is replaced as a whole on initialization; its entries' IsSelected flags carry
        /// the current choice.
        /// </summary>
        private List<SortModel> _sortCriterias;

        public List<SortModel> SortCriterias
        {
            get => _sortCriterias;
            set => SetProperty(ref _sortCriterias, value);
        }

        private SortModel _selection;

        public SortModel Selection
        {
            get => _selection;
            set
            {
                //only one sortModel can be selected but two selections can be done (sortCriteria, sortDirection)
                //so sortModel has to be selected from here
                SortCriterias?.ForEach(sortModel => sortModel.IsSelected = false);
                value.IsSelected = true;
                SetProperty(ref _selection, value);
            }
        }

        public ICommand SortCommand { get; }

        #endregion Properties

        #region Public methods

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationKeys.SortCriterias,
                    out List<SortModel> sortCriterias))
            {
                SortCriterias = sortCriterias;
            }

            // SortCriterias must already be set, from these or earlier parameters, before this
            // block runs.
            if (navigationParameters.TryGetValue(NavigationKeys.SelectedSort,
                    out SortModel selectedSortModel))
            {
                // Matching uses reference equality because SortModel does not override Equals, so
                // the passed selection must be one of the list's own instances for any entry to be
                // marked.
                SortCriterias.ForEach(sortModel => sortModel.IsSelected = sortModel == selectedSortModel);
            }

            return Task.CompletedTask;
        }


        #endregion Public methods

        #region Private methods

        private void Sort()
        {
            // Find returns the first entry with IsSelected set, or null when none is, and that
            // value is handed to TrySetResult.
            var selectedSortModel = SortCriterias.Find(sortModel => sortModel.IsSelected);
            TrySetResult(selectedSortModel);
        }

        #endregion Private methods
    }
}
