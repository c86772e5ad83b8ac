/*
 * Observable mail forwarding address in which only AddressTypeLabel and Country raise change
 * notifications through SetProperty; the other fields are plain auto-properties that notify
 * nothing.
 */
using System.Linq;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.ServiceSettings;

public sealed class MailForwardingAddress : ObservableObject
{
    private string _addressTypeLabel;

    private string _country;

    public AddressType AddressType { get; set; }

    public string AddressTypeLabel
    {
        get => _addressTypeLabel;
        set => SetProperty(ref _addressTypeLabel, value);
    }

    public string Country
    {
        get => _country;
        set => SetProperty(ref _country, value);
    }

    public string CountryISOCode { get; set; }

    public string Street1 { get; set; }

    public string Street2 { get; set; }

    public string Street3 { get; set; }

    public string City { get; set; }

    public string StateOrProvince { get; set; }

    public string ZipCode { get; set; }

    /// <summary>
    /// Joins the street, city, state and zip parts with commas and skips null or empty ones, so
    /// Street1 "1 Main St", City "Springfield" and the rest empty give "1 Main St, Springfield";
    /// Country is left out, and the value raises no change notification.
    /// </summary>
    public string AddressTitle =>
        string.Join(", ", new[] { Street1, Street2, Street3, City, StateOrProvince, ZipCode }
            .Where(e => !string.IsNullOrEmpty(e)));
}
