/*
 * When the page appears, it downloads and saves photos for team members whose photos are not
 * already stored, then sets three grid row heights based on whether the user can manage the team.
 * When the page disappears, it clears each person's availability, asks the view model for fresh
 * availability including today, and copies the results back onto matching people. Both handlers
 * are async void and are attached in the constructor, so the page raises them without waiting for
 * them to finish.
 */
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    using GalroNex.Pantheon.Api.Services.LocationServices;
    using GalroNex.Pantheon.Common.Behaviours;
    using GalroNex.Pantheon.Common.Controls.PersonPhoto;
    using GalroNex.Pantheon.Common.Extensions;
    using GalroNex.Pantheon.Common.Pages;
    using GalroNex.Pantheon.Common.Tags;
    using GalroNex.Pantheon.Core.Managers.LocationManagers;
    using GalroNex.Pantheon.Core.Managers.RouteManagers;
    using GalroNex.Pantheon.Core.Managers.VisitManagers;
    using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
    using GalroNex.Pantheon.Models.Enums;
    using GalroNex.Pantheon.Models.Models.Contacts;
    using Plugin.Calendars;
    using Rg.Plugins.Popup.Services;
    using Xamarin.CommunityToolkit.ObjectModel;

    public sealed partial class ManageCentrePage
        : BaseContentPage<ManageCentrePageViewModel>
    {
        public ManageCentrePage()
        {
            InitializeComponent();

            // Subscribing here means the photo and availability work runs on every appearance and
            // disappearance, not only the first.
            Appearing += ManageCentrePage_Appearing;
            Disappearing += ManageCentrePage_Disappearing;
        }

        private async void ManageCentrePage_Appearing(object sender, EventArgs e)
        {
            if (ViewModel.ShowViewAllMembersButton)
            {
                // With the view-all button shown, only a capped number of members is processed: 3
                // members and a limit of 5 gives 3, while 12 members gives 5. If TeamMembers is
                // null, the loop runs up to the limit, but each item is null and is skipped.
                int itemsToShow = ViewModel.TeamMembers != null && ViewModel.TeamMembers.Count <= ViewModel.TeamPageDefaultLimit ?
                    ViewModel.TeamMembers.Count : ViewModel.TeamPageDefaultLimit;

                for (int x = 0; x < itemsToShow; x++)
                {
                    var item = ViewModel.TeamMembers?.ElementAt(x);

                    // Only TeamMemberModel entries with a non-blank Photo are fetched, and each
                    // fetch is awaited before the next one starts.
                    if (item is TeamMemberModel member && !string.IsNullOrWhiteSpace(member.Photo))
                    {
                        await LocalSyncHelper.FetchAndSaveTeamMemberPhotoIfNotExists(ViewModel, member.Photo);
                    }
                }
            }
            else
            {
                if (ViewModel.TeamMembers != null)
                {
                    foreach (var item in ViewModel.TeamMembers)
                    {
                        if (item is TeamMemberModel member && !string.IsNullOrWhiteSpace(member.Photo))
                        {
                            await LocalSyncHelper.FetchAndSaveTeamMemberPhotoIfNotExists(ViewModel, member.Photo);
                        }
                    }
                }
            }

            // Rows are 100 high when the user can manage the team and key contacts, and 170
            // otherwise.
            rowGeneralManager.Height = ViewModel.CanManageTeamAndKeyContacts ? 100 : 170;
            rowKeyContacts.Height = ViewModel.CanManageTeamAndKeyContacts ? 100 : 170;
            rowTeamMember.Height = ViewModel.CanManageTeamAndKeyContacts ? 100 : 170;
        }

        private async void ManageCentrePage_Disappearing(object sender, EventArgs e)
        {
            foreach (var item in ViewModel.KeyContacts)
            {
                // Everyone is reset before the request, so anyone missing from the result keeps a
                // null state and false flags.
                item.PersonAvailabiltyState = null;
                item.AvailableAllDay = false;
            }

            if (ViewModel.TeamMembers != null)
            {
                foreach (var item in ViewModel.TeamMembers)
                {
                    item.AvailableAllDay = false;
                    item.PersonAvailabiltyState = null;
                    item.PersonCalendarAssessibility = false;
                }
            }

            // canGetToday is true, so the request also covers the current day.
            var assessbilityTask = ViewModel.GetTeamAndKeycontactsAssessbilities(canGetToday: true);

            await assessbilityTask;

            // Update the ViewModel with the results
            if (assessbilityTask.IsCompletedSuccessfully)
            {
                // The task has already completed, so this await only reads its result.
                var result = await assessbilityTask;

                if (result.KeyContactsToUpdate?.Count > 0)
                {
                    foreach (var personToBeUpdated in result.KeyContactsToUpdate)
                    {
                        // People are matched by OriginalPhoneNumber, and only the first match is
                        // updated. A result with no matching key contact is ignored.
                        var keyContacts = ViewModel.KeyContacts.FirstOrDefault(x => x.OriginalPhoneNumber == personToBeUpdated.OriginalPhoneNumber);

                        if (keyContacts != null)
                        {
                            keyContacts.PersonCalendarAssessibility = personToBeUpdated.PersonCalendarAssessibility;
                            keyContacts.PersonAvailabiltyState = personToBeUpdated.PersonAvailabiltyState;
                            keyContacts.AvailableAllDay = personToBeUpdated.AvailableAllDay;
                        }
                    }
                }

                if (result.TeamMembersToUpdate?.Count > 0)
                {
                    foreach (var personToBeUpdated in result.TeamMembersToUpdate)
                    {
                        // Team members are matched in the same way, and the lookup is skipped if
                        // TeamMembers is null.
                        var teamMember = ViewModel.TeamMembers?.FirstOrDefault(x => x.OriginalPhoneNumber == personToBeUpdated.OriginalPhoneNumber);

                        if (teamMember != null)
                        {
                            teamMember.PersonCalendarAssessibility = personToBeUpdated.PersonCalendarAssessibility;
                            teamMember.PersonAvailabiltyState = personToBeUpdated.PersonAvailabiltyState;
                            teamMember.AvailableAllDay = personToBeUpdated.AvailableAllDay;
                        }
                    }
                }
            }
        }
    }
}
