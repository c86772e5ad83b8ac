/*
 * Builds the team members header view in code rather than from markup: one padded grid with five
 * stacked rows for an account-preferences link label, a search box with suggestions, a sort and
 * filter bar, a block of Excel and CSV download links, and a bottom separator. Every binding is
 * given only a path, so values come from whatever binding context the grid inherits. Styles,
 * colors, converters and the item template are looked up on the owning page first and then on the
 * application. The owning page must be supplied, through the constructor or the root initializer,
 * before LoadDataTemplate runs, since resource lookup reads it.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Components.SearchWithSuggestions;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Common.Utils;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Team
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class TeamMembersPage : BaseContentPage<TeamMembersPageViewModel>
    {
        /// <summary>
        /// Holds the owning page so resources defined on it take precedence over application-wide
        /// ones.
        /// </summary>
        private sealed class HeaderTemplateLoader
        {
            private readonly TeamMembersPage page;

            public HeaderTemplateLoader(TeamMembersPage page)
            {
                this.page = page;
            }

            /// <summary>
            /// Leaves the page unset; callers using this constructor must assign it through root
            /// before loading.
            /// </summary>
            public HeaderTemplateLoader()
            {
            }

            /// <summary>
            /// Init-only alternative to the constructor argument; it writes the same field.
            /// </summary>
            internal TeamMembersPage root { init => page = value; }

            internal object[] parentValues;

            /// <summary>
            /// Each call builds a new, independent element tree, so the returned grid is never
            /// shared between uses.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    Padding = new Thickness(16, 0),
                    BackgroundColor = (Color)GetResource("PageBackgroundColor"),
                    RowSpacing = 0
                };
                // Rows 0 to 3 size to their content; row 4 is a fixed one-unit row that holds the
                // separator.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

                // The grid's own name scope lets the search box be found by the name registered
                // below without clashing with names on the page.
                var nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);

                var accountPreferencesLabel = new LinkableLabel
                {
                    Margin = new Thickness(0, 20, 0, 0),
                    AutomationId = "AccountPreferencesLabel",
                    LinkStyle = (Style)GetResource("SmallLinkLabel"),
                    Style = (Style)GetResource("BodyTextBlack"),
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(accountPreferencesLabel, 0);
                // The whole label collapses when account preferences cannot be updated, leaving
                // only its row in the grid.
                accountPreferencesLabel.SetBinding(VisualElement.IsVisibleProperty, "CanUpdateAccountPreferences");
                accountPreferencesLabel.SetValue(Label.LineHeightProperty, 1.2);
                accountPreferencesLabel.SetBinding(LinkableLabel.LinkCommandProperty, "OpenAccountPreferencesCommand");
                // The start and end markers tell the label which part of the bound description
                // becomes the tappable link.
                accountPreferencesLabel.SetValue(LinkableLabel.LinkPatternEndProperty, "ConsumerInput_LinkEnd");
                accountPreferencesLabel.SetValue(LinkableLabel.LinkPatternStartProperty, "ConsumerInput_LinkStart");
                accountPreferencesLabel.SetBinding(LinkableLabel.TextProperty, "AccountPreferencesDescription");
                grid.Children.Add(accountPreferencesLabel);

                var searchWithSuggestions = new SearchWithSuggestions
                {
                    StyleId = "searchWithSuggestions",
                    Margin = new Thickness(0, 20, 0, 0),
                    AutomationId = "SearchWithSuggestionsSelectHostPageId",
                    ItemDataTemplate = (DataTemplate)GetResource("SelectTeamMemeberItemTemplate"),
                    Placeholder = Translate("SEARCH_FILTER_COMPONENT.SEARCH_TITLE"),
                    PlaceholderColor = (Color)GetResource("GreyColor")
                };
                ((INameScope)nameScope).RegisterName("searchWithSuggestions", searchWithSuggestions);
                Grid.SetRow(searchWithSuggestions, 1);
                searchWithSuggestions.SetBinding(SearchWithSuggestions.ClearCommandProperty, "CancelSearchCommand");
                searchWithSuggestions.SetBinding(SearchWithSuggestions.DebounceSearchCommandProperty, "SearchSuggestionsCommand");
                searchWithSuggestions.SetBinding(SearchWithSuggestions.FocusChangedCommandProperty, "FocusChangedCommand");
                // The bottom border shows only while the suggestions list is non-empty, and the
                // sort bar below is bound to the opposite test, so the two swap as suggestions
                // appear and clear.
                searchWithSuggestions.SetBinding(
                    SearchWithSuggestions.IsBottomBorderVisibleProperty,
                    new Binding("SuggestedTeamMembers", converter: (IValueConverter)GetResource("ListNotNullOrEmptyConverter")));
                searchWithSuggestions.SetBinding(SearchWithSuggestions.ReturnCommandProperty, "SearchTeamMembersCommand");
                // Fixed field height of 50 instead of a bound value.
                searchWithSuggestions.SetValue(SearchWithSuggestions.SearchFieldHeightProperty, 50d);
                searchWithSuggestions.SetValue(SearchWithSuggestions.ShouldModifyViewOnSearchSelectedProperty, false);
                searchWithSuggestions.SetBinding(SearchWithSuggestions.SuggestionsProperty, "SuggestedTeamMembers");
                // Two-way so typed text flows back to SearchTerm and changes to SearchTerm refill
                // the field.
                searchWithSuggestions.SetBinding(SearchWithSuggestions.TextProperty, new Binding("SearchTerm", BindingMode.TwoWay));
                grid.Children.Add(searchWithSuggestions);

                var sortFilter = new SortFilterComponent();
                Grid.SetRow(sortFilter, 2);
                sortFilter.SetBinding(SortFilterComponent.FilterCommandProperty, "OpenFilterCommand");
                sortFilter.SetBinding(SortFilterComponent.FiltersCountProperty, "FiltersCount");
                sortFilter.SetValue(SortFilterComponent.IsFilterVisibleProperty, true);
                sortFilter.SetValue(SortFilterComponent.IsSortingVisibleProperty, true);
                // Hidden while suggestions are showing, which keeps the filter bar from sitting
                // under the suggestion list.
                sortFilter.SetBinding(
                    VisualElement.IsVisibleProperty,
                    new Binding("SuggestedTeamMembers", converter: (IValueConverter)GetResource("ListIsNullOrEmptyConverter")));
                sortFilter.SetBinding(SortFilterComponent.SortCommandProperty, "OpenSortCommand");
                grid.Children.Add(sortFilter);

                // Nested grid so both download links can be hidden together by a single visibility
                // binding.
                var downloadGrid = new Grid
                {
                    Margin = new Thickness(0, 5),
                    HorizontalOptions = LayoutOptions.Fill,
                    RowSpacing = 0
                };
                Grid.SetRow(downloadGrid, 3);
                downloadGrid.SetBinding(VisualElement.IsVisibleProperty, "CanDownloadTeamMembers");
                downloadGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                downloadGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                var downloadExcel = new DownloadDocumentLinkComponent
                {
                    AutomationId = "DownloadMembersXLSButton",
                    HeightRequest = 40,
                    HorizontalOptions = LayoutOptions.Start,
                    StatementLabel = Translate("MY_TEAM.TEAM_MEMBERS.DOWNLOAD_EXCEL")
                };
                Grid.SetRow(downloadExcel, 0);
                downloadExcel.SetBinding(DownloadDocumentLinkComponent.DownloadStatementCommandProperty, "DownloadXLSTeamMembersCommand");
                // The report type is fixed per link; only the command is bound, so both links may
                // share one view-model pattern with different commands.
                downloadExcel.SetValue(DownloadDocumentLinkComponent.ReportTypeProperty, ReportFormatType.Xls);
                downloadGrid.Children.Add(downloadExcel);

                var downloadCsv = new DownloadDocumentLinkComponent
                {
                    AutomationId = "DownloadMembersSCVButton",
                    HeightRequest = 40,
                    HorizontalOptions = LayoutOptions.Start,
                    StatementLabel = Translate("MY_TEAM.TEAM_MEMBERS.DOWNLOAD_CSV")
                };
                Grid.SetRow(downloadCsv, 1);
                downloadCsv.SetBinding(DownloadDocumentLinkComponent.DownloadStatementCommandProperty, "DownloadCSVTeamMembersCommand");
                downloadCsv.SetValue(DownloadDocumentLinkComponent.ReportTypeProperty, ReportFormatType.Csv);
                downloadGrid.Children.Add(downloadCsv);

                grid.Children.Add(downloadGrid);

                // The -16 side margins cancel the outer grid's 16 horizontal padding, so the line
                // spans the full width; the top margin of 20 applies when no download links are
                // shown.
                var separator = new HorizontalSeparator
                {
                    Margin = new Thickness(-16, 20, -16, 0)
                };
                Grid.SetRow(separator, 4);
                // When CanDownloadTeamMembers is true the trigger replaces the margin with (-16,
                // 0): sides stay at -16 but the top drops from 20 to 0, since the download block
                // above already supplies spacing.
                var downloadVisibleTrigger = new DataTrigger(typeof(HorizontalSeparator))
                {
                    Binding = new Binding("CanDownloadTeamMembers"),
                    Value = true
                };
                downloadVisibleTrigger.Setters.Add(new Setter
                {
                    Property = View.MarginProperty,
                    Value = new Thickness(-16, 0)
                });
                separator.Triggers.Add(downloadVisibleTrigger);
                grid.Children.Add(separator);

                return grid;
            }

            /// <summary>
            /// Page resources win over application resources with the same key; a key found on
            /// neither is left to the application dictionary's indexer.
            /// </summary>
            private object GetResource(string key)
            {
                if (page.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }

                // ResourceDictionary's indexer throws KeyNotFoundException when the key is absent,
                // so a missing resource fails while the header is being built.
                return Application.Current.Resources[key];
            }

            private static string Translate(string key)
            {
                // Runs the translate markup extension directly with no service provider and
                // returns its value as the text for the given key.
                return (string)((IMarkupExtension)new StaticTranslateExtension { Key = key }).ProvideValue(null);
            }
        }
    }
}
