/*
 * Groups products under a category and exposes a single selection state for the group's terminable
 * products. Setting Products subscribes the group to each product's IsSelectedChanged, and each
 * such change is re-raised as the group's IsSelected notification and IsSelectedChanged event.
 * Setting IsSelected writes down to every terminable product. The terminable subset is rebuilt as
 * a new list on each read rather than cached.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class GroupedProducts : ObservableObject
    {

        #region Private Fields

        private string _categoryName;

        private DateTime _startDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler _isSelectedChanged;

        #endregion

        #region Calculated Properties

        public IEnumerable<Product> TerminableProducts => GetTerminableProducts();

        public string GroupName
        {
            get
            {
                // The count suffix is added unless the first product's ProductTypeId equals 7000,
                // and a null id reads as 0. For example, CategoryName "Cables" with three products
                // of other types gives "Cables (3)", while an empty or null list gives the bare
                // name.
                if(Products != default && Products.Any())
                {
                    var firstProduct = Products.FirstOrDefault();
                    if (firstProduct == default || firstProduct.ProductTypeId.GetValueOrDefault() != 7000)
                    {
                        return $"{CategoryName} ({Products.Count()})";
                    }
                }
                return CategoryName;
            }
        }
        #endregion

        #region Private Field

        private string _priceInfo;

        #endregion

        #region Public Properties

        public bool IsSelected
        {
            // True only when there is at least one terminable product and all of them are
            // selected, so an empty or null group reads as false.
            get => TerminableProducts is { } terminableProducts && terminableProducts.Any() && terminableProducts.All(p => p.IsSelected == true);
            set
            {
                // A clear is ignored while any terminable product is already unselected, so a
                // partly selected group can only be cleared once every product is selected.
                // Setting true selects every terminable product.
                if(TerminableProducts?.Any(p => p.IsSelected == false) == true && value == false)
                {
                    return;
                }
                foreach(var product in TerminableProducts ?? Enumerable.Empty<Product>())
                {
                    product.IsSelected = value;
                }
                OnPropertyChanged(nameof(IsSelected));
                _isSelectedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsTerminable => GetTerminableProducts() is { } terminableProducts && terminableProducts.Any();

        public string CategoryName { get => _categoryName; set => _categoryName = value; }

        public DateTime StartDate { get => _startDate; set => _startDate = value; }

        public string PriceInfo { get => _priceInfo; set => _priceInfo = value; }

        public IEnumerable<Product> Products
        {
            get => _products;
            set
            {
                _products = value;
                // Only TerminableProducts and GroupName are announced here, and a handler is
                // attached to each product in the new sequence.
                OnPropertyChanged(nameof(TerminableProducts));
                OnPropertyChanged(nameof(GroupName));
                if(_products != default)
                {
                    foreach(var product in _products)
                    {
                        product.IsSelectedChanged += ProductIsSelectedChanged;
                    }
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IEnumerable<Product> _products;

        public event EventHandler IsSelectedChanged
        {
            add => _isSelectedChanged += value;
            remove => _isSelectedChanged -= value;
        }

        #endregion

        #region Private Methods

        private List<Product> GetTerminableProducts()
            => Products?.Where((product) => product.IsTerminable)
                        .ToList();

        private void ProductIsSelectedChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(IsSelected));
            _isSelectedChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
