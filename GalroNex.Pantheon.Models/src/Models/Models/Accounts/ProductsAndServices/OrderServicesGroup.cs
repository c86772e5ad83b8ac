/*
 * A titled group of order services with an icon, whose IsExpanded flag is the only property that
 * notifies bindings; the services sequence is stored as given.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class OrderServicesGroup : ObservableObject
    {
        #region Private Fields

        string _groupTitle;
        string _iconName;
        string _iconCode;
        /// <summary>
        /// Starts true, so a new group is shown open until IsExpanded is set to false.
        /// </summary>
        bool _isExpanded = true;
        IEnumerable<OrderService> _services;

        #endregion

        #region  Public Properties

        public string GroupTitle { get => _groupTitle; set => _groupTitle = value; }

        public string IconName { get => _iconName; set => _iconName = value; }

        public string IconCode { get => _iconCode; set => _iconCode = value; }

        public IEnumerable<OrderService> Services { get => _services; set => _services = value; }

        public bool IsExpanded { get => _isExpanded; set => SetProperty(ref _isExpanded , value); }

        #endregion
    }
}
