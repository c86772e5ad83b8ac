/*
 * Groups payment entries under one account for an expandable list section, exposing labels, flags
 * and a count of expired entries. Only OtherAdminAddedDefaultPaymentMethod and NestedPaymentItems
 * raise change notifications; the other properties are plain auto-properties or values computed on
 * each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components
{
    public sealed class PaymentsLocationGroupItem : ObservableObject
    {
        List<BasePaymentItemViewModel> nestedPaymentItems;
        bool otherAdminAddedDefaultPaymentMethod;

        public PaymentsLocationGroupItem()
        {
        }

        [Obsolete("Is not needed after personal Payment methods is disabled")]
        public string LocationName { get; set; }
        public string CountryName { get; set; }
        public string CentreName { get; set; }
        public string AccountName { get; set; }
        public string AccountId { get; set; }
        public string AccountType { get; set; }
        /// <summary>
        /// Joins the name and the id, so Main and 42 give Main (42); a null part becomes empty
        /// text.
        /// </summary>
        public string AccountInfo => $"{AccountName} ({AccountId})";
        public string IconName { get; set; }
        /// <summary>
        /// Counts the items with IsExpired set on each read and returns the number as text, or 0
        /// when the list is null; no change notification is raised when the list or an item's flag
        /// changes.
        /// </summary>
        public string ExpiredCount => NestedPaymentItems != null ? NestedPaymentItems.Count(d => d.IsExpired).ToString() : 0.ToString();

        public bool HasNoPaymentCard { get; set; }
        public bool Expanded { get; set; }

        public bool OtherAdminAddedDefaultPaymentMethod
        {
            get { return otherAdminAddedDefaultPaymentMethod; }
            set { SetProperty(ref otherAdminAddedDefaultPaymentMethod, value); }
        }

        public List<BasePaymentItemViewModel> NestedPaymentItems
        {
            get { return nestedPaymentItems; }
            // SetProperty compares the old and new list by reference, so reassigning the same
            // instance after editing it raises no change.
            set { SetProperty(ref nestedPaymentItems, value); }
        }
    }
}
