/*
 * Computes booking prices from time slots and writes the results back onto the models: per-slot
 * and combined totals, discounts, selected-service charges, and the label/amount rows shown as
 * additional prices. UpdateServices copies service choices marked "apply to all" from one slot to
 * the other eligible slots. GetBookingPrice and SetTotalPrice both compute the amount ex tax as
 * total price minus discount plus selected services, using GetDiscount for the -100% case. The
 * public additional-price methods share the private SetAdditionalPrices overloads, which append
 * one row per price modifier and one row per service. Every method is static and mutates the
 * objects passed in rather than returning copies, apart from the returned lists and BookingPrice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Helpers
{
    public static class BookingPriceCalculator
    {

        /// <summary>
        /// Only services flagged ApplyToAllSlots are copied, and only to slots other than the
        /// selected one that are not unavailable and have no TempId. A target slot that lacks a
        /// service with the same Id gets CouldNotAddServices set, which is never cleared here. The
        /// selected slot's AllAvailableServiceModels must be non-null, because it is enumerated
        /// directly.
        /// </summary>
        public static void UpdateServices(TimeSlot selectedTimeSlot, IEnumerable<TimeSlot> allTimeSlots)
        {
            foreach (var service in selectedTimeSlot.AllAvailableServiceModels)
            {
                // When allTimeSlots is null nothing is copied, and the flag stays true because it
                // is only cleared inside this branch.
                if (service.ApplyToAllSlots && allTimeSlots != null)
                {
                    // Apply this service to all time slots
                    allTimeSlots
                        .Where(x => x.Id != selectedTimeSlot.Id
                                    && x.IsUnavailable != true && string.IsNullOrEmpty(x.TempId)
                        )
                        .ToList()
                        .ForEach(ts =>
                        {
                            // The return leaves only this slot's lambda, so the loop moves on to
                            // the next slot.
                            if (!ts.AllAvailableServiceModels.Exists(x => x.Id == service.Id))
                            {
                                ts.CouldNotAddServices = true;
                                return;
                            }
                            ts.AllAvailableServiceModels
                                .Where(x => x.Id == service.Id)
                                .ToList().ForEach(x =>
                                {
                                    x.IsSelected = true;
                                    // A new IdNamePair is built, and Servings are rebuilt as new
                                    // ServingModel objects, so the target does not share those
                                    // instances with the source service.
                                    x.ServiceDeliveryType =
                                        new IdNamePair
                                        {
                                            Id = service.ServiceDeliveryType.Id,
                                            Name = service.ServiceDeliveryType.Name,
                                        };

                                    x.TotalPrice = service.TotalPrice;
                                    x.Quantity = service.Quantity;
                                    x.TotalQuantity = service.TotalQuantity;
                                    x.StartDateTime = service.StartDateTime;
                                    x.EndDateTime = service.EndDateTime;
                                    // A null Servings on the source becomes null on the target.
                                    x.Servings = service.Servings?.Select(g => new ServingModel { DateTime = g.DateTime, Name = g.Name }).ToObservableCollection();
                                });
                            // Each target slot's display text is rebuilt after copying, because
                            // IsSelected may have just changed.
                            ts.ServicesDisplayText = GetDisplayServiceText(ts.AllAvailableServiceModels);
                        });

                    // We just applied teh Apply to All Times property to all teh time sots that match
                    // Therefore it should be false for this service now
                    service.ApplyToAllSlots = false;
                }
            }

            // The selected slot's text is refreshed even when no service was flagged.
            selectedTimeSlot.ServicesDisplayText = GetDisplayServiceText(selectedTimeSlot.AllAvailableServiceModels);
        }

        /// <summary>
        /// Returns an empty list when the booking's currency or its symbol is missing. Modifier
        /// rows come from the first slot that has any modifiers. Selected services from available
        /// slots are merged by Id, Name and delivery type, with their TotalPrice and Quantity
        /// summed. For example, one service selected in three slots at 10 each, with quantity 1
        /// each, gives one row of 30 with quantity 3.
        /// </summary>
        public static AdditionalPriceModelList GetAdditionalPrices(BookingPrice bookingPrice, IEnumerable<TimeSlot> timeSlots, ITranslator translator)
        {
            //Added "null" check to avoid crash if the "AmountExTaxFormatted" was null
            if (bookingPrice.Currency == null || bookingPrice.Currency.Symbol == null)
                return new AdditionalPriceModelList();
            var additionalPrices = new AdditionalPriceModelList();
            // Modifiers on any later slot are ignored.
            var selectedTimeSlot = timeSlots.FirstOrDefault(t => t.PriceModifiers != null && t.PriceModifiers.Any());
            if (selectedTimeSlot != null && selectedTimeSlot.PriceModifiers.Any())
            {
                // Formats with that slot's own Price.Currency rather than bookingPrice.Currency,
                // so the slot's Price must be non-null.
                SetAdditionalPrices(selectedTimeSlot.PriceModifiers, translator, additionalPrices, selectedTimeSlot.Price.Currency);
            }

            // A null IsUnavailable counts as available.
            var additionalServicesTimeSlot = timeSlots.Where(t => t.AllAvailableServiceModels != null && (!t.IsUnavailable.HasValue || !t.IsUnavailable.Value));

            // Because delivery type is part of the key, one service delivered two ways yields two
            // rows. Currency is taken from the first item's Price in each group.
            var additionalPriceServices = additionalServicesTimeSlot
                .SelectMany(t => t.AllAvailableServiceModels).Where(x => x.IsSelected)
                .GroupBy(x => new { x.Id, x.Name, DeliveryTypeId = x.ServiceDeliveryType.Id })
                .Select(g => new
                {
                    Name = g.Key.Name,
                    DeliveryTypeId = g.Key.DeliveryTypeId,
                    Price = g.Sum(x => x.TotalPrice),
                    Quantity = g.Sum(x => x.Quantity),
                    Currency = g.Select(x => x.Price).First()
                });

            foreach (var service in additionalPriceServices)
            {
                string serviceName = service.Name;
                // Only the Decides delivery type with a quantity above 1 gets the quantity into
                // the label; a quantity of 1 shows the plain name.
                if (service.DeliveryTypeId == (int)DeliveryType.Decides && service.Quantity > 1)
                {
                    serviceName = string.Format(Constants.AdditionalCostDecidesTextFormat, serviceName,
                        service.Quantity);
                }

                additionalPrices.Add(serviceName,
                    service.Price.ToPriceFormat(service.Currency.Currency));
            }

            return additionalPrices;
        }

        /// <summary>
        /// Modifier rows use the booking's own modifiers and are skipped for historical sales. The
        /// sum of every service's TotalPrice is added onto the caller's bookingPrice.AmountExTax,
        /// so each call increases it again. Every service in the list gets a row, whether selected
        /// or not.
        /// </summary>
        public static AdditionalPriceModelList GetAdditionalPrices(BookingPrice bookingPrice, SaleStatus saleStatus, List<ServiceModel> services, ITranslator translator)
        {
            var additionalPrices = new AdditionalPriceModelList();
            //Added "null" check to avoid crash if the "AmountExTaxFormatted" was null
            if (bookingPrice.Currency == null || bookingPrice.Currency.Symbol == null)
                return additionalPrices;

            // Check if the user has a sale active and coupon has been applied.
            // We then need to show the discount.
            if (bookingPrice.PriceModifiers != null && bookingPrice.PriceModifiers.Any() && saleStatus != SaleStatus.Historical)
            {
                SetAdditionalPrices(bookingPrice.PriceModifiers, translator, additionalPrices, bookingPrice.Currency);
            }
            //Simulate the sum of all services to add the additional prices also in the sale's date modification
            bookingPrice.AmountExTax += services.Sum(s => s.TotalPrice);
            // The services overload does no IsSelected filtering, so the caller's list decides
            // which services appear.
            SetAdditionalPrices(services, additionalPrices);
            return additionalPrices;
        }

        /// <summary>
        /// Slots with a null Price are skipped and keep whatever AdditionalPrices they already had.
        /// </summary>
        public static void SetAdditionalPrices(IEnumerable<TimeSlot> timeSlots, ITranslator translator)
        {
            foreach (var timeslot in timeSlots)
            {
                if (timeslot.Price != null)
                {
                    SetAdditionalPrices(timeslot, translator);
                }
            }
        }

        /// <summary>
        /// Rebuilds the slot's list from scratch in this order: modifier rows, then rows for
        /// selected services (only when the slot is not unavailable), then a total row. The new
        /// list replaces timeSlot.AdditionalPrices.
        /// </summary>
        private static void SetAdditionalPrices(TimeSlot timeSlot, ITranslator translator)
        {
            var additionalPrices = new AdditionalPriceModelList();
            if (timeSlot.PriceModifiers != null && timeSlot.PriceModifiers.Any())
            {
                SetAdditionalPrices(timeSlot.PriceModifiers, translator, additionalPrices, timeSlot.Price.Currency);
            }

            if (timeSlot.AllAvailableServiceModels != null && (!timeSlot.IsUnavailable.HasValue || !timeSlot.IsUnavailable.Value))
            {
                SetAdditionalPrices(timeSlot.AllAvailableServiceModels.Where(x => x.IsSelected), additionalPrices);
            }

            // The total row is always last, even when there are no other rows. Its amount is left
            // empty.
            additionalPrices.Add(translator[Constants.TotalTranslationKey], string.Empty);
            timeSlot.AdditionalPrices = additionalPrices;
        }

        /// <summary>
        /// For each modifier, the translation key is built from its type and the percentage is
        /// interpolated after an int cast, which drops the fraction, so 30.7 shows as 30. The
        /// amount is shown as an absolute value, with Plus prefixed only when it is above zero. For
        /// example, -45 shows without a sign and 45 shows with Plus.
        /// </summary>
        private static void SetAdditionalPrices(IEnumerable<PriceModifier> priceModifiers, ITranslator translator, AdditionalPriceModelList additionalPriceModelList, Currency currency)
        {
            // Get price modifier text from Translations which will be like "Peak Rate 30%"
            foreach (var modifiers in priceModifiers)
            {
                var text = translator[string.Format(Constants.PriceModifierTranslationKey, modifiers.PriceModifierType)]
                    .Interpolate(new Dictionary<string, string>
                    {
                        {Constants.PriceModifierKey, ((int)modifiers.Percentage).ToString()}
                    });
                // Get amount for above price modifier which will be like $45
                var amountText = Math.Abs(modifiers.Amount).ToPriceFormat(currency);
                if (modifiers.Amount > decimal.Zero)
                    amountText = Constants.Plus + amountText;
                additionalPriceModelList.Add(text, amountText);
            }
        }

        /// <summary>
        /// Adds one row per service passed in, formatted in that service's Price.Currency. Callers
        /// filter by IsSelected where needed.
        /// </summary>
        private static void SetAdditionalPrices(IEnumerable<ServiceModel> selectedServices, AdditionalPriceModelList additionalPriceModelList)
        {
            foreach (var service in selectedServices)
            {
                var serviceName = service.Name;
                if (service.ServiceDeliveryType.Id == (int)DeliveryType.Decides && service.Quantity > 1)
                {
                    serviceName = string.Format(Constants.AdditionalCostDecidesTextFormat, serviceName,
                        service.Quantity);
                }

                additionalPriceModelList.Add(serviceName,
                    service.TotalPrice.ToPriceFormat(service.Price.Currency));
            }
        }

        /// <summary>
        /// Skips unavailable slots and sums UnitPrice, TotalPrice and modifier amounts. Currency,
        /// tax, country, discount percentage, unit discount and unit are overwritten on each priced
        /// slot, so the last one wins. PriceModifiers must be non-null whenever Price is set. As a
        /// side effect, each slot's Price.UnitPriceFormatted is written.
        /// </summary>
        public static BookingPrice GetBookingPrice(IEnumerable<TimeSlot> timeSlots)
        {
            var bookingPrice = new BookingPrice();

            var servicePriceSum = 0M;

            foreach (var ts in timeSlots)
            {
                if (ts.IsUnavailable.HasValue && ts.IsUnavailable.Value)
                    continue;

                if (ts.Price != null)
                {
                    bookingPrice.AmountExTax += ts.Price.AmountExTax;
                    bookingPrice.UnitPrice += ts.Price.UnitPrice;
                    bookingPrice.TotalDiscount +=
                        ts.PriceModifiers.Sum(pm => pm.Amount);
                    bookingPrice.TotalPrice += ts.Price.TotalPrice;
                    bookingPrice.CountryIsoCode = ts.Price.CountryIsoCode;
                    bookingPrice.Currency = ts.Price.Currency;
                    bookingPrice.Tax = ts.Price.Tax;
                    bookingPrice.DiscountPercentage = ts.DiscountPercentage;
                    bookingPrice.UnitDiscount = ts.Price.UnitDiscount;
                    if (ts.RoomType != null)
                    {
                        bookingPrice.Unit = new IdNamePair { Id = ts.RoomType.Id, Name = ts.RoomType.Description };
                    }

                    ts.Price.UnitPriceFormatted = ts.Price.UnitPrice.ToPriceFormat(bookingPrice.Currency);
                }

                if (ts.AllAvailableServiceModels != null)
                {
                    var selectedServices =
                            ts.AllAvailableServiceModels.Where(x => x.IsSelected);
                    // Selected services are counted even for slots whose Price is null.
                    servicePriceSum += selectedServices.Sum(x => x.TotalPrice);
                }
            }

            // Uses the DiscountPercentage of the last priced slot against the combined total.
            bookingPrice.TotalDiscount = GetDiscount(bookingPrice.DiscountPercentage, bookingPrice.TotalPrice, bookingPrice.TotalDiscount);
            // This replaces the AmountExTax summed in the loop. For example, a total of 200,
            // discount of 30 and services of 25 give 195. Unlike SetTotalPrice, no rounding is
            // applied.
            bookingPrice.AmountExTax = bookingPrice.TotalPrice - bookingPrice.TotalDiscount + servicePriceSum;
            bookingPrice.AmountExTaxFormatted = bookingPrice.AmountExTax.ToPriceFormat(bookingPrice.Currency);
            // A zero total is shown as an empty string rather than a formatted zero.
            bookingPrice.TotalPriceFormatted = bookingPrice.TotalPrice == decimal.Zero ? string.Empty : bookingPrice.TotalPrice.ToPriceFormat(bookingPrice.Currency);
            bookingPrice.UnitPriceFormatted = bookingPrice.UnitPrice.ToPriceFormat(bookingPrice.Currency);
            return bookingPrice;
        }

        public static void SetTotalPrice(IEnumerable<TimeSlot> timeSlots)
        {
            foreach (var ts in timeSlots)
            {
                SetTotalPrice(ts);
            }
        }

        /// <summary>
        /// Per slot, AmountExTax is the total price minus the discount plus selected services,
        /// rounded to 2 places. decimal.Round uses banker's rounding by default, so 50 plus 0.125
        /// in services gives 50.12. Unavailable slots are left untouched.
        /// </summary>
        private static void SetTotalPrice(TimeSlot ts)
        {
            if (ts.IsUnavailable.HasValue && ts.IsUnavailable.Value)
                return;

            var servicePriceSum = 0M;

            if (ts.AllAvailableServiceModels != null)
            {
                var selectedServices =
                        ts.AllAvailableServiceModels.Where(
                            x => x.IsSelected);
                servicePriceSum = selectedServices.Sum(x => x.TotalPrice);
            }

            if (ts.Price != null)
            {
                // PriceModifiers must be non-null whenever Price is set.
                var discount = ts.PriceModifiers.Sum(pm => pm.Amount);
                discount = GetDiscount(ts.DiscountPercentage, ts.Price.TotalPrice, discount);
                ts.Price.AmountExTax = decimal.Round(ts.Price.TotalPrice - discount + servicePriceSum, 2);
                ts.Price.AmountExTaxFormatted = ts.Price.AmountExTax.ToPriceFormat(ts.Price.Currency);
                ts.Price.TotalPriceFormatted = ts.Price.TotalPrice == decimal.Zero ? string.Empty : ts.Price.TotalPrice.ToPriceFormat(ts.Price.Currency);
            }
        }

        /// <summary>
        /// Joins the names of selected services with newlines. Returns null, not an empty string,
        /// when services is null or nothing is selected.
        /// </summary>
        public static string GetDisplayServiceText(IEnumerable<ServiceModel> services)
        {
            var selectedServices = services?
                .Where(x => x.IsSelected)?.Select(x => x.Name)?.ToList();
            if (selectedServices?.Count > 0)
            {
                return string.Join(Environment.NewLine, selectedServices);
            }

            return null;
        }

        /// <summary>
        /// When the percentage is strictly between -100.1 and -99.9 and the modifiers sum to zero,
        /// the whole total becomes the discount; otherwise the summed discount is returned
        /// unchanged. For example, -100% on a total of 80 with no modifier amounts gives a discount
        /// of 80, so the amount ex tax equals just the services.
        /// </summary>
        private static decimal GetDiscount(float discountPercentage, decimal totalPrice, decimal totalDiscount)
        {
            if (Math.Abs(discountPercentage - -100f) < 0.1 && totalDiscount == decimal.Zero)
            {
                return totalPrice;
            }

            return totalDiscount;
        }
    }
}
