/*
 * Converts service data between the API DTOs, the booking domain objects and the view models used
 * on booking screens. Incoming DTOs become Service and ServiceReservation objects through
 * ToBookingServices, ToService and ToServiceReservation. A booked reservation then becomes a
 * ServiceModel whose price and quantities are scaled by its delivery times. An edited ServiceModel
 * is turned back into a ServiceReservation, and the booking's existing reservation is reused when
 * nothing changed. Delivery times travel as strings: ToDateTime and ToServingModels parse them
 * into dates, and they are written back with DateTimeExtensions.ISO_8601Format in the invariant
 * culture.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Common.Extensions;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
	public static class ServiceMapper
	{
		public static ServiceModel ToServiceModel(this Service service)
		{
			return service == null ? null : new ServiceModel
			{
				Id = service.Id,
				Name = service.Name,
				Description = service.Description,
				CommonName = service.CommonName,
				ServiceDeliveryType = service.ServiceDeliveryType,
				RequiresAdvanceNotice = service.RequiresAdvanceNotice,
				IsVariablePrice = service.IsVariablePrice,
				MustMatchDelegates = service.MustMatchDelegates,
				Price = service.Price
			};
		}

		/// <summary>
		/// Builds a model from a booked reservation. With one delivery time or none, the
		/// reservation's own price and quantity pass through unchanged. With several delivery
		/// times, each delivery counts as one unit of quantity and the price is scaled as below.
		/// </summary>
		public static ServiceModel ToServiceModel(this ServiceReservation service, int numberOfOccupants)
		{
			if (service == null)
				return null;

			var price = service.Price;
			var quantity = service.Quantity;
			int totalQuantity = quantity;

			if (service.DeliveryTimes != null && service.DeliveryTimes.Count > 1)
			{
				// The total is multiplied on a copy, so service.Price keeps the unit total and a
				// second mapping of the same reservation gives the same result. With a unit total of
				// 10 and 3 delivery times, the result is 30.
				price = service.Price.Clone();
				price.TotalPrice = service.Price.TotalPrice * service.DeliveryTimes.Count;
				quantity = service.DeliveryTimes.Count;

				// For delegate delivery, or no delivery type with a per-service price, every
				// occupant is served at each delivery time. The total is therefore deliveries
				// times occupants: 3 delivery times and 4 occupants give a TotalQuantity of 12.
				// Other types keep service.Quantity as the total. ServiceDeliveryType must be
				// non-null on this path.
				if (service.ServiceDeliveryType.Id == (int)ServiceDeliveryTypes.Delegates ||
					(service.ServiceDeliveryType.Id == (int)ServiceDeliveryTypes.None && service.Price.Unit.Id == (int)PriceUnits.PerService))
				{
					quantity = service.DeliveryTimes.Count;
					totalQuantity = service.DeliveryTimes.Count * numberOfOccupants;
				}
			}

			// A null DeliveryTimes list still yields an empty Servings collection. Start or end
			// times that cannot be parsed become null.
			return new ServiceModel
			{
				Id = service.ServiceId,
				Name = service.Name,
				Price = price,
				Quantity = quantity,
				StartDateTime = service.StartTime.ToDateTime(),
				EndDateTime = service.EndTime.ToDateTime(),
				Servings = service.DeliveryTimes.ToServingModels(),
				TotalQuantity = totalQuantity,
				ServiceDeliveryType = service.ServiceDeliveryType
			};
		}

		/// <summary>
		/// Tries DateTimeExtensions.TimeFormat first, then ISO_8601Format, both in the culture
		/// named by DateTimeExtensions.CultureInfo. Text matching neither format gives null, the
		/// same as null input, instead of throwing.
		/// </summary>
		public static DateTime? ToDateTime(this string dateTime)
		{
			if (dateTime == null)
				return null;

			if (DateTime.TryParseExact(dateTime, DateTimeExtensions.TimeFormat, new CultureInfo(DateTimeExtensions.CultureInfo), DateTimeStyles.None, out var result))
				return result;
			else if (DateTime.TryParseExact(dateTime, DateTimeExtensions.ISO_8601Format, new CultureInfo(DateTimeExtensions.CultureInfo), DateTimeStyles.None, out var result2))
				return result2;

			return null;
		}

		/// <summary>
		/// Parses each delivery time with TimeFormat only, so an entry in any other format gets a
		/// null DateTime rather than being dropped. The ordering puts those null entries first and
		/// the rest in ascending time, keeping the input order among equal values.
		/// </summary>
		public static ObservableCollection<ServingModel> ToServingModels(this IList<string> dto)
		{
			if (dto == null)
				return new ObservableCollection<ServingModel>();

			return new ObservableCollection<ServingModel>(dto
				.Select(b => new ServingModel
				{
					DateTime = DateTime.TryParseExact(b, DateTimeExtensions.TimeFormat, new CultureInfo(DateTimeExtensions.CultureInfo), DateTimeStyles.None, out var result) ? result : (DateTime?)null
				})
				.OrderBy(b => b.DateTime));
		}

		/// <summary>
		/// AvailableServices and BookedServices on the DTO must both be non-null; a null entry
		/// inside either list maps to a null element.
		/// </summary>
		public static BookingServices ToBookingServices(this Api.PantheonApi.Dto.Booking.BookingServicesDto dto)
		{
			return dto == null ? null : new BookingServices
			{
				AvailableServices = dto.AvailableServices.Select(b => b.ToService()).ToList(),
				BookedServices = dto.BookedServices.Select(b => b.ToServiceReservation()).ToList()
			};
		}

		public static Service ToService(this ServiceDto dto)
		{
			return dto == null ? null : new Service
			{
				Id = dto.Id,
				Description = dto.Description,
				Name = dto.Name,
				CommonName = dto.CommonName,
				Price = dto.Price.ToPrice(),
				ServiceDeliveryType = HomeMapper.ToIdNamePair(dto.ServiceDeliveryType),
				IsVariablePrice = dto.IsVariablePrice,
				MustMatchDelegates = dto.MustMatchDelegates,
				RequiresAdvanceNotice = dto.RequiresAdvanceNotice
			};
		}

		/// <summary>
		/// The DeliveryTimes list is assigned by reference, so the DTO and the reservation share
		/// one list. ServiceDeliveryType must be non-null.
		/// </summary>
		public static ServiceReservationDto ToServiceReservationDto(this ServiceReservation serviceReservation)
		{
			return serviceReservation == null ? null : new ServiceReservationDto
			{
				ServiceId = serviceReservation.ServiceId,
				Name = serviceReservation.Name,
				Quantity = serviceReservation.Quantity,
				DeliveryTimes = serviceReservation.DeliveryTimes,
				StartTime = serviceReservation.StartTime,
				EndTime = serviceReservation.EndTime,
				ServiceDeliveryType = new Api.PantheonApi.Dto.Common.IdNamePairDto
				{
					Id = serviceReservation.ServiceDeliveryType.Id,
					Name = serviceReservation.ServiceDeliveryType.Name
				}
			};
		}

		public static ServiceReservation ToServiceReservation(this ServiceReservationDto serviceReservationDto)
		{
			return serviceReservationDto == null ? null : new ServiceReservation
			{
				ServiceId = serviceReservationDto.ServiceId,
				Name = serviceReservationDto.Name,
				Quantity = serviceReservationDto.Quantity,
				DeliveryTimes = serviceReservationDto.DeliveryTimes,
				StartTime = serviceReservationDto.StartTime,
				EndTime = serviceReservationDto.EndTime,
				ServiceDeliveryType = HomeMapper.ToIdNamePair(serviceReservationDto.ServiceDeliveryType),
				Price = serviceReservationDto.Price.ToPrice(),
				LocalPrice = serviceReservationDto.LocalPrice.ToPrice(),
				ServiceSaleId = serviceReservationDto.ServiceSaleId,
				CategoryId = serviceReservationDto.CategoryId,
				CategoryName = serviceReservationDto.CategoryName
			};
		}

		/// <summary>
		/// Turns an edited model back into a reservation. If the booking already holds a
		/// reservation with this service id and the model is not marked as updated, that same
		/// instance is returned unchanged.
		/// </summary>
		public static ServiceReservation ToServiceReservation(this ServiceModel service, BookingModel booking, int numberOfOccupants)
		{
			if (service == null)
				return null;

			List<string> deliveryTimes = null;

			if (booking?.Services?.BookedServices != null)
			{
				var existingService = booking.Services.BookedServices.Find(b => b.ServiceId == service.Id);

				if (!service.IsUpdated && existingService != null)
				{
					return existingService;
				}

				// An updated model with no servings keeps the existing reservation's delivery
				// times rather than clearing them.
				if (service.Servings.IsNullOrEmpty() && existingService?.DeliveryTimes?.Count > 0)
				{
					deliveryTimes = existingService.DeliveryTimes;
				}
			}

			if (deliveryTimes == null && !service.Servings.IsNullOrEmpty())
			{
				// A serving without a DateTime becomes a null string in the list.
				deliveryTimes = service.Servings.Select(b => b.DateTime?.ToString(DateTimeExtensions.ISO_8601Format, CultureInfo.InvariantCulture)).ToList();
			}

			// Delegate services take the booking's NumberOfOccupants and fall back to the
			// numberOfOccupants argument only when booking is null. All other types take the
			// model's TotalQuantity.
			return new ServiceReservation
			{
				ServiceId = service.Id,
				Quantity = service.ServiceDeliveryType.Id == (int)ServiceDeliveryTypes.Delegates ? booking?.NumberOfOccupants ?? numberOfOccupants : service.TotalQuantity,
				DeliveryTimes = deliveryTimes,
				StartTime = service.StartDateTime?.ToString(DateTimeExtensions.ISO_8601Format, CultureInfo.InvariantCulture) ?? null,
				EndTime = service.EndDateTime?.ToString(DateTimeExtensions.ISO_8601Format, CultureInfo.InvariantCulture) ?? null,
				ServiceDeliveryType = service.ServiceDeliveryType
			};
		}
	}
}
