/*
 * Maps service-sale requests and paged service results between the API DTOs and the account
 * models, formatting money and term text for display. ToServicesList converts each result row. It
 * turns prices into localized strings through ToMoneyInfoString and builds the term lines through
 * ToServiceTerms, which calls ToServiceRenewal when a renewal date exists. Labels come from
 * Translator.Instance, so the output depends on its current culture. Term dates are compared
 * against the current clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;
using static GalroNex.Pantheon.Core.Common.Constants.Constants;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
	public static class ServiceSaleMapper
	{
		public static ServiceDetailsRequestDto ToDto(this ServiceDetailsRequest request)
		{
			return request == null ? null : new ServiceDetailsRequestDto
			{
				CentreNumber = request.CentreNumber,
				Page = request.Page,
				PageSize = request.PageSize,
				ServiceCategoryId = request.ServiceCategoryId,
				LoadAllRecords = request.LoadAllRecords,
				ServiceCategoryIds = request.ServiceCategoryIds,
				ContactIds = request.ContactIds,
				FromDate = request.FromDate,
				ToDate = request.ToDate,
				IsActive = request.IsActive
			};
		}

		/// <summary>
		/// A null Results list maps to null Results, and the paging fields are copied as they are.
		/// For Session units, TotalPriceExTax is the unit price times the quantity with a per-unit
		/// label: a unit price of 50 and quantity 3 give 150 with the session label. Other units
		/// show the DTO's total with no label. A missing OneOffCharge leaves both one-off strings
		/// null.
		/// </summary>
		public static PagedList<Service> ToServicesList(this PagedListDto<ServiceDto> dtos)
		{
			return dtos == null ? null : new PagedList<Service>
			{
				Page = dtos.Page,
				PageSize = dtos.PageSize,
				TotalPages = dtos.TotalPages,
				TotalCount = dtos.TotalCount,
				Results = dtos.Results?.Select(a => new Service
				{
					CanDelete = a.CanDelete,
					ContactId = a.ContactId,
					ContactName = a.ContactName,
					StartDate = a.StartDate,
					Duration = a.Duration,
					EndDate = a.EndDate,
					IsDirectSale = a.IsDirectSale,
					IsRecurring = a.IsRecurring,
					OneOffCharge = a.OneOffCharge?.OneOffChargeUnitPrice.ToMoneyInfoString(a.UnitName),
					Quantity = a.Quantity,
					ServiceCategoryId = a.ServiceCategoryId,
					ServiceCategoryName = a.ServiceCategoryName,
					ServiceId = a.ServiceId,
					ServiceName = a.ServiceName,
					TotalPriceExTax = a.UnitName == UnitNames.Session ? a.UnitPriceExTax.ToMoneyInfoString(a.UnitName, a.Quantity) : a.TotalPriceExTax.ToMoneyInfoString(),
					TotalOneOffCharge = a.OneOffCharge?.OneOffChargeTotalPrice.ToMoneyInfoString(UnitNames.Unit),
					UnitName = a.UnitName,
					UnitPriceExTax = a.UnitPriceExTax.ToMoneyInfoString(a.UnitName),
					Id = a.Id,
					IsDeleted = a.IsDeleted,
					CanEdit = a.CanEdit,
					MaxEndDate = a.MaxEndDate,
					MaxStartDate = a.MaxStartDate,
					MinEndDate = a.MinEndDate,
					MinStartDate = a.MinStartDate,
					DefaultContractEndDate = a.DefaultContractEndDate,
					BookingId = a.BookingId,
					IsMonthToMonthAgreement = a.IsMonthToMonthAgreement,
					ServiceTerms = a.ToServiceTerms(),
					RenewalStartDate = a.RenewalStartDate,
					IsActive = a.IsActive,
					EndSaleTypeId = a.EndSaleTypeId
				}).ToList()
			};
		}

		/// <summary>
		/// A positive quantity multiplies the amount; zero or a negative quantity leaves it as it
		/// is. Without a unit name, only the rounded currency string is returned.
		/// </summary>
		public static string ToMoneyInfoString(this MoneyInfoDto moneyInfo, string unitName = null, double quantity = 0)
		{
			if (moneyInfo == null)
				return null;

			var moneyInfoString = AgreementsMapper.ToRoundedPriceWithCurrency(moneyInfo.Currency, quantity > 0 ? moneyInfo.Amount * (decimal)quantity : moneyInfo.Amount);

			if (unitName == null)
				return moneyInfoString;
			var unitKey = unitName;
			// The unit name is matched case-insensitively to choose the translation key. "Month"
			// or "PerMonth" read AgreementDetails.PricePer.Total, and "per-day-part" reads
			// AgreementDetails.PricePer.FormattedUnitName.PerDayPart. Any other name is appended
			// in its original casing, for example AgreementDetails.PricePer.Session.
			switch (unitKey.ToLowerInvariant())
			{
				case "permonth":
				case "month":
					unitKey = "Total";
					break;
				case "per-day-part":
					unitKey = "FormattedUnitName.PerDayPart";
					break;
			}
			return string.Format("{0} ({1})", moneyInfoString, Translator.Instance["AgreementDetails.PricePer." + unitKey]);
		}

		/// <summary>
		/// Returns null when there is no renewal date. Month-to-month agreements show a fixed
		/// translated term. Others show the value that AgreementsMapper.CheckRenewalMonths gives
		/// for the start and renewal dates, placed into the renewalMonths slot of the translated
		/// template.
		/// </summary>
		private static string ToServiceRenewal(bool isMonthToMonth, DateTime startDate, DateTime? renewalStartDate)
		{
			if (!renewalStartDate.HasValue)
				return null;

			var renewalMonths = isMonthToMonth ? Translator.Instance["Common.AgreementTermMonthToMonth"] : AgreementsMapper.CheckRenewalMonths(startDate, renewalStartDate.Value);
			var renewalString = Translator.Instance["ProductsAndServices.ServiceRenewal"];

			return renewalString.Interpolate(new Dictionary<string, string>
			{
				{ "renewalMonths", renewalMonths }
			});
		}

		/// <summary>
		/// Builds two or three lines. The effective start date always comes first, followed by the
		/// renewal pair, a move-out date, or an expiry date.
		/// </summary>
		private static IEnumerable<string> ToServiceTerms(this ServiceDto dto)
		{
			var list = new List<string>();
			// The StarterDate label is used once today is past the start date, and StartedDate
			// otherwise.
			var effectiveDate = string.Format("Please note this service is effective from {0} ({1})", DateTime.Now.Date > dto.StartDate.Date ? Translator.Instance["Common.StarterDate"] : Translator.Instance["Common.StartedDate"], dto.StartDate.ToShortDateFormat(Translator.Instance.CurrentCultureInfo));
			list.Add(effectiveDate);

			// True when the end date falls anywhere before tomorrow's midnight, that is, on or
			// before today.
			var isLastDayOnService = dto.EndDate < DateTime.Today.AddDays(1);

			// A renewal is shown only while the service has not reached its last day. On the last
			// day, a sale ended entirely shows a move-out date, and every other case falls through
			// to the expiry line.
			if (dto.RenewalStartDate.HasValue && !isLastDayOnService)
			{
				var renewalString = ToServiceRenewal(dto.IsMonthToMonthAgreement, dto.StartDate, dto.RenewalStartDate);
				list.Add(renewalString);

				var renewalDate = string.Format("Please note this service is effective from {0} ({1})", Translator.Instance["Common.CurrentRenewalDate"], dto.RenewalStartDate.Value.ToShortDateFormat(Translator.Instance.CurrentCultureInfo));
				list.Add(renewalDate);
			}
			else if (isLastDayOnService && dto.EndSaleTypeId == SaleEndTypes.EndTheEntireSale)
			{
				list.Add(string.Format("{0} ({1})", Translator.Instance["Common.MoveOutDate"], dto.EndDate.ToShortDateFormat(Translator.Instance.CurrentCultureInfo)));
			}
			else
			{
				// Here the end date is after today exactly when isLastDayOnService is false, so
				// ExpiredDate appears only on or after the last day.
				list.Add(string.Format("{0} ({1})", Translator.Instance[dto.EndDate.Date > DateTime.Now.Date ? "Common.ExpiryDate" : "Common.ExpiredDate"], dto.EndDate.ToShortDateFormat(Translator.Instance.CurrentCultureInfo)));
			}

			return list;
		}
	}
}
