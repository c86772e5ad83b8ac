/*
 * Describes a MAC address filter folder whose delegate reads the current address from a
 * FilterState.
 */
using System;
using GalroNex.Pantheon.Models.Filters;

namespace GalroNex.Pantheon.Core.ViewModels.Filters.SearchMacAddress
{
    public class MacAddressFilterFolder : FilterFolder
    {
        public Func<FilterState, string> MacAdressSelector { get; set; }
    }
}
