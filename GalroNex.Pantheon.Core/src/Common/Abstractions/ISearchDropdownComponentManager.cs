using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// The bank-code search field: filters Items by the typed text and reports the chosen one.
    /// </summary>
    public interface ISearchDropdownComponentManager : ISearchService
    {
        IEnumerable<BankCodesSuggestion> Items { get; set; }

        IAsyncCommand<BankCodesSuggestion> SuggestionSelectedCommand { get; }
    }
}
