/*
 * Builds the membership plan page, checks the price typed into the override entry against the
 * sales room prices, and handles taps on the sales room price list. The override entry runs the
 * same check when editing is completed and when it loses focus. The allowed range runs from the
 * floor of the lowest option price to the ceiling of the highest. Each warning is shown by
 * publishing it through MessagingCenter on the main thread, with the text built into the message
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api;
using GalroNex.Pantheon.Common.Logging;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Extensions.Commands;
using GalroNex.Pantheon.Core.UrlHandling;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Models.Models.Products;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Membership
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectMembershipPlanPage : BaseContentPage<SelectMembershipPlanPageViewModel>
    {
        public SelectMembershipPlanPage(
            Guid sessionId,
            int userTypeId,
            int? salesRoomId,
            IEnumerable<ProductPlanPricingSalesRoom> salesRoomPriceOptions,
            IEnumerable<ProductPlanPricing> productPlanPricing,
            int selectMembershipButtonDelay)
        {
            // InitializeComponent must run first, because it creates the named controls that the
            // handlers below use.
            InitializeComponent();

            //Ensure that only the correct price range is being used
            if (EntryOverride != null)
            {
                EntryOverride.Completed += (object sender, EventArgs e) =>
                {
                    var text = ((Entry)sender).Text;
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        if (double.TryParse(text, out double overrideValue))
                        {
                            // Prices are read when the event fires, not when the page is built.
                            // For example, prices 19.5 and 42.25 allow 19 to 43, so 45 shows the
                            // range message.
                            var lowerPrice = Math.Floor(AvailableSalesRoomPriceOptions.Min(i => i.Price));
                            var upperPrice = Math.Ceiling(AvailableSalesRoomPriceOptions.Max(i => i.Price));
                            // A value inside the range raises no message and is left as typed.
                            if (overrideValue < lowerPrice || overrideValue > upperPrice)
                            {
                                DisplayOverrideMessage(lowerPrice, upperPrice);
                            }
                        }
                        else
                        {
                            // Text that is not a number gets the general message, with no range.
                            DisplayOverrideMessage();
                        }
                    }
                    else
                    {
                        DisplayOverrideMessage();
                    }
                };
                EntryOverride.Unfocused += (object sender, FocusEventArgs e) =>
                {
                    var text = ((Entry)sender).Text;
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        if (double.TryParse(text, out double overrideValue))
                        {
                            var lowerPrice = Math.Floor(AvailableSalesRoomPriceOptions.Min(i => i.Price));
                            var upperPrice = Math.Ceiling(AvailableSalesRoomPriceOptions.Max(i => i.Price));
                            if (overrideValue < lowerPrice || overrideValue > upperPrice)
                            {
                                DisplayOverrideMessage(lowerPrice, upperPrice);
                            }
                        }
                        else
                        {
                            DisplayOverrideMessage();
                        }
                    }
                    else
                    {
                        DisplayOverrideMessage();
                    }
                };
            }

            ViewModel = new SelectMembershipPlanPageViewModel(
                sessionId,
                userTypeId,
                salesRoomId,
                salesRoomPriceOptions,
                productPlanPricing,
                selectMembershipButtonDelay);
            // Bindings in the XAML can only resolve once the view model is set as the binding
            // context.
            BindingContext = ViewModel;

            SalesRoomPriceOptions.ItemTapped += (sender, e) =>
                                               {
                                                   // Other selections are cleared first, so only the
                                                   // tapped price stays selected.
                                                   DeselectProductPlanPricingOptions();

                                                   var priceOption = (ProductPlanPricingSalesRoom)e.Item;
                                                   priceOption.IsSelected = true;

                                                   // Setting the source to null and then back makes the
                                                   // list redraw its rows, so the new IsSelected state
                                                   // shows.
                                                   SalesRoomPriceOptions.ItemsSource = null;
                                                   SalesRoomPriceOptions.ItemsSource = ViewModel.AvailableSalesRoomPriceOptions;


                                                   // With only one plan on screen, that plan is clicked
                                                   // for the user. FirstOrDefault with ?. means nothing
                                                   // happens if ProductPlanChildren is empty.
                                                   if (PlanOptions.Children.Count == 1)
                                                       ProductPlanChildren.FirstOrDefault()?.PerformClick();

                                               };
        }

        /// <summary>
        /// Both bounds default to 0, which selects the general message. If every price floors and
        /// ceils to 0 or below, the general message is also shown in place of a range.
        /// </summary>
        private void DisplayOverrideMessage(double lowerPrice = 0, double upperPrice = 0)
        {
            string message;
            if (lowerPrice <= 0 && upperPrice <= 0)
            {
                message = "Check entered value & try again.";
            }
            else
            {
                // The "0.##" format drops trailing zeros, so 19 shows as £19 and 19.5 as £19.5.
                message = $"Ensure the value entered is between £{lowerPrice.ToString("0.##")} & £{upperPrice.ToString("0.##")}.";
            }

            Device.InvokeOnMainThreadAsync(() =>
            {
                // The text is part of the message name, so a subscriber must match the whole
                // string, not just the prefix.
                MessagingCenter.Send(this, $"display_override_message_{message}");
            });
        }


        private void DisplayInvalidSalesroomMessage()
        {
            var message = $"Ensure a local centre is selected.";

            Device.InvokeOnMainThreadAsync(() =>
            {
                // This uses the same message name prefix as the override messages.
                MessagingCenter.Send(this, $"display_override_message_{message}");
            });
        }
    }
}
