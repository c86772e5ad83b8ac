/*
 * Builds the call answering report page and wires its controls to the view model: a bottom-sheet
 * picker of six reporting periods, list selection, search text and a tap that plays audio. A
 * picker change that passes OnValidReportingDate resets the picker items, then either applies the
 * selected period directly or, when no listings exist yet, loads the call logs, sorts them
 * ascending and applies the period. Appearing defers to the view model, and disappearing stops
 * audio and hides the picker container.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Contracts.Providers;
using GalroNex.Pantheon.Core.Gestures;
using GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs;
using GalroNex.Pantheon.Models.Models.Accounts.CallLogs;
using GalroNex.Pantheon.Models.ResourceFiles;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.CallLogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CallAnsweringReportPage : BaseContentPage<CallAnsweringReportPageViewModel>
    {
        public CallAnsweringReportPage()
        {
            InitializeComponent();
            pickerContainer.IsVisible = false;
            DynamicResource dynamicResourceFont = null;

            // Each label's position is the index later passed to OnReportingDateCommand, so
            // reordering these changes which period is applied.
            monthPicker.Pages.ItemsSource = monthPicker.ModalPages = new[] {
                        "Today",
                        "Yesterday",
                        "This Week",
                        "Last Week",
                        "This Month",
                        "Last Month"
            };

            ChangeSelectionColorConfig(monthPicker);
            var monthPickerConfig = new BottomSheetConfig
            {
                HasHandle = false,
                Height = 250,
                Title = "Reporting Date"
            };

            monthPickerConfig.TitleHeaderTextFontFamily = dynamicResourceFont = new DynamicResource(StyleConfig.FontRobotoMedium);

            monthPicker.Config = monthPickerConfig;

            // The selection is cleared before the handler is attached, so this reset does not
            // execute ItemSelectedCommand.
            log_lstView.SelectedItem = null;
            log_lstView.SelectionChanged += log_lstView_SelectionChanged;

            monthPicker.SelectionChanged += async (s, e) =>
            {
                if (OnValidReportingDate(e))
                {
                    monthPicker.Pages.ItemsSource = monthPicker.ModalPages = new[]
                   {
                       "Today",
                       "Yesterday",
                       "This Week",
                       "Last Week",
                       "This Month",
                       "Last Month"
                   };

                    // The fetch is awaited before sorting and filtering so both act on the loaded
                    // listings.
                    if (ViewModel.CallLogListings.Any())
                    {
                        ViewModel.OnReportingDateCommand.Execute(monthPicker.SelectedIndex);
                    }
                    else
                    {
                        await ViewModel.GetCallLogs();
                        ViewModel.SortOrderCommand.Execute("ASC");
                        ViewModel.OnReportingDateCommand.Execute(monthPicker.SelectedIndex);
                    }
                }
            };

            // Tapping an item only closes the sheet; the chosen period is handled by
            // SelectionChanged.
            monthPicker.Pages.ItemTappedCommand = new Command<object>(s =>
            {
                //Hide bottom sheet
                monthPicker.IsOpen = false;
            });

            searchBar.TextChanged += (sender, e) =>
            {
                // Runs on every keystroke with the full current text.
                ViewModel.SearchCommand.Execute(e.NewTextValue);
            };

            var cropImageGesture
              = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            cropImageGesture.Tapped += CropImageGestureTapped;

            listenTap.GestureRecognizers.Add(cropImageGesture);
        }

        private bool OnValidReportingDate(ValueChangedEventArgs args)
        {
            // && binds tighter than ||, so a change is accepted when the values differ, or when
            // the reporting date is today and the index differs from previousSelect; e.g. old and
            // new both 2, date today, index 3, previousSelect 2 gives true.
            return args.OldValue != args.NewValue 
                || ViewModel.ReportingDate == DateTime.Now.Date && monthPicker.SelectedIndex != previousSelect;
        }

        private void CropImageGestureTapped(object sender, System.EventArgs e)
        {
            ViewModel.OnPlayAudio();
        }

        private void log_lstView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ViewModel.ItemSelectedCommand.Execute(log_lstView.SelectedItem);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            // Stops playback before the page goes away.
            ViewModel.StopAudio();
            pickerContainer.IsVisible = false;

            base.OnDisappearing();
        }
    }
}
