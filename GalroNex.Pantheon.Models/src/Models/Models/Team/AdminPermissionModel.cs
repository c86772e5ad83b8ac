/*
 * Represents one permission toggle for a company and centre pair as a bindable object. The company
 * and centre numbers are fixed at construction, and each write to IsAllowed reports the pair and
 * the new value to the owner's callback, so the owner can track selections without subscribing to
 * PropertyChanged.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Team
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2227:Collection properties should be read only", Justification = "<Pending>")]
    public sealed class AdminPermissionModel : ObservableObject
    {
        /// <summary>
        /// Owner-supplied callback that receives the company id, the centre number and the allowed
        /// flag; when it is null, only bindings are notified.
        /// </summary>
        private readonly Action<int, int, bool> _selectionChanged;

        private bool _isAllowed;

        private readonly int _companyId;

        private string _permissionTitle;

        private readonly int _centreNumber;

        private bool _canChange;

        public AdminPermissionModel(int companyId, int centreNumber, bool isSelected, Action<int, int, bool> selectionChanged)
        {
            _selectionChanged = selectionChanged;
            _isAllowed = isSelected;
            _companyId = companyId;
            _centreNumber = centreNumber;
        }

        public int CompanyId { get => _companyId; }

        /// <summary>
        /// PermissionTitle and CanChange raise no PropertyChanged, so a bound view will not refresh
        /// when they are reassigned.
        /// </summary>
        public string PermissionTitle { get => _permissionTitle; set => _permissionTitle = value; }

        public int CentreNumber { get => _centreNumber; }

        public bool IsAllowed
        {
            get
            {
                return _isAllowed;
            }
            set
            {
                SetProperty(ref _isAllowed, value);
                // Runs after SetProperty even when the value is unchanged, so the callback fires
                // on every assignment.
                _selectionChanged?.Invoke(CompanyId, CentreNumber, IsAllowed);
            }
        }

        public bool CanChange { get => _canChange; set => _canChange = value; }
    }
}
