/*
 * Holds one per-centre permission flag for a company and reports changes of the flag through a
 * callback given at construction. The constructor writes the backing field directly, so the
 * starting value raises neither a property change nor the callback.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Team.Models
{
    public class AdminPermissionModel : ObservableObject
    {
        private readonly Action<int, int, bool> _selectionChanged;
        private bool _isAllowed;

        public AdminPermissionModel(int companyId, int centreNumber, bool isSelected, Action<int, int, bool> selectionChanged)
        {
            _selectionChanged = selectionChanged;
            _isAllowed = isSelected;
            CompanyId = companyId;
            CentreNumber = centreNumber;
        }

        public int CompanyId { get; }

        public string PermissionTitle { get; set; }

        public int CentreNumber { get; }

        public bool IsAllowed
        {
            get => _isAllowed;

            set
            {
                SetProperty(ref _isAllowed, value);
                // Runs on every set, even when SetProperty found the value unchanged, and passes
                // the value just stored along with the company and centre.
                _selectionChanged?.Invoke(CompanyId, CentreNumber, IsAllowed);
            }
        }

        public bool CanChange { get; set; }
    }
}
