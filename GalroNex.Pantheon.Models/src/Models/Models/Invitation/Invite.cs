/*
 * Holds one invitation: the invitee, the account, the inviting contact and whether admin access is
 * granted. Only Status notifies bindings, through the toolkit's ObservableObject; every other
 * property is a plain auto-property, so later changes to them raise no event.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Invitation
{
    public sealed class Invite : ObservableObject
    {
        private InvitationStatus status;

        public string Id { get; set; }

        public string EmailAddress { get; set; }

        public string AccountId { get; set; }

        public string AccountName { get; set; }

        public string InviterContactId { get; set; }

        public string InviterContactFirstName { get; set; }

        public string InviterContactLastName { get; set; }

        public string InviterContactFullName { get; set; }

        public string InviterContactEmail { get; set; }

        public DateTime CreateDate { get; set; }

        public bool AdminAccess { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Title { get; set; }

        public InvitationStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                // SetProperty stores the value and raises PropertyChanged only when it differs
                // from the current status, so reassigning the same status raises nothing.
                SetProperty(ref status, value);
            }
        }
    }
}
