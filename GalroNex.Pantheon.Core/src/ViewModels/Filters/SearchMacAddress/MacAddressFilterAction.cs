/*
 * Carries the MAC address entered in the filter popup, plus Key.
 */
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.SearchMacAddress
{
    public class MacAddressFilterAction : FilterAction
    {
        public string MacAddress { get; set; }
    }
}
