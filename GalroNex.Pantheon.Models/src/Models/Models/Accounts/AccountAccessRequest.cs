/*
 * Carries one person's request to access an account: who asked, for which account and contact,
 * when, and the link status, with acceptance and rejection exposed as notifying flags.
 */
using System;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public sealed class AccountAccessRequest : ObservableObject
    {
        public string Id { get; set; }
        public string Email { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string AccountId { get; set; }
        public string ContactId { get; set; }
        public DateTime RequestDate { get; set; }

        /// <summary>
        /// IsAccepted and IsRejected are independent fields, so setting one changes neither the
        /// other nor Status, and each notifies only when its value changes.
        /// </summary>
        public bool IsAccepted
        {
            get => _isAccepted;
            set => SetProperty(ref _isAccepted, value, nameof(IsAccepted));
        }
        bool _isAccepted;

        public bool IsRejected
        {
            get => _isRejected;
            set => SetProperty(ref _isRejected, value, nameof(IsRejected));
        }
        bool _isRejected;

        public AccountLinkStatus Status { get; set; }

        public string AccountName { get; set; }
    }
}
