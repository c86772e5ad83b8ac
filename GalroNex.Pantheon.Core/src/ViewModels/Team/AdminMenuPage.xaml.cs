/*
 * Drives an admin menu screen where four commands each navigate to a team-administration page and
 * three permission flags gate what the user may do. SetCanExecute derives the flags from the
 * current user context's permissions. It runs at construction, on each navigation to the page (on
 * the main thread), and whenever the user context reports a change to its UserContext property.
 * The key-contacts and access-request commands check those flags through their can-execute
 * delegates, so they follow the most recent refresh.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Team;

public sealed class AdminMenuPageViewModel : BaseMenuViewModel
{
    bool requests;
    bool keyContacts;
    bool addTeamMembers;

    private readonly INavigationBar navigationBar;
    private readonly IAsyncCommand teamManagementCommand;
    private readonly IAsyncCommand keyContactsCommand;
    private readonly IAsyncCommand accessRequestsCommand;
    private readonly IAsyncCommand addNewTeamMemberCommand;
    private readonly IAsyncCommand loadPendingRequestCommand;

    public AdminMenuPageViewModel(IBaseService baseService, IAuthCoordinator authCoordinator, IAuthService authService)
        : base(baseService, authService)
    {
        // The navigation bar shares the navigation service, auth service and user context that
        // this menu uses.
        navigationBar = new NavigationBar(baseService.NavigationService, authService, baseService.UserContext, authCoordinator);

        HasBottomNavigationBar = true;

        teamManagementCommand = new CustomAsyncCommand(TeamManagementAsync);
        // Only this command and the access-requests command get a can-execute delegate; team
        // management and invitation are built without one here.
        keyContactsCommand = new CustomAsyncCommand(KeyContactsAsync, CanExecuteKeyContactsAction);
        accessRequestsCommand = new CustomAsyncCommand(ReviewRequestsAsync, CanExecuteReviewRequest);
        addNewTeamMemberCommand = new CustomAsyncCommand(AddNewTeamMemberAsync);

        // Computing the flags here gives them values before the first navigation to the page.
        SetCanExecute();
    }

    public INavigationBar NavigationBar => navigationBar;
    public IAsyncCommand ManageTeamCommand => teamManagementCommand;
    public IAsyncCommand MyKeyContactsCommand => keyContactsCommand;
    public IAsyncCommand ReviewAccessRequestsCommand => accessRequestsCommand;
    public IAsyncCommand AddNewTeamMemberCommand => addNewTeamMemberCommand;
    public IAsyncCommand LoadPendingRequestCommand => loadPendingRequestCommand;

    public bool CanAccessRequests
    {
        get => requests;
        set => SetProperty(ref requests, value);
    }
    public bool CanAddTeamMembers
    {
        get => addTeamMembers;
        set => SetProperty(ref addTeamMembers, value);
    }
    public bool CanAccessKeyContacts
    {
        get => keyContacts;
        set => SetProperty(ref keyContacts, value);
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken = default)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        // The refresh goes to the main thread because the flag setters raise property-change
        // notifications that bindings observe.
        await DeviceExtensions.InvokeOnMainThreadAsync(SetCanExecute);
    }

    protected override void OnUserContextPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        base.OnUserContextPropertyChanged(sender, e);

        // A refresh happens only when the change is reported for the whole UserContext; changes
        // under any other property name leave the flags as they were.
        if (e.PropertyName.Equals(nameof(UserContext), StringComparison.Ordinal))
        {
            SetCanExecute();
        }
    }

    private async Task TeamManagementAsync()
    {
        await NavigationService.NavigateAsync<TeamMembersPageViewModel>();
    }

    private async Task KeyContactsAsync()
    {
        await NavigationService.NavigateAsync<TeamKeyContactsPageViewModel>();
    }

    /// <summary>
    /// This reads the flag each time it is evaluated, so it reflects the last SetCanExecute rather
    /// than the state at construction.
    /// </summary>
    private bool CanExecuteKeyContactsAction() => CanAccessKeyContacts;

    private async Task ReviewRequestsAsync()
    {
        await NavigationService.NavigateAsync<MemberAccessRequestsPageViewModel>();
    }

    private bool CanExecuteReviewRequest() => CanAccessRequests;

    private async Task AddNewTeamMemberAsync()
    {
        await NavigationService.NavigateAsync<InviteTeamMemberPageViewModel>();
    }

    private void SetCanExecute()
    {
        CanAccessRequests = UserContext.HasPermission(RequiredClaims.ReviewRequestClaim);
        CanAccessKeyContacts = UserContext.HasPermission(RequiredClaims.EditKeyContactClaim);
        CanAddTeamMembers = UserContext.HasPermission(RequiredClaims.InviteToTeamClaim);

        // NoAccess is true only when all three checks fail. For example, a user holding only the
        // invite claim gets CanAddTeamMembers true, so NoAccess is false. Team management is not
        // part of this test.
        NoAccess = !CanAccessRequests && !CanAccessKeyContacts && !CanAddTeamMembers;
    }
}
