/*
 * Bindable header for one company's group of roles. Its AreAllSelected toggle is forwarded with
 * the company id to an owner callback, so the owner can select or clear every role in that
 * company.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Team
{
    public sealed class CompanySection : ObservableObject
    {
        private readonly Action<int, bool> _updateRoles;

        private bool _areAllSelected;

        private readonly int _companyId;

        private string _title;

        public CompanySection(int companyId, bool areAllSelected, Action<int, bool> updateRoles)
        {
            _updateRoles = updateRoles;
            _areAllSelected = areAllSelected;
            _companyId = companyId;
        }

        public int CompanyId { get => _companyId; }

        public string Title { get => _title; set => _title = value; }

        public bool AreAllSelected
        {
            get
            {
                return _areAllSelected;
            }
            set
            {
                SetProperty(ref _areAllSelected, value);
                // Passes the assigned value, and fires even when SetProperty found no change.
                _updateRoles?.Invoke(CompanyId, value);
            }
        }
    }
}
