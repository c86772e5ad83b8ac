/*
 * Contacts search built on ISearchService, adding a search switch, a selection command, validated
 * text and a Destroy call.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Validation;
    using Xamarin.CommunityToolkit.ObjectModel;

    public interface IContactsSearchService : ISearchService
    {
        void Destroy();

        bool CanSearch { get; set; }
        IAsyncCommand<object> SelectedItemCommand { get; }
        Validatable<string> ValidatableText { get; set; }
    }
}
