/*
 * Invitation sent to an email address for an account, with inviter details, invitee names and
 * title, creation date and an admin flag. Only Status raises change notifications through
 * ObservableObject, so a bound view updates when the status changes but not when other properties
 * are set.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Domain.Models.Invitation
{
    public class Invite : ObservableObject
    {
        private InvitationStatus _status;

        public string? Id { get; set; }

        public string? EmailAddress { get; set; }

        public string? AccountId { get; set; }

        public string? AccountName { get; set; }

        public string? InviterContactId { get; set; }

        public string? InviterContactFirstName { get; set; }

        public string? InviterContactLastName { get; set; }

        public string? InviterContactFullName { get; set; }

        public string? InviterContactEmail { get; set; }

        public DateTime CreateDate { get; set; }

        public bool AdminAccess { get; set; }

        public string? FirstName { get; set; }

        public string? LastName { get; set; }

        public string? Title { get; set; }

        public InvitationStatus Status
        {
            get => _status;
            set => SetProperty(ref _status, value);
        }
    }
}
