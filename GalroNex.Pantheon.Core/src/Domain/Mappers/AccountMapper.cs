/*
 * Converts between API transfer objects and domain models for accounts and related data: centres,
 * key contacts, access requests, fiscal status and referrals. Most methods turn a DTO into a
 * model, while accounts, extended data, fiscal status and referral requests also go back to DTOs.
 * Each method is a static extension that copies fields and hands nested objects to other mapper
 * methods, such as ToAddress, ToPhoneNumber or CentreMapper.ToCentre. Object mappers return null
 * for null input, and sequence mappers return an empty sequence. Most sequence results are built
 * with Select, so they are produced only when enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.Referral;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.Referral;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.StaticReferences;

#nullable enable
namespace GalroNex.Pantheon.Core.Domain.Mappers
{
	/// <summary>
	/// Has no fields, so each result depends only on its argument and the mappers it calls.
	/// </summary>
	public static class AccountMapper
	{
		/// <summary>
		/// Null in gives null out. Nested members go through their own mappers, so a null phone
		/// number, tax entry or fiscal status stays null, while null extended data becomes an empty
		/// list.
		/// </summary>
		public static Account? ToAccount(this AccountDto? dto)
		{
			if (dto == null) return null;

			// ExtendedData is materialised with ToList here, so the account holds a fixed list
			// rather than the lazy sequence the list mapper returns.
			return new Account
			{
				BillingAddress = dto.BillingAddress.ToAddress(),
				ExtendedData = dto.ExtendedData.ToExtendedDataList().ToList(),
				Id = dto.Id,
				IsBlocked = dto.IsBlocked,
				IsSuspended = dto.IsSuspended,
				Name = dto.Name,
				PrimaryPhoneNumber = dto.PrimaryPhoneNumber.ToPhoneNumber(),
				SecondaryPhoneNumber = dto.SecondaryPhoneNumber.ToPhoneNumber(),
				TaxVat = dto.TaxVat.ToTaxVat(),
				TimeStamp = dto.TimeStamp,
				FiscalStatus = dto.FiscalStatus.ToFiscalStatus(),
				CreateDate = dto.CreateDate
			};
		}

		public static AccountDto? ToAccountDto(this Account? account)
		{
			if (account == null) return null;

			// A null ExtendedData on the account becomes an empty list in the DTO rather than
			// null, because ToExtendedDataDtoList returns an empty sequence for null input.
			return new AccountDto
			{
				BillingAddress = account.BillingAddress.ToAddressDto(),
				ExtendedData = account.ExtendedData.ToExtendedDataDtoList()?.ToList(),
				Id = account.Id,
				IsBlocked = account.IsBlocked,
				IsSuspended = account.IsSuspended,
				Name = account.Name,
				PrimaryPhoneNumber = account.PrimaryPhoneNumber.ToPhoneNumberDto(),
				SecondaryPhoneNumber = account.SecondaryPhoneNumber.ToPhoneNumberDto(),
				TaxVat = account.TaxVat.ToTaxVatDto(),
				TimeStamp = account.TimeStamp,
				FiscalStatus = account.FiscalStatus.ToFiscalStatusDto()
			};
		}

		/// <summary>
		/// A null sequence gives an empty one, never null. The Select is lazy, so callers that need
		/// a fixed list call ToList.
		/// </summary>
		public static IEnumerable<ExtendedData> ToExtendedDataList(this IEnumerable<ExtendedDataDto>? dtos)
		{
			if (dtos == null) return Enumerable.Empty<ExtendedData>();

			// Only Key and Value are copied, keeping source order. For example, entries ("a","1")
			// and ("b","2") give two ExtendedData objects in that order, rebuilt on each
			// enumeration.
			return dtos.Select(a => new ExtendedData { Key = a.Key, Value = a.Value });
		}

		/// <summary>
		/// Declared nullable but returns an empty sequence for null input, which is why callers can
		/// use the null-forgiving operator.
		/// </summary>
		public static IEnumerable<ExtendedDataDto>? ToExtendedDataDtoList(this IEnumerable<ExtendedData>? dataList)
		{
			if (dataList == null) return Enumerable.Empty<ExtendedDataDto>();

			return dataList.Select(a => new ExtendedDataDto { Key = a.Key, Value = a.Value });
		}

		/// <summary>
		/// Treats both a missing page and a page with no Results as empty.
		/// </summary>
		public static IEnumerable<Centre> ToCentreList(this PagedListDto<CentreDto>? dtos)
		{
			// Both checks are needed, because Results is read straight after the page itself.
			if (dtos == null || dtos.Results == null) return Enumerable.Empty<Centre>();

			// Only Results is read. Each element passes through CentreMapper.ToCentre, in order,
			// only when the returned sequence is enumerated.
			return dtos.Results.Select(CentreMapper.ToCentre);
		}

		public static AccountKeyContacts? ToAccountKeyContacts(this AccountKeyContactsDto? dto)
		{
			if (dto == null) return null;

			// CentresKeyContacts is left as a lazy sequence, while DefaultKeyContacts is the
			// materialised list built by ToKeyContacts.
			return new AccountKeyContacts
			{

				AccountId = dto.AccountId,
				AccountName = dto.AccountName,
				CentresKeyContacts = dto.CentresKeyContacts.ToCentresKeyContacts(),
				DefaultKeyContacts = dto.DefaultKeyContacts.ToKeyContacts()
			};
		}

		/// <summary>
		/// Lazy sequence: each enumeration builds new CentreKeyContacts objects, so edits made to
		/// one pass are lost on the next unless the caller materialises it.
		/// </summary>
		public static IEnumerable<CentreKeyContacts> ToCentresKeyContacts(
			this IEnumerable<CentreKeyContactsDto>? dtos)
		{
			if (dtos == null) return Enumerable.Empty<CentreKeyContacts>();

            // ToKeyContacts runs inside the lambda, so each enumeration of the outer sequence also
            // rebuilds every centre's inner contact list.
            return dtos.Select(a => new CentreKeyContacts
            {
                CentreName = a.CentreName,
                CentreNumber = a.CentreNumber,
                FinancialAccountId = a.FinancialAccountId,
                CountryIsoCode = a.CountryIsoCode,
                IsOpsCentre = a.IsOpsCentre,
                KeyContacts = ToKeyContacts(a.KeyContacts),
                UseDefault = a.UseDefault
            });
		}

		/// <summary>
		/// Unlike the other list mappers, this one materialises with ToList, so the result is built
		/// once.
		/// </summary>
		public static IEnumerable<KeyContact> ToKeyContacts(this IEnumerable<KeyContactDto>? dtos)
		{
			if (dtos == null) return Enumerable.Empty<KeyContact>();

			// The role is converted with an explicit cast and no range check, so a value outside
			// ContactRoleType's defined members is kept rather than rejected. The full name
			// selects the models enum from the two imported Contacts namespaces.
			return dtos.Select(a => new KeyContact { ContactId = a.ContactId, ContactRoleId = (global::GalroNex.Pantheon.Models.Models.Contacts.ContactRoleType)a.ContactRoleId })
				.ToList();
		}

		/// <summary>
		/// Lazy like the other list mappers; the time-zone conversion runs again on each
		/// enumeration.
		/// </summary>
		public static IEnumerable<AccountAccessRequest> ToAccountAccessRequestList(
			this IEnumerable<AccountAccessRequestDto>? dtos)
		{
			if (dtos == null) return Enumerable.Empty<AccountAccessRequest>();

			// ConvertTimeFromUtc treats RequestDate as UTC and throws ArgumentException if its
			// Kind is Local. For example, 12:00 UTC on a machine at UTC+2 becomes 14:00.
			return dtos.Select(a => new AccountAccessRequest
			{
				AccountId = a.AccountId,
				Email = a.Email,
				FirstName = a.FirstName,
				Id = a.Id,
				LastName = a.LastName,
				RequestDate = TimeZoneInfo.ConvertTimeFromUtc(a.RequestDate, TimeZoneInfo.Local),
				Title = a.Title,
				Status = a.Status.ToAccountLinkStatus()
			});
		}

		public static AccountAccessRequest? ToAccountAccessRequest(this AccountAccessRequestDto? dto)
        {
            if (dto == null)
				return null;

			// Single-item form of the list mapper above, with the same UTC-to-local conversion and
			// status cast.
			return new AccountAccessRequest
			{
				AccountId = dto.AccountId,
				Email = dto.Email,
				FirstName = dto.FirstName,
				Id = dto.Id,
				LastName = dto.LastName,
				RequestDate = TimeZoneInfo.ConvertTimeFromUtc(dto.RequestDate, TimeZoneInfo.Local),
				Title = dto.Title,
				Status = dto.Status.ToAccountLinkStatus()
			};
		}

		public static AccountAccessResponse? ToAccountAccessResponse(this AccountAccessResponseDto? dto)
        {
			if (dto == null)
				return null;

			// Only ContactId is carried over.
			return new AccountAccessResponse
			{
				ContactId = dto.ContactId,
			};
        }

		/// <summary>
		/// Plain numeric cast: the two enums must keep the same underlying values, and an unknown
		/// value passes through as an undefined AccountLinkStatus without an error.
		/// </summary>
		public static AccountLinkStatus ToAccountLinkStatus(this AccountLinkStatusDto dto)
		{
			// For example, a DTO whose numeric value is 2 becomes the AccountLinkStatus with value
			// 2, whatever that member is named. The parameter is not nullable, so there is no null
			// branch.
			return (AccountLinkStatus) dto;
		}

		public static FiscalStatusInfo? ToFiscalStatus(this FiscalStatusInfoDto? dto)
        {
			if (dto == null)
				return null;

            // A null ExtendedData on the DTO becomes an empty list, so the model never holds null
            // there.
            return new FiscalStatusInfo
            {
				FiscalStatusTypeId = dto.FiscalStatusTypeId,
				ExtendedData = dto.ExtendedData.ToExtendedDataList().ToList()
            };
        }

		public static FiscalStatusInfoDto? ToFiscalStatusDto(this FiscalStatusInfo? fiscalStatus)
        {
			if (fiscalStatus == null)
				return null;

            // The null-forgiving operator only quiets the nullable return type.
            // ToExtendedDataDtoList gives an empty sequence for null input, so ToList runs on a
            // real sequence.
            return new FiscalStatusInfoDto
            {
				FiscalStatusTypeId = fiscalStatus.FiscalStatusTypeId,
				ExtendedData = fiscalStatus.ExtendedData.ToExtendedDataDtoList()!.ToList()
            };
        }

		public static MembershipProgrammeLabel? ToMembershipProgrammeLabel(this MembershipProgrammeLabelDto? dto)
        {
			if (dto == null)
				return null;

            // Copies the three fields unchanged. No lookups or conversions are applied.
            return new MembershipProgrammeLabel
            {
				Description = dto.Description,
				Id = dto.Id,
				CustomerTypeId = dto.CustomerTypeId,
            };
        }

		public static Status? ToStatus(this StatusDto? dto)
        {
			if (dto == null)
				return null;

            // Copies the four flags one to one.
            return new Status
            {
                IsBlocked = dto.IsBlocked,
                IsSuspended = dto.IsSuspended,
                IsSoa = dto.IsSoa,
                IsHccEnabled = dto.IsHccEnabled
            };
        }

		public static CreateAccountResponse? ToCreateAccountResponse(this CreateAccountResponseDto? dto)
        {
            if (dto == null)
                return null;

            // Copies both identifiers returned by account creation.
            return new CreateAccountResponse
            {
                AccountId = dto.AccountId,
                ContactId = dto.ContactId
            };
        }

        public static ReferralConfiguration? ToReferralConfiguration(this ReferralConfigurationDto? dto)
        {
            if (dto == null)
                return null;

            // Reward and currency are mapped through their own methods, so a null reward gives a
            // null ReferralReward, and a reward with no currency keeps a null Currency.
            return new ReferralConfiguration
            {
                ReferralReward = dto.ReferralReward.ToReferralReward(),
                TermsAndConditionsUrl = dto.TermsAndConditionsUrl
            };
        }

        public static ReferralReward? ToReferralReward(this ReferralRewardDto? dto)
        {
            if (dto == null)
                return null;

            return new ReferralReward
            {
                Amount = dto.Amount,
                Currency = dto.Currency.ToReferralCurrency()
            };
        }

        public static ReferralCurrency? ToReferralCurrency(this ReferralCurrencyDto? dto)
        {
            if (dto == null)
                return null;

            // Only the currency Id is copied.
            return new ReferralCurrency
            {
                Id = dto.Id
            };
        }

        public static CreateReferralResponse? ToCreateReferralResponse(this CreateReferralResponseDto? dto)
        {
            if (dto == null)
                return null;

            // Only the new referral's Id is copied.
            return new CreateReferralResponse
            {
                Id = dto.Id
            };
        }

        /// <summary>
        /// A null customer gives a request DTO with a null Customer rather than a null request.
        /// </summary>
        public static CreateReferralRequestDto? ToCreateReferralRequestDto(this CreateReferralRequest? createReferralRequest)
        {
            if (createReferralRequest == null)
                return null;

            // Location and the terms flag are copied unchanged. Only Customer goes through a
            // mapper.
            return new CreateReferralRequestDto
            {
                Customer = createReferralRequest.Customer.ToReferralCustomerDto(),
                Location = createReferralRequest.Location,
                AgreedToTermsAndConditions = createReferralRequest.AgreedToTermsAndConditions
            };
        }

        public static ReferralCustomerDto? ToReferralCustomerDto(this ReferralCustomer? referralCustomer)
        {
            if (referralCustomer == null)
                return null;

            // PhoneNumber is assigned directly, not passed through a phone-number mapper as the
            // account's numbers are.
            return new ReferralCustomerDto
            {
                FirstName = referralCustomer.FirstName,
                LastName = referralCustomer.LastName,
                Email = referralCustomer.Email,
                PhoneNumber = referralCustomer.PhoneNumber
            };
        }
	}
}
