/*
 * A selectable service entry for an order. Its id, title and description are stored without
 * notification, while IsSelected goes through SetProperty, so bindings hear of it only when the
 * value actually changes.
 */
using System.Runtime.CompilerServices;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class OrderService : ObservableObject
    {

        #region Private Fields

        private string _id;
        private string _title;
        private string _description;
        private bool _isSelected;
        #endregion

        #region Public Properties

        public string Id { get => _id; set => _id = value; }

        public string Title { get => _title; set => _title = value; }

        public string Description { get => _description; set => _description = value; }

        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }

        #endregion

    }
}
