/*
 * Builds, in code, the header view of the call answering report page: an outer three-row grid
 * holding a configuration picker, a search/filter/sort bar, and an inner block with a call-log
 * count plus Excel and PDF download links. Every control binds by property path against its
 * inherited binding context, so the page's view model must expose the named commands and
 * properties. Translated labels are resolved once at construction by calling
 * StaticTranslateExtension directly with a null service provider. Both download links share one
 * command and differ only in their command parameter.
 */
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    using Application = Xamarin.Forms.Application;
    using Components = GalroNex.Pantheon.Common.Components;

    public sealed partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        /// <summary>
        /// Each call creates a fresh control tree and returns its root grid as an object.
        /// </summary>
        private object LoadDataTemplate()
        {
            var ccaConfigurationPicker = new Components.Picker
            {
                Margin = new Thickness(0, 16),
                AutomationId = "CcaConfigurationPicker",
                BackgroundColor = (Color)Application.Current.Resources["LightBackgroundColor"],
                IsBottomBorderVisible = true,
                IsTopBorderVisible = true,
                Text = (string)((IMarkupExtension)new StaticTranslateExtension { Key = "ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_PAGE.CALL_ANSWERING_NUMBER" }).ProvideValue(null)
            };
            // Row 0 of the outer grid, so the picker sits above the search bar.
            Grid.SetRow(ccaConfigurationPicker, 0);
            ccaConfigurationPicker.SetBinding(Components.Picker.CommandProperty, "SelectCcaConfigurationCommand");
            // The picker shows the DdiNumber of the selected configuration; the path resolves to
            // no value while SelectedCcaConfiguration is null.
            ccaConfigurationPicker.SetBinding(Components.Picker.SelectedTextProperty, "SelectedCcaConfiguration.DdiNumber");

            var searchFilter = new Components.SearchFilterComponent
            {
                Margin = new Thickness(16, 0, 16, 16),
                AutomationId = "CallLogsSearchFilterSort",
                HasSpace = false,
                IsTooltipVisible = false,
                TooltipText = (string)((IMarkupExtension)new StaticTranslateExtension { Key = "ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_FILTER.SEARCH_TOOLTIP_TEXT" }).ProvideValue(null),

                Triggers =
                {
                    new DataTrigger(typeof(Components.SearchFilterComponent))
                    {
                        // When IsPremiumServiceConfigurationType matches "True", the setters turn
                        // on spacing and the tooltip. When it stops matching, the trigger's
                        // setters are undone and the HasSpace and IsTooltipVisible values of false
                        // set above apply again.
                        Binding = new Binding("IsPremiumServiceConfigurationType"),
                        Value = "True",
                        Setters =
                        {
                            new Setter { Property = Components.SearchFilterComponent.HasSpaceProperty, Value = true },
                            new Setter { Property = Components.SearchFilterComponent.IsTooltipVisibleProperty, Value = true }
                        }
                    }
                }
            };
            Grid.SetRow(searchFilter, 1);
            searchFilter.SetBinding(Components.SearchFilterComponent.DebounceSearchCommandProperty, "SearchCommand");
            searchFilter.SetBinding(Components.SearchFilterComponent.FilterCommandProperty, "OpenFilterCommand");
            // Unlike the other bindings, this one takes the page itself as its source and reads
            // FiltersCount through the page's BindingContext. It therefore follows the page's
            // context even if the component's own binding context is set to something else.
            searchFilter.SetBinding(Components.SearchFilterComponent.FiltersCountProperty, new Binding("BindingContext.FiltersCount", source: this));
            searchFilter.SetBinding(Components.SearchFilterComponent.FocusChangedCommandProperty, "FocusChangedCommand");
            searchFilter.SetBinding(Components.SearchFilterComponent.PlaceholderProperty, "SearchPlaceholder");
            searchFilter.SetBinding(Components.SearchFilterComponent.SortCommandProperty, "OpenSortCommand");
            // TwoWay, so text typed into the component is written back to SearchText. The other
            // bindings here only carry values from the view model to the control.
            searchFilter.SetBinding(Components.SearchFilterComponent.TextProperty, "SearchText", BindingMode.TwoWay);

            var numberOfCallLogsLabel = new Label
            {
                FontSize = 14,
                Margin = new Thickness(0, 0, 0, 5),
                HorizontalOptions = LayoutOptions.Start,
                Style = Application.Current.Resources["TextGray"] as Style,
                VerticalOptions = LayoutOptions.End
            };
            // This row and the two rows set below index the inner callLogsGrid, not the outer
            // grid: count in row 0, Excel link in row 1, PDF link in row 2.
            Grid.SetRow(numberOfCallLogsLabel, 0);
            numberOfCallLogsLabel.SetBinding(Label.TextProperty, "NumberOfCallLogs");

            var downloadExcelLink = new Components.DownloadDocumentLinkComponent
            {
                CommandParameter = CallLogReportRequestReportFormat.Excel,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                ReportType = ReportFormatType.Excel,
                StatementLabel = (string)((IMarkupExtension)new StaticTranslateExtension { Key = "ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_PAGE.DOWNLOAD_EXCEL" }).ProvideValue(null)
            };
            Grid.SetRow(downloadExcelLink, 1);
            // The Excel parameter set above tells the shared DownloadCallLogsReportCommand which
            // format to request.
            downloadExcelLink.SetBinding(Components.DownloadDocumentLinkComponent.DownloadStatementCommandProperty, "DownloadCallLogsReportCommand");

            var downloadPdfLink = new Components.DownloadDocumentLinkComponent
            {
                CommandParameter = CallLogReportRequestReportFormat.PDF,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                ReportType = ReportFormatType.Pdf,
                StatementLabel = (string)((IMarkupExtension)new StaticTranslateExtension { Key = "ACCOUNT.CALL_LOG.CALL_ANSWERING_REPORT_PAGE.DOWNLOAD_PDF" }).ProvideValue(null)
            };
            Grid.SetRow(downloadPdfLink, 2);
            // Same command as the Excel link, run with the PDF parameter.
            downloadPdfLink.SetBinding(Components.DownloadDocumentLinkComponent.DownloadStatementCommandProperty, "DownloadCallLogsReportCommand");

            var callLogsGrid = new Grid
            {
                Margin = new Thickness(16, 0, 16, 5),
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,Auto,Auto"),
                RowSpacing = 0,

                Children =
                {
                    numberOfCallLogsLabel,
                    downloadExcelLink,
                    downloadPdfLink
                }
            };
            // Row 2 of the outer grid, below the search bar.
            Grid.SetRow(callLogsGrid, 2);
            // ShouldShowNumberOfCallLogsAndDownload hides or shows the count label and both
            // download links together.
            callLogsGrid.SetBinding(VisualElement.IsVisibleProperty, "ShouldShowNumberOfCallLogsAndDownload");

            // All three outer rows are auto-height, so the header's height is the sum of its
            // visible children's heights. While the inner block is hidden, row 2 takes no height.
            return new Grid
            {
                BackgroundColor = (Color)Application.Current.Resources["PageBackgroundColor"],
                RowSpacing = 0,

                RowDefinitions =
                {
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") },
                    new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") }
                },

                Children =
                {
                    ccaConfigurationPicker,
                    searchFilter,
                    callLogsGrid
                }
            };
        }
    }
}
