/*
 * One priced line over a date range, with a type, two prices, display texts and a formatted price.
 */
using System;
using GalroNex.Pantheon.Models.Models.Booking;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Products
{
    /// <summary>
    /// Inherits ObservableObject, yet every property here is an auto-property, so none raises
    /// PropertyChanged when set.
    /// </summary>
    public class ProductPriceLineItem : ObservableObject
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public LineItemPriceType Type { get; set; }

        public Price Price { get; set; }

        public Price LocalPrice { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Tooltip { get; set; }

        public string PriceFormatted { get; set; }
    }
}
