/*
 * Builds the team members page: the constructor fills the page's resource dictionary with value
 * converters and localized key/text pairs, loads the XAML markup, and then binds the named
 * controls to view model properties and commands. The order matters, because resources must exist
 * before InitializeComponent loads the markup, and the named controls exist only after it.
 * Searching, suggestions, filtering, sorting, account preferences and the XLS and CSV downloads
 * all reach the view model through these bindings.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Service;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.Abstractions.Settings;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Models.Contacts;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Label = GalroNex.Pantheon.Common.Controls.Label;

namespace GalroNex.Pantheon.Team
{
    [XamlFilePath("Team\\TeamMembersPage.xaml")]
    public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
    {
		public TeamMembersPage(TeamMembersPageViewModel viewModel, IViewService viewService, IAppSettings appSettings) : 
			base(viewModel, viewService)
        {
			// The language is read once here, so each pair below keeps the text as it is when the
			// page is built.
			var currentLanguage = appSettings.CurrentLanguage;

			this.Resources.Add("StringIsNotNullOrEmpty", new IsStringNotNullOrEmptyValueConverter());
			this.Resources.Add("InitalLetter", new InitialLetterValueConverter());
			this.Resources.Add("TeamMemberStatus", new TeamMemberStatusColorConverter());
			// Each pair keeps a key together with its text in the current language, for example
			// Key.AccountPreferences with its translated string.
			this.Resources.Add("PreferencesDescriptionStringFormat", new KeyValuePair<Key, string>(Key.AccountPreferences, currentLanguage[Key.AccountPreferences]));
			this.Resources.Add("TeamMemberEmailAction", new KeyValuePair<Key, string>(Key.Email, currentLanguage[Key.Email]));
			this.Resources.Add("TeamMemberTelephoneAction", new KeyValuePair<Key, string>(Key.Line_telephone, currentLanguage[Key.Line_telephone]));
			this.Resources.Add("TeamMemberHomeAddressAction", new KeyValuePair<Key, string>(Key.Home_address, currentLanguage[Key.Home_address]));

			// Creates the named controls used below; binding them before this call would reach
			// fields that are not yet set.
			this.InitializeComponent();

			// Pull-to-refresh is offered only while the view model allows account preferences to
			// be updated, and the refresh gesture, bound next, runs OpenAccountPreferencesCommand.
			this.BindWithErrorHandling(this.TeamMembersListView, ListView.IsPullToRefreshEnabledProperty, static (TeamMembersPageViewModel a) => (a.CanUpdateAccountPreferences, true));
			this.BindWithErrorHandling(this.TeamMembersListView, ListView.RefreshCommandProperty, static a => a, static a => a.OpenAccountPreferencesCommand, BindingMode.OneWay);
			this.BindWithErrorHandling(this.PreferencesDescriptionLabel, Label.FormattedTextStringProperty, static (TeamMembersPageViewModel a) => (a.AccountPreferencesDescription, true));
            this.BindWithErrorHandling(this.BackArrowButton, ImageButton.CommandProperty, static a => a, static a => a.CancelSearchCommand, BindingMode.OneWay);
            this.BindWithErrorHandling(this.SearchBar, SearchBar.SearchCommandProperty, static a => a, static a => a.SearchTeamMembersCommand, BindingMode.OneWay);
			// The search text color comes from SuggestedTeamMembers through the converter, not
			// from the typed text.
			this.BindWithErrorHandling(this.SearchBar, SearchBar.TextColorProperty, static (TeamMembersPageViewModel a) => a.SuggestedTeamMembers, converter: new AssignTextColorOnFocusedValueConverter());
            this.BindWithErrorHandling(this.SearchBar, SearchBar.TextEnteredCommandProperty, static a => a, static a => a.SearchSuggestionsCommand, BindingMode.OneWay);
			this.BindWithErrorHandling(this.SearchBar, SearchBar.TextFocusChangedCommandProperty, static a => a, static a => a.FocusChangedCommand, BindingMode.OneWay);
			// The suggestions grid and the search bar's text color both use SuggestedTeamMembers
			// as their source.
			this.BindWithErrorHandling(this.SearchSuggestionsGridView, ItemsView.ItemsSourceProperty, static (TeamMembersPageViewModel a) => a.SuggestedTeamMembers);
			this.BindWithErrorHandling(this.SearchBar, SearchBar.SearchTextProperty, static (TeamMembersPageViewModel a) => (a.SearchTerm, true));
			this.BindWithErrorHandling(this.FilterButton, Button.CommandProperty, static a => a, static a => a.OpenFilterCommand);
			// The filter button shows FiltersCount as its label.
			this.BindWithErrorHandling(this.FilterButton, Button.TextProperty, static (TeamMembersPageViewModel a) => (a.FiltersCount, true));
			this.BindWithErrorHandling(this.TeamMembersListView, ItemsView.ItemsSourceProperty, static (TeamMembersPageViewModel a) => a.Items);
			this.BindWithErrorHandling(this.SortButton, Button.CommandProperty, static a => a, static a => a.OpenSortCommand);
            // Only the download button's visibility depends on CanDownloadTeamMembers; the XLS and
            // CSV action buttons below are bound only to their commands.
            this.BindWithErrorHandling(this.DownloadTeamMembersButton, Button.IsVisibleProperty, static (TeamMembersPageViewModel a) => (a.CanDownloadTeamMembers, true));
			this.BindWithErrorHandling(this.DownloadXLSActionButton, Button.CommandProperty, static a => a, static a => a.DownloadXLSTeamMembersCommand);
			this.BindWithErrorHandling(this.DownloadCSVActionButton, Button.CommandProperty, static a => a, static a => a.DownloadCSVTeamMembersCommand);
        }
    }
}
