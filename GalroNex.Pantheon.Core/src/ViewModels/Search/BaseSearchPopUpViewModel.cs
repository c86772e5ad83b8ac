/*
 * Base for search popups that take a centre number and a loader delegate from navigation
 * parameters, store them in protected fields, then hand off to a subclass's UpdateDataIfNeeded.
 * The loading flag starts true, and subclasses decide when to clear it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Home;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    public abstract class BaseSearchPopUpViewModel : BasePopupViewModel
    {
        protected int CentreNumber;
        /// <summary>
        /// Maps a centre number to its loaded model; it stays null unless the caller passes it in.
        /// </summary>
        protected Func<int, Task<CentreItemModel>> UpdateDetailsInformationOnCentrePopUp;
        CentreItemModel _centreItemModel;

        public CentreItemModel CentreItemModel
        {
            get => _centreItemModel;
            set => SetProperty(ref _centreItemModel, value);
        }

        bool _isShowDataLoading;

        public bool IsShowDataLoading
        {
            get => _isShowDataLoading;
            set => SetProperty(ref _isShowDataLoading, value);
        }

        protected BaseSearchPopUpViewModel(IBaseService baseService)
            : base(baseService)
        {
            // The popup starts in a loading state until a subclass clears this flag.
            IsShowDataLoading = true;
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Keys are the field names via nameof, so callers must use the same names; a missing
            // key keeps the earlier value, which is zero for CentreNumber on first navigation.
            if (navigationParameters.TryGetValue(nameof(UpdateDetailsInformationOnCentrePopUp), out Func<int, Task<CentreItemModel>> updateDetailsInformationOnCentrePopUp))
            {
                UpdateDetailsInformationOnCentrePopUp = updateDetailsInformationOnCentrePopUp;
            }

            if (navigationParameters.TryGetValue(nameof(CentreNumber), out int result))
            {
                CentreNumber = result;
            }

            // This runs after both parameters are read, so the subclass sees them, and awaiting it
            // makes this method finish only after the update.
            await UpdateDataIfNeeded();
        }

        protected abstract Task UpdateDataIfNeeded();
    }
}
