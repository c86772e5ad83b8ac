namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Validation;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.CommunityToolkit.ObjectModel;

    /// <summary>
    /// Centre search. InitializeAsync should run before suggestions are loaded.
    /// </summary>
    public interface ICentresSearchService : ISearchService, ICentreSearch
    {
        Task InitializeAsync();
        Task LoadSuggestionsAsync(CancellationToken cancellationToken=default(CancellationToken));

        /// <summary>
        /// InitializeAsync under the name the booking page calls it by.
        /// </summary>
        Task InitializeAwareAsync();

        /// <summary>
        /// LoadSuggestionsAsync under the name the booking page calls it by.
        /// </summary>
        Task InitializeAfterNavigateBackAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// LoadSuggestionsAsync under the name the booking page calls it by.
        /// </summary>
        Task SearchForSuggestionsIfNecessaryAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// True once the suggestions have loaded.
        /// </summary>
        bool DataIsAlreadyLoaded { get; }

        IAsyncCommand NearMeSelectedCommand { get; }
        ICommand OnApiSuggestionSelected { get; }
        IAsyncCommand<string> OnMapSuggestionSelected { get; }
        /// <summary>
        /// Settable, so callers can switch between map suggestions and API suggestions.
        /// </summary>
        bool ShouldShowMapSuggestions { get; set; }
        bool? IsPopupOpened { get; set; }
        bool IsValidationEnabled { get; set; }
        Validatable<string> ValidatableText { get; set; }
    }
}
