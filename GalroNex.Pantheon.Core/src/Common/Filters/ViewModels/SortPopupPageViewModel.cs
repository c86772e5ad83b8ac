/*
 * Popup view model for choosing one sort option. It receives the list of SortModels and the
 * currently chosen model as navigation parameters and marks that model as selected. The Sort
 * command returns the first selected model as the popup result and logs its criteria value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Filters.Sort;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Filters.ViewModels
{
    public class SortPopupPageViewModel : BasePopupViewModel<SortModel>, IInitializeAwareAsync
    {
        private readonly IPageTracker pageTracker;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ICommand sortCommand;

        private List<SortModel> _sortCriterias;

        public SortPopupPageViewModel(IBaseService baseService,IPageTracker pageTracker) : base(baseService)
        {
            this.pageTracker = pageTracker;
            sortCommand = new Command(Sort);
        }

        public List<SortModel> SortCriterias
        {
            get => _sortCriterias;
            set => SetProperty(
                ref _sortCriterias,
                value
            );
        }

        /// <summary>
        /// Sets IsSelected on the chosen model and clears the others; a null value throws.
        /// </summary>
        public new SortModel Selection
        {
            set
            {
                SortCriterias?.ForEach(sortModel => sortModel.IsSelected = false);
                value.IsSelected = true;
                OnPropertyChanged(nameof(Selection));
            }
        }

        public ICommand SortCommand => sortCommand;

        public Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The list is looked up under the literal key "SortCriterias", taken from the property
            // name.
            if (navigationParameters.TryGetValue(nameof(SortCriterias), out List<SortModel> sortModels))
            {
                SortCriterias = sortModels;
            }

            if (navigationParameters.TryGetValue(ResxLiterals.SelectedSortModel, out SortModel selectedSortModel))
            {
                // SortModel does not override Equals, so this is a reference comparison: the
                // chosen model must be the same instance as one in the list. This step also relies
                // on the list having been supplied.
                SortCriterias.ForEach(sortModel => sortModel.IsSelected = sortModel == selectedSortModel);
            }

            return Task.CompletedTask;
        }

        private void Sort()
        {
            // Null when nothing is selected; null is then both the popup result and the logged
            // value.
            var result = SortCriterias.FirstOrDefault(sortModel => sortModel.IsSelected);
            TrySetResult(result);
            AnalyticsService.SortByTelemetry(result?.SortCriteria?.Value, pageTracker.CurrentPage?.GetType().Name);
        }
    }
}
