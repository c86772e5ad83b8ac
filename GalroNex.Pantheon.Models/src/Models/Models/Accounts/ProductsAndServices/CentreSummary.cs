/*
 * Holds one centre's summary figures and two lists of category items, and keeps the workspaces and
 * services sections from both being open at once. Only the two expansion flags raise change
 * notifications, through SetProperty. Every other setter just stores its field, so a bound view
 * sees later edits to names, counts or lists only when it reads them again.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class CentreSummary : ObservableObject
    {

        #region Private Fields

        private string _centreName;
        private int _centreNumber;
        private string _centreDescription;
        private int _serviceCount;
        private int _workspaceCount;
        private int _terminableProductsCount;
        private bool _isWorkspacesExpanded;
        private bool _isServicesExpanded;
        private List<CategoryItem> _workspaces;
        private List<CategoryItem> _services;

        #endregion

        #region Public Puroperties

        public string CentreName { get => _centreName; set => _centreName = value; }

        public int CentreNumber { get => _centreNumber; set => _centreNumber = value; }

        public string CentreDescription { get => _centreDescription; set => _centreDescription = value; }

        public int ServiceCount { get => _serviceCount; set => _serviceCount = value; }

        public int WorkspaceCount { get => _workspaceCount; set => _workspaceCount = value; }

        public int TerminableProductsCount { get => _terminableProductsCount; set => _terminableProductsCount = value; }

        public bool IsWorkspacesExpanded
        {
            get => _isWorkspacesExpanded;
            // After storing the value, expanding workspaces collapses services unless Services is
            // null or holds exactly one item. For example, with three services the result is
            // workspaces true and services false, while with one service both stay open. The check
            // runs even when the value did not change.
            set
            {
                SetProperty(ref _isWorkspacesExpanded, value);
                if (_isWorkspacesExpanded && Services != default && Services.Count != 1)
                {
                    IsServicesExpanded = false;
                }
            }
        }

        public bool IsServicesExpanded
        {
            get => _isServicesExpanded;
            set
            {
                // This mirrors the workspaces rule. The other section is only ever set to false
                // here, so its own check fails and the cascade stops after one step.
                SetProperty(ref _isServicesExpanded, value);
                if (_isServicesExpanded && Workspaces != default && Workspaces.Count != 1)
                {
                    IsWorkspacesExpanded = false;
                }
            }
        }

        public List<CategoryItem> Workspaces { get => _workspaces; set => _workspaces = value; }

        public List<CategoryItem> Services { get => _services; set => _services = value; }
        
        #endregion

        #region Calculated Properties

        public bool CanShowServices => ServiceCount > 0;

        #endregion
    }
}
