/*
 * Models an account's identity, billing address, phone numbers, tax and fiscal details, creation
 * date and blocked or suspended flags as an observable object for binding.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using Xamarin.CommunityToolkit.ObjectModel;
using static Xamarin.Forms.Application;

namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public class Account : ObservableObject
    {
        private string _name;

        public string Id { get; set; }

        public string Name
        {
            get => _name;
            // SetProperty stores the value and raises a change notification only when it differs
            // from the current one; Name is the only property here that notifies, and the rest are
            // plain auto-properties.
            set => SetProperty(ref _name, value, nameof(Name));
        }

        public Address BillingAddress { get; set; }

        public PhoneNumber PrimaryPhoneNumber { get; set; }

        public PhoneNumber SecondaryPhoneNumber { get; set; }

        public List<ExtendedData> ExtendedData { get; set; }

        public TaxVat TaxVat { get; set; }

        public string TimeStamp { get; set; }

        public bool IsBlocked { get; set; }

        public bool IsSuspended { get; set; }

        public FiscalStatusInfo FiscalStatus { get; set; }

        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// Reports only the two status flags, one per line, for example "IsBlocked: True" followed
        /// by "IsSuspended: False".
        /// </summary>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();

            builder.AppendLine($"{nameof(IsBlocked)}: {IsBlocked}");
            builder.AppendLine($"{nameof(IsSuspended)}: {IsSuspended}");

            return builder.ToString();
        }
    }
}
