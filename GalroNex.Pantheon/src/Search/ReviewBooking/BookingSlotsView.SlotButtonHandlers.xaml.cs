/*
 * Handles clicks on the slot buttons of a Xamarin.Forms view. The slot handler restyles buttons so
 * only the clicked one looks selected. The remove handler either passes deletion to the page view
 * model or hides the other slot layouts. Both walk the direct children of RootView's content, cast
 * to Layout<View>.
 */
using System;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.ReviewBooking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookingSlotsView : ContentView
    {
        public bool IsMultipleSlotsAdded
        {
            get => (bool)GetValue(IsMultipleSlotsAddedProperty);
            set => SetValue(IsMultipleSlotsAddedProperty, value);
        }

        /// <summary>
        /// Two-way binding, so changes made in the view flow back to the bound source; defaults to
        /// false.
        /// </summary>
        public static readonly BindableProperty IsMultipleSlotsAddedProperty =
            BindableProperty.Create(nameof(IsMultipleSlotsAdded),
                typeof(bool),
                typeof(BookingSlotsView),
                default(bool), BindingMode.TwoWay);


        public BookingSlotsView()
        {
            InitializeComponent();
        }

        private void SlotButton_OnClicked(object sender, EventArgs e)
        {
            // Resets only FormButtons inside a Grid directly under the content; other buttons keep
            // their colours.
            foreach (var child in ((Layout<View>) RootView.Content).Children)
                if (child is Grid grid)
                    foreach (var gridItem in grid.Children)
                        if (gridItem is FormButton formButton)
                        {
                            formButton.BackgroundColor = Color.LightSlateGray;
                            formButton.BorderColor = Color.LightGray;
                            formButton.TextColor = Color.White;
                        }

            // Inverts the scheme on the clicked button to mark it selected; the reset above must
            // run first or it would overwrite this.
            if (sender is FormButton)
            {
                ((FormButton) sender).TextColor = Color.LightGray;
                ((FormButton) sender).BorderColor = Color.White;
                ((FormButton) sender).BackgroundColor = Color.White;
            }
        }

        private void RemoveSlotCommand_OnClicked(object sender, EventArgs e)
        {
            try
            {
                if (RootView.BindingContext is ReviewBookingPageViewModel viewModel)
                    if (viewModel.Slots?.Count > 1)
                    {
                        viewModel.DeleteTimeSlotCommand.Execute(null);
                        return;
                    }

                foreach (var child in ((Layout<View>) RootView.Content).Children)
                    if (child is StackLayout)
                        if (child != ((StackLayout) ((Button) sender).Parent).Parent)
                        {
                            child.IsVisible = false;
                            if (child is StackLayout layout)
                            {
                                foreach (var gridItem in layout.Children)
                                    if (gridItem is FormButton formButton)
                                    {
                                        formButton.BackgroundColor = Color.LightSlateGray;
                                        formButton.BorderColor = Color.LightGray;
                                        formButton.TextColor = Color.White;
                                    }

                                // With fewer than two children this indexer throws, and the catch
                                // below reports it.
                                layout.Children[1].IsVisible = false;
                            }
                        }
            }
            catch (Exception exception)
            {
                // Bad casts or indexes are reported here instead of crashing the page.
                Crashes.TrackError(exception);
            }
        }
    }
}
