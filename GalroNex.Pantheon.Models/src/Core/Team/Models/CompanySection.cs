/*
 * Holds a company-wide select-all flag and forwards each change to a callback with the company id;
 * the constructor sets the flag without calling back.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Team.Models
{
    public class CompanySection : ObservableObject
    {
        private readonly Action<int, bool> _updateRoles;
        private bool _areAllSelected;

        public CompanySection(int companyId, bool areAllSelected, Action<int, bool> updateRoles)
        {
            _updateRoles = updateRoles;
            _areAllSelected = areAllSelected;
            CompanyId = companyId;
        }

        public int CompanyId { get; }
        
        public string Title { get; set; }

        public bool AreAllSelected
        {
            get => _areAllSelected;

            set
            {
                SetProperty(ref _areAllSelected, value);
                // Fires even when the new value equals the old one, and only after SetProperty has
                // raised any change notification.
                _updateRoles?.Invoke(CompanyId, value);
            }
        }
    }
}
