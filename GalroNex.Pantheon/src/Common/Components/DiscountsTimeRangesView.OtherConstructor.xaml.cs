#pragma warning disable Xamarin.Forms.Xaml100 // XAML Compiler.
using FFImageLoading.Svg.Forms;
using FFImageLoading.Transformations;
using GalroNex.Pantheon.Configuration.Components.Buttons;
using GalroNex.Pantheon.Configuration.Components.Image;
using GalroNex.Pantheon.Configuration.Components.Labels;
using GalroNex.Pantheon.Configuration.Components.Views;
using GalroNex.Pantheon.Controls;
using GalroNex.Pantheon.Models.Models.Workspace;
using System;
using System.Timers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DiscountsTimeRangesView : Grid
    {
        #region Properties

        /// <summary>
        /// Bindable Property for the list of <see cref="TimeSlotDiscount"/> items.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
         BindableProperty.Create(
             nameof(ItemsSource),
             typeof(ObservableRangeCollection<TimeSlotDiscount>),
             typeof(DiscountsTimeRangesView),
             propertyChanged: (b, o, value) =>
             {
                 // The callback can run while InitializeComponent is still in progress or before
                 // the summary view exists, so both the cast and the view are null-checked; until
                 // then the list is not refreshed.
                 var control = b as DiscountsTimeRangesView;

                 // The collection is read back through the property rather than taken from the
                 // callback argument, so the view always gets the value now stored on this
                 // control, which may be null.
                 control?.discountSummaryView?.RefreshList(control.ItemsSource);
             });

        /// <summary>
        /// Bindable property for the Item Appearing
        /// </summary>
        public static readonly BindableProperty ItemAppearingCommandProperty =
            BindableProperty.Create(
                nameof(ItemAppearingCommand),
             typeof(System.Windows.Input.ICommand),
             typeof(DiscountsTimeRangesView));

        /// <summary>
        /// Bindable property for the Item Disappearing
        /// </summary>
        public static readonly BindableProperty ItemDisappearingCommandProperty =
            BindableProperty.Create(
                nameof(ItemDisappearingCommand),
                typeof(System.Windows.Input.ICommand),
                typeof(DiscountsTimeRangesView));

        /// <summary>
        /// No default value is given, so this starts at zero and the constructor replaces it with
        /// ten unless a larger value was already set.
        /// </summary>
        public static readonly BindableProperty NumberOfRecordsPerPageProperty =
            BindableProperty.Create(
                nameof(NumberOfRecordsPerPage),
                typeof(int),
                typeof(DiscountsTimeRangesView));

        /// <summary>
        /// Bindable property for the Is Refreshing or not.
        /// </summary>
        public static readonly BindableProperty IsRefreshingProperty =
            BindableProperty.Create(
                nameof(IsRefreshing),
                typeof(bool),
                typeof(DiscountsTimeRangesView));

        /// <summary>
        /// Bindable property for the Is Refresh enabled or not
        /// </summary>
        public static readonly BindableProperty IsRefreshEnabledProperty =
            BindableProperty.Create(
                nameof(IsRefreshEnabled),
                typeof(bool),
                typeof(DiscountsTimeRangesView));

        /// <summary>
        /// Bindable property for the Is Loading
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty =
            BindableProperty.Create(
                nameof(IsLoading),
                typeof(bool),
                typeof(DiscountsTimeRangesView),
                defaultValue: false);

        /// <summary>
        /// Bindable property for the From Time Picker Selected Command
        /// </summary>
        public static readonly BindableProperty OnValierFromTimePickerSelectedCommandProperty =
            BindableProperty.Create(
                nameof(OnValierFromTimePickerSelectedCommand),
                typeof(System.Windows.Input.ICommand),
                typeof(DiscountsTimeRangesView));

        /// <summary>
        /// Bindable property for the To Time Picker Selected Command
        /// </summary>
        public static BindableProperty OnValierToTimePickerSelectedCommandProperty =
            BindableProperty.Create(
                nameof(OnValierToTimePickerSelectedCommand),
                typeof(System.Windows.Input.ICommand),
                typeof(DiscountsTimeRangesView));

        /// <summary>
        /// Bindable property for the Command
        /// </summary>
        public static BindableProperty OnValierCommandProperty =
            BindableProperty.Create(
                nameof(OnValierCommand),
                typeof(System.Windows.Input.ICommand),
                typeof(DiscountsTimeRangesView));

        /// <summary>
        /// The constructor wires every handler and command once; the order matters because later
        /// steps use elements created by InitializeComponent.
        /// </summary>
        public DiscountsTimeRangesView()
        {
            // Must run first: every named element used below, such as BackButton and the stack
            // layouts, is null until the XAML is loaded.
            this.InitializeComponent();

            // Sets the default page size.
            if (NumberOfRecordsPerPage <= 3)
            {
                // Any value of three or less, including the zero default, is treated as unset and
                // becomes ten.
                this.NumberOfRecordsPerPage = 10;
            }

            // Sets Fluent Card UI
            this.ShowFluentCardUIComponent(
                showBorders: false,
                showBordersShadows: false,
                showContentView: true);

            // Initializes the list.
            this.ItemsSource = new ObservableRangeCollection<TimeSlotDiscount>();

            // Sets the Items Loaded Command
            if(base.BindingContext != null)
            {
                // The command is only created when the binding context is this control type; in
                // every other case ItemsLoadedCommand is left as it was.
                if(base.BindingContext is DiscountsTimeRangesView)
                {
                    // Reads ItemsSource when the command runs, not when it is created, so it
                    // refreshes with whatever collection is bound at that moment.
                    this.ItemsLoadedCommand = new Command(() => this.discountSummaryView?.RefreshList(this.ItemsSource));
                }
            }

            // Subscribes to the Back to Discount Summary event
            this.BackButton.OnTap(
                (sender, e) =>
                {
                    // The start and end views are shown before the panels slide so they are
                    // visible while the add-new panel moves out.
                    this.StartEndViewsStackLayout.IsVisible = true;

                    // Animates the Add New Time Slot Discount to Right
                    this.AddNewTimeSlotDiscountStackLayout.AnimateToRight()
                        .ContinueWith(async a =>
                        {
                            // ContinueWith may resume off the UI thread, so the visibility change
                            // is sent back to the main thread.
                            await Device.InvokeOnMainThreadAsync(() =>
                            {
                                // The panel is hidden only after its slide-out finishes; hiding it
                                // earlier would cut the animation short.
                                this.AddNewTimeSlotDiscountStackLayout.IsVisible = false;
                            });
                        });

                    // Animates the Discount Summary View to the Right
                    this.discountSummaryView.AnimateToRight();
                });

            // Subscribes to the tapping on apply button
            this.TapGestureRecognizerOnApply.OnTap(
                (sender, e) =>
                {
                    
                });

            // Subscribes to the tapping on close button
            this.IconCloseButton.OnTap(
                (sender, e) =>
                {
                });

            // Subscribes to the add new Button
            this.AddNewTimeSlotDiscountButton.OnTap(
                (sender, e) =>
                {
                });

            // Subscribes to the selection event
            this.DiscountIncreaseFrameTapCommand = new Command((selection) =>
            {

                // Gets whether it is boolean value or string.
                if (bool.TryParse(selection?.ToString(), out bool value))
                {
                    // If value was correctly passed.
                    this.DiscountPartnerView.TimeSelectionViewContainerColor =
                        (value ? DiscountTimeRangeSelectionColor : Color.Transparent);

                    // Nothing may be selected yet, so the highlight colour still changes but the
                    // selection flag is left alone.
                    if (this.DiscountPartnerView.SelectedTimeSlotDiscount != null)
                    {
                        // A value that does not parse as a boolean, such as null or any other
                        // text, changes neither the colour nor this flag.
                        this.DiscountPartnerView.SelectedTimeSlotDiscount.IsSelected = value;
                    }     
                }
            });

            // Sets the Add records command
            this.AddRecordsSummaryPageCommand = new Command(() =>
            {
            });

            // Subscribes to the command for when a Discount has been selected
            this.OnDiscountSelectedCommand = new Command((discount) =>
            {
                // Any parameter that is null or not a TimeSlotDiscount is ignored.
                if (discount != null
                    && discount is TimeSlotDiscount timeSlotDiscount)
                {
                    // Only discounts not previously added open the add-new panel; previously added
                    // ones do nothing here.
                    if (!timeSlotDiscount.IsPreviouslyAdded)
                    {
                        // The start and end views are hidden and their running animations
                        // cancelled so a slide started by the back button cannot show them again
                        // halfway through.
                        this.StartEndViewsStackLayout.IsVisible = false;

                        this.StartEndViewsStackLayout.CancelAllAnimations();

                        // Animates the Add New Time Slot Discount to Left
                        this.AddNewTimeSlotDiscountStackLayout.AnimateToLeft()
                            .ContinueWith(async a =>
                            {
                                // The add-new panel becomes visible only once its slide-in has
                                // completed, and this is marshalled to the main thread for the
                                // same reason as on the back path.
                                await Device.InvokeOnMainThreadAsync(() =>
                                {
                                    this.AddNewTimeSlotDiscountStackLayout.IsVisible = true;
                                });
                            });

                        // Animates the Discount Summary View to the Left
                        this.discountSummaryView.AnimateToLeft();

                        // Ends the handler once the panel switch has started.
                        return;
                    }
                }
            });

            // Subscribes to the Item delete command
            this.ItemDeleteCommand = new Command((discount) =>
            {
            });

            // Subscribes to the Item edit command
            this.ItemEditCommand = new Command((discount) =>
            {
            });
        }

        /// This method is fired every time the tap / click event has been completed.
        private void IncreaseFrameOnFrameTapped(object sender, EventArgs eventArgs)
        {
            
        }

        /// <summary>
        /// Represents the Data Store
        /// </summary>        
        public ObservableRangeCollection<TimeSlotDiscount> ItemsSource
        {
            // The cast returns null if nothing is bound, so callers must allow for a null
            // collection.
            get => (ObservableRangeCollection<TimeSlotDiscount>)GetValue(ItemsSourceProperty);
            set
            {
                // SetValue already fires the bindable property callback, which refreshes the
                // summary list when the value changes.
                SetValue(ItemsSourceProperty, value);
                // Raises one more change notification for ItemsSource even when the value is
                // unchanged.
                OnPropertyChanged();
            }
        }

        #endregion
    }
}
