namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    using System.Threading.Tasks;
    using Core.Common.Abstractions;
    using Core.Common.Utils;
    using Core.Common.ViewModels;
    using Navigation;
    using Xamarin.CommunityToolkit.ObjectModel;
    using ViewModels;
    using ViewModels.OnBoarding;
    using Abstractions.Contracts.RemoteServices;
    using Abstractions.Data;
    using System;

    /// <summary>
    /// Delete APp Profile Page View Model Class.
    /// </summary>
    /// <seealso cref="BaseViewModel" />
    public sealed class DeleteAppProfilePageViewModel : BaseViewModel
    {
        private readonly IProfileRemoteService profileRemoteService;
        private readonly IUserContextService userContextService;
        private readonly ICookieManager cookieManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteAppProfilePageViewModel"/> class.
        /// </summary>
        /// <param name="profileRemoteService">The Profile Remote service.</param>
        /// <param name="userContextService">Instance of IUserContextService.</param>
        /// <param name="cookieManager">The cookie manager.</param>
        /// <param name="baseService">The Base service.</param>
        /// <param name="keyboardService">The keyboard Service.</param>
        public DeleteAppProfilePageViewModel(IProfileRemoteService profileRemoteService, IUserContextService userContextService, ICookieManager cookieManager, IBaseService baseService, IKeyboardService keyboardService = null) : base(baseService, keyboardService)
        {
            this.profileRemoteService = profileRemoteService;
            this.userContextService = userContextService;
            this.cookieManager = cookieManager;
            // Both actions are exposed as async commands so the page can bind to them directly.
            this.DeleteAppProfileCommand = new CustomAsyncCommand(this.DeleteAppProfileAsync);
            this.CancelCommand = new CustomAsyncCommand(this.CancelAsync);
        }

        /// <summary>
        /// Gets the Delete Profile Command property.
        /// </summary>
        public IAsyncCommand DeleteAppProfileCommand { get; }

        /// <summary>
        /// Gets the Cancel Command property.
        /// </summary>
        public IAsyncCommand CancelCommand { get; }


        #region Method implementations

        /// <summary>
        /// Method used to Delete profile.
        /// </summary>
        /// <returns>awaitable operation.</returns>
        private async Task DeleteAppProfileAsync()
        {
            // The server call goes through ProcessRequest, and local data is cleared only when its
            // response reports success, so a failed delete leaves the member signed in with their
            // data intact.
            var response = await this.ProcessRequest(this.DeleteAppProfileExecuteAsync);
            if (response.IsSuccessful)
                await this.RemoveLoginData();
        }

        private async Task CancelAsync()
        {
            // Cancel only goes back a page; nothing on the server or in local storage is changed.
            await this.NavigationService
                .NavigateBackAsync();
        }

        /// <summary>
        /// Method used to delete profile.
        /// </summary>
        /// <returns>awaitable operation.</returns>
        private async Task<ResponseData> DeleteAppProfileExecuteAsync()
        {
            return await this.profileRemoteService
                .DeleteUserProfile();
        }

        /// <summary>
        /// Method that removes everything about logged in user and redirects to Login welcome page.
        /// </summary>
        /// <returns>awaitable operation.</returns>
        private async Task RemoveLoginData()
        {
            // The loader covers the clean-up and page swap and is hidden only after navigation has
            // completed.
            this.ShowLoader();
            // Stored user data and cookies are cleared before navigating, so the login welcome
            // page opens with no trace of the deleted session.
            this.userContextService.RemoveAllUserData();

            await this.cookieManager.ClearAllCookiesAsync();

            // Replacing the main page, rather than pushing onto it, starts a new navigation stack
            // at the login welcome page, so the deleted profile's pages cannot be reached by going
            // back.
            await this.NavigationService
                .ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();

            this.HideLoader();
        }

        #endregion
    }
}
