/*
 * Wires the report page's controls to its view model in code: buttons get commands, labels get
 * display values, and the search entry gets its command, focus command, placeholder and text.
 * Every binding names ViewModel as its source, so the bindings work whatever the page's
 * BindingContext is.
 */
using GalroNex.Pantheon.Common.Mobile.Common.Controls;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    public sealed partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        #region - Protected Methods -

        protected override void SetBindings()
        {
            base.SetBindings();

            // The source is set explicitly, so the command resolves against ViewModel rather than
            // an inherited BindingContext.
            SelectCcaConfigurationBtn.SetBinding(Button.CommandProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.SelectCcaConfigurationCommand), source: ViewModel));

            // The dotted path follows SelectedCcaConfiguration and then its DdiNumber, so the
            // label can refresh when either the selection or the number changes, if both raise
            // change notifications.
            DdiNumberLbl.SetBinding(Label.TextProperty,
                new Binding($"{nameof(CallAnsweringReportPageViewModel.SelectedCcaConfiguration)}.{nameof(CcaConfiguration.DdiNumber)}", source: ViewModel));

            SearchTxt.SetBinding(SearchEntryView.SearchCommandProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.SearchCommand), source: ViewModel));

            FilterBtn.SetBinding(Button.CommandProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.OpenFilterCommand), source: ViewModel));

            SearchTxt.SetBinding(SearchEntryView.FocusChangedCommandProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.FocusChangedCommand), source: ViewModel));

            SearchTxt.SetBinding(SearchEntryView.PlaceholderProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.SearchPlaceholder), source: ViewModel));

            SortByBtn.SetBinding(Button.CommandProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.OpenSortCommand), source: ViewModel));

            // This binding is OneWay, so text typed into the field is not written back to
            // SearchText by it. The view model can still set or clear the displayed text.
            SearchTxt.SetBinding(SearchEntryView.TextProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.SearchText), BindingMode.OneWay, source: ViewModel));

            // One flag shows or hides the layout, so the call-log count and the download button
            // appear and disappear together.
            NumberOfCallLogsAndDownloadBtnLayout.SetBinding(VisualElement.IsVisibleProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.ShouldShowNumberOfCallLogsAndDownload), source: ViewModel));

            NumberOfCallLogsLbl.SetBinding(Label.TextProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.NumberOfCallLogs), source: ViewModel));

            DownloadCallLogReportBtn.SetBinding(Button.CommandProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.DownloadCallLogsReportCommand), source: ViewModel));

            HeaderDownloadCallLogReportBtn.SetBinding(Button.CommandProperty,
                new Binding(nameof(CallAnsweringReportPageViewModel.DownloadCallLogsReportCommand), source: ViewModel));
        }

        #endregion
    }
}
