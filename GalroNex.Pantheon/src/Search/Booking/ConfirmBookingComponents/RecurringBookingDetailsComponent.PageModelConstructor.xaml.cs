/*
 * Shows a recurring booking's details by binding a XAML-defined layout to a page model built from
 * the booking and the office configuration. The page model is set before the XAML loads, and
 * setting it also updates the binding context. A private helper builds a data template that lays
 * out one additional price as a wrapping title with its value aligned to the right.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Extensions;
using GalroNex.Pantheon.Models.Models.Booking;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking.ConfirmBookingComponents
{
    using Application = Xamarin.Forms.Application;

    /// <summary>
    /// A Stack Layout-derived page model for the recurring booking details component
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class RecurringBookingDetailsComponent : StackLayout
    {
        #region Private Fields
        /// <summary>
        /// Backing field for PageModel; it stays null only until the constructor or the getter
        /// assigns it.
        /// </summary>
        private RecurringBookingDetailsPageModel _pageModel;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecurringBookingDetailsComponent"/> class.
        /// </summary>
        /// <param name="recurringBookingModel">The recurring booking model</param>
        /// <param name="officeConfiguration">The office configuration</param>
        public RecurringBookingDetailsComponent(RecurringBookingModel recurringBookingModel, IOfficeConfiguration officeConfiguration)
        {
            // The page model is assigned before InitializeComponent, so the binding context is
            // already in place when the XAML bindings are created.
            PageModel = new RecurringBookingDetailsPageModel(recurringBookingModel, officeConfiguration);
            InitializeComponent();
        }
        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the component's page model
        /// </summary>
        public RecurringBookingDetailsPageModel PageModel
        {
            // If the field is still null, for example after PageModel was set to null, reading it
            // creates and stores a model built with null arguments.
            get => _pageModel ?? (_pageModel = new RecurringBookingDetailsPageModel(null, null));
            set
            {
                _pageModel = value;
                // Keeping BindingContext in step with the field means replacing the page model
                // rebinds the whole component.
                BindingContext = _pageModel;
            }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Creates the template that shows an additional price as a title and a value
        /// </summary>
        /// <returns>The additional price template</returns>
        private static DataTemplate CreateAdditionalPriceTemplate()
        {
            return new DataTemplate(() =>
            {
                // The title takes the star column and so gets whatever width the auto-sized value
                // column leaves over.
                var grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    ColumnSpacing = 0
                };

                var titleLabel = new Label
                {
                    Margin = new Thickness(0, 0, 16, 7),
                    AutomationId = "AdditionalPriceTitle",
                    FontSize = 14,
                    HorizontalOptions = LayoutOptions.Fill,
                    LineBreakMode = LineBreakMode.WordWrap,
                    Style = (Style)Application.Current.Resources["TextGray"]
                };
                // The title shows the Key of the AdditionalPriceModel bound to each item; the
                // value label shows its Value.
                titleLabel.SetBinding(Label.TextProperty, nameof(AdditionalPriceModel.Key));
                grid.Children.Add(titleLabel);

                var valueLabel = new Label
                {
                    Margin = new Thickness(16, 0, 0, 7),
                    AutomationId = "AdditionalPriceValue",
                    FontSize = 14,
                    HorizontalOptions = LayoutOptions.End,
                    HorizontalTextAlignment = TextAlignment.End,
                    Style = (Style)Application.Current.Resources["TextGray"],
                    VerticalOptions = LayoutOptions.End
                };
                // The title label stays in the default column 0, so only the value label needs an
                // explicit column.
                Grid.SetColumn(valueLabel, 1);
                valueLabel.SetBinding(Label.TextProperty, nameof(AdditionalPriceModel.Value));
                grid.Children.Add(valueLabel);

                return grid;
            });
        }

        #endregion Private Methods
    }
}
