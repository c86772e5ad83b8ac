/*
 * Converts billing and payment data between API DTOs and domain models, in both directions, as
 * extension methods on one static class. Single-object mappers return null for null input, and the
 * sequence mappers return an empty sequence instead. Nested objects are mapped by calling other
 * mappers in the class: payment cards go through the billing-address mapper, payment methods go
 * through the card and direct-debit mappers, and centre defaults go through payment method values.
 * Because of this, a null anywhere in the tree stays null. Enums cross the boundary by numeric
 * casts, except the agreement type, which is sent as a member name string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Products;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Products;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Has no fields. Results depend on the arguments, the Translator lookups and the extension
    /// mappers each method calls.
    /// </summary>
    public static class PaymentMapper
    {
        /// <summary>
        /// AvailableCardTypes is enumerated without a null check, so it must be set on the DTO.
        /// ToList builds the card list immediately rather than lazily. Each card's icon name comes
        /// from looking up its Id through Translator.
        /// </summary>
        public static AvailablePaymentInfo ToAvailablePaymentInfo(this AvailablePaymentInfoDto dto)
        {
            if (dto is null) return null;

            // The provider type is cast by number from the DTO enum into the models enum, so both
            // enums must keep the same numeric values.
            var returnValue = new AvailablePaymentInfo
            {
                PaymentProvider = (global::GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.PaymentProviderType)dto.PaymentProviderType,
                AvailableCardTypes = dto.AvailableCardTypes.Select(a => new AvailableCardType
                {
                    Id = a.Id,
                    Name = a.Name,
                    IconName = Translator.GetPaymentIconByPaymentType(a.Id)
                }).ToList(),
                IsBillingAddressInfoRequired = dto.IsBillingAddressInfoRequired,
                PaymentProviderId = dto.PaymentProviderId,
                IsCaptchaRequired = dto.IsCaptchaRequired
            };
            
            // An authorization text is built only when a currency is given and the amount is
            // present and nonzero. A null Amount counts as 0 and is skipped, so the label never
            // shows a zero or missing amount.
            if (dto.Authorization?.Currency != null && (dto.Authorization.Amount ?? 0) != 0)
            {
                // The currency is converted once here and then passed to the price formatter, so
                // the amount is formatted for that currency.
                var currency = dto.Authorization.Currency.ToCurrency();
                // Amount.Value cannot throw here, because the condition above already excluded a
                // null Amount. The translated template receives the formatted price under the key
                // AmountText.
                returnValue.AuthorizationDescription = Translator.Instance["Payment_authorization_will_be_done"].Interpolate(new()
                    { { "AmountText", dto.Authorization.Amount.Value.ToPriceFormat(currency) } });
            }

            // When the authorization condition fails, AuthorizationDescription keeps whatever
            // default the model gives it.
            return returnValue;
        }

        /// <summary>
        /// Copies the four session fields one to one and does not change any of them.
        /// </summary>
        public static HccSession ToHccSession(this HccSessionDto dto)
        {
            if (dto is null) return null;

            return new HccSession
            {
                HccUrl = dto.HccUrl,
                MerchantReference = dto.MerchantReference,
                SessionId = dto.SessionId,
                TransactionId = dto.TransactionId
            };
        }

        /// <summary>
        /// The model's IsSinglePay is written to IsSingleUseCard on the DTO. The names differ, but
        /// the flag is the same value.
        /// </summary>
        public static AddPaymentCardRequestDto ToAddPaymentCardRequestDto(this AddPaymentCardRequest data)
        {
            if (data is null) return null;

            return new AddPaymentCardRequestDto
            {
                AgreementText = data.AgreementText,
                CentreNumber = data.CentreNumber,
                IsCompanyCard = data.IsCompanyCard,
                IsPrimary = data.IsPrimary,
                PaymentProviderReference = data.PaymentProviderReference,
                ContactId = data.ContactId,
                IsSingleUseCard = data.IsSinglePay,
                TransactionId = data.TransactionId
            };
        }

        /// <summary>
        /// PaymentCardId is copied even when the nested card is null. In that case ToPaymentCard
        /// returns null and the response carries only the id.
        /// </summary>
        public static AddPaymentCardResponse ToAddPaymentCardResponse(this AddPaymentCardResponseDto dto)
        {
            if (dto is null) return null;

            return new AddPaymentCardResponse
            {
                PaymentCardId = dto.PaymentCardId,
                PaymentCard = ToPaymentCard(dto.PaymentCard)
            };
        }

        /// <summary>
        /// Nested BillingAddress goes through its own null-tolerant mapper, so a card without a
        /// billing address maps with a null address.
        /// </summary>
        public static PaymentCard ToPaymentCard(this PaymentCardDto dto)
        {
            if (dto is null) return null;

            return new PaymentCard
            {
                Id = dto.Id,
                CardTypeId = dto.CardTypeId,
                CardTypeName = dto.CardTypeName,
                CardExpire = dto.CardExpire,
                CardNumberLast4 = dto.CardNumberLast4,
                CardEmail = dto.CardEmail,
                CardHolder = dto.CardHolder,
                CreateDate = dto.CreateDate,
                IsPrimary = dto.IsPrimary,
                IsCompanyCard = dto.IsCompanyCard,
                IsDefault = dto.IsDefault,
                AvailableCentreNumbers = dto.AvailableCentreNumbers,
                IsExpired = dto.IsExpired,
                CanEdit = dto.CanEdit,
                PaymentProviderId = dto.PaymentProviderId,
                IsSingleUse = dto.IsSingleUse,
                BillingAddress = ToCardBillingAddressInfo(dto.BillingAddress)
            };
        }

        /// <summary>
        /// Reverse of ToCardBillingAddressInfo. The address and phone number are converted by their
        /// own extension mappers.
        /// </summary>
        public static CardBillingAddressInfoDto ToCardBillingAddressInfoDto(this CardBillingAddressInfo data)
        {
            if (data is null) return null;

            return new CardBillingAddressInfoDto
            {
                BillingAddress = data.BillingAddress.ToAddressDto(),
                PhoneNumber = data.PhoneNumber.ToPhoneNumberDto()
            };
        }

        /// <summary>
        /// A null container gives null. Otherwise the address and phone number are each converted
        /// by their own extension mappers.
        /// </summary>
        public static CardBillingAddressInfo ToCardBillingAddressInfo(this CardBillingAddressInfoDto dto)
        {
            if (dto is null) return null;

            return new CardBillingAddressInfo
            {
                BillingAddress = dto.BillingAddress.ToAddress(),
                PhoneNumber = dto.PhoneNumber.ToPhoneNumber()
            };
        }

        /// <summary>
        /// Only the listed fields are sent. The billing address goes through the null-tolerant
        /// mapper, so an edit without an address sends a null CardBillingAddress.
        /// </summary>
        public static EditPaymentCardRequestDto ToEditPaymentCardRequestDto(this EditPaymentCardRequest data)
        {
            if (data == null) return null;

            return new EditPaymentCardRequestDto
            {
                CardId = data.CardId,
                CardExpiry = data.CardExpiry,
                CardHolder = data.CardHolder,
                AgreementText = data.AgreementText,
                IsCompanyCard = data.IsCompanyCard,
                IsPrimary = data.IsPrimary,
                CardBillingAddress = data.CardBillingAddress.ToCardBillingAddressInfoDto()
            };
        }

        /// <summary>
        /// DirectDebitCategory is a nullable numeric cast. A null category stays null, and any
        /// other value maps to the model member with the same number.
        /// </summary>
        public static DirectDebitModel ToDirectDebit(this DirectDebitDto dto)
        {
            if (dto == null) return null;

            return new DirectDebitModel
            {
                Id = dto.Id,
                AccountId = dto.AccountId,
                BankName = dto.BankName,
                BankAccountName = dto.BankAccountName,
                BankAccountNumber = dto.BankAccountNumber,
                CreateDate = dto.CreateDate,
                IsPending = dto.IsPending,
                DirectDebitCategory = (DirectDebitCategory?)dto.DirectDebitCategoryDto,
                Iban = dto.Iban,
                SwiftCode = dto.SwiftCode,
                BankSortCode = dto.BankSortCode
            };
        }

        /// <summary>
        /// A null sequence gives an empty one, so callers can enumerate without a check. Mapping is
        /// lazy, and each enumeration maps again. Null elements become null entries.
        /// </summary>
        public static IEnumerable<PaymentMethods> ToPaymentMethods(this IEnumerable<PaymentMethodsDto> dtos)
        {
            // Returning an empty sequence rather than null lets callers chain LINQ or loop over
            // the result without a guard.
            if (dtos is null) return Enumerable.Empty<PaymentMethods>();
            return dtos.Select(a => a.ToPaymentMethod());
        }

        /// <summary>
        /// This overload is picked over the PaymentMethodDto overload by argument type. The direct
        /// debit and the card are mapped independently, so whichever one the DTO lacks comes out
        /// null.
        /// </summary>
        public static PaymentMethods ToPaymentMethod(this PaymentMethodsDto dto)
        {
            if (dto is null) return null;

            return new PaymentMethods
            {
                PaymentMethodType = (global::GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.PaymentMethodType)dto.PaymentMethodType,
                DirectDebit = ToDirectDebit(dto.DirectDebit),
                PaymentCard = ToPaymentCard(dto.PaymentCard)
            };
        }

        /// <summary>
        /// A lighter form than the PaymentMethodsDto overload: it carries only the id and the
        /// numerically cast type, with no card or direct-debit details.
        /// </summary>
        public static PaymentMethod ToPaymentMethod(this PaymentMethodDto dto)
        {
            if (dto is null) return null;

            return new PaymentMethod
            {
                PaymentMethodId = dto.PaymentMethodId,
                PaymentMethodType = (global::GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.PaymentMethodType)dto.PaymentMethodType
            };
        }

        /// <summary>
        /// The pending default is converted with the PaymentMethodDto overload of ToPaymentMethod.
        /// With no pending change, PendingDefaultPaymentMethod is null.
        /// </summary>
        public static PaymentMethodValue ToPaymentMethodValue(this PaymentMethodValueDto dto)
        {
            if (dto is null) return null;

            return new PaymentMethodValue
            {
                PaymentMethodId = dto.PaymentMethodId,
                PaymentMethodType = (global::GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.PaymentMethodType)dto.PaymentMethodType,
                PendingDefaultPaymentMethod = dto.PendingDefaultPaymentMethod.ToPaymentMethod()
            };
        }

        /// <summary>
        /// Same rule as the other list mappers: null input gives an empty sequence, and mapping is
        /// deferred until enumeration.
        /// </summary>
        public static IEnumerable<CentreDefaultPaymentMethods> ToCentreDefaultPaymentMethodsList(this IEnumerable<CentreDefaultPaymentMetodsDto> dtos)
        {
            // Each element goes through ToCentreDefaultPaymentMetods, so a null element yields a
            // null entry rather than being skipped.
            if (dtos is null) return Enumerable.Empty<CentreDefaultPaymentMethods>();

            return dtos.Select(a => a.ToCentreDefaultPaymentMetods());
        }

        /// <summary>
        /// Centre and country fields are copied as is. The account uses its own ToAccount
        /// extension, and the default payment method goes through ToPaymentMethodValue, which also
        /// maps any pending default.
        /// </summary>
        public static CentreDefaultPaymentMethods ToCentreDefaultPaymentMetods(this CentreDefaultPaymentMetodsDto dto)
        {
            if (dto is null) return null;
            return new CentreDefaultPaymentMethods
            {
                CentreNumber = dto.CentreNumber,
                CentreName = dto.CentreName,
                IsOpsCentre = dto.IsOpsCentre,
                CountryIsoCode = dto.CountryIsoCode,
                CountryName = dto.CountryName,
                Account = dto.Account.ToAccount(),
                FinancialAccountId = dto.FinancialAccountId,
                CustomerTypeId = dto.CustomerTypeId,
                PaymentProviderId = dto.PaymentProviderId,
                DefaultPaymentMethod = dto.DefaultPaymentMethodDto.ToPaymentMethodValue()
            };
        }
        /// <summary>
        /// Reverse of the PaymentMethodDto mapping. The type is cast back by number into
        /// PaymentMethodTypeDto.
        /// </summary>
        public static PaymentMethodDto ToPaymentMethodDto(this PaymentMethod dto)
        {
            if (dto is null) return null;

            return new PaymentMethodDto
            {
                PaymentMethodId = dto.PaymentMethodId,
                PaymentMethodType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodTypeDto)dto.PaymentMethodType
            };
        }
        /// <summary>
        /// Reverse of ToPaymentMethodValue. The nested pending default is converted through
        /// ToPaymentMethodDto, so null stays null.
        /// </summary>
        public static PaymentMethodValueDto ToPaymentMethodValueDto(this PaymentMethodValue dto)
        {
            if (dto is null) return null;

            return new PaymentMethodValueDto
            {
                PaymentMethodId = dto.PaymentMethodId,
                PaymentMethodType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentMethodTypeDto)dto.PaymentMethodType,
                PendingDefaultPaymentMethod = dto.PendingDefaultPaymentMethod.ToPaymentMethodDto()
            };
        }
        /// <summary>
        /// Only the card id goes into the request. Nothing else on the model is sent.
        /// </summary>
        public static SetPrimaryPaymentDto ToSetPrimaryPaymentDto(this SetPrimaryPayment content)
        {
            if (content is null) return null;
            return new SetPrimaryPaymentDto
            {
                CardId = content.CardId
            };
        }

        public static PaymentMethodsListTypeDto ToPaymentMethodsListTypeDto(this PaymentMethodsListType content)
        {
            // Direct numeric cast between enums. Adding or reordering members in only one of the
            // two enums silently maps values to the wrong member.
            return (PaymentMethodsListTypeDto)content;
        }

        /// <summary>
        /// Null input gives an empty sequence, and elements are mapped lazily each time the result
        /// is enumerated.
        /// </summary>
        public static IEnumerable<GetPaymentMethodResponse> ToGetPaymentMethodList(this IEnumerable<GetPaymentMethodResponseDto> dtos)
        {
            if (dtos is null) return Enumerable.Empty<GetPaymentMethodResponse>();

            return dtos.Select(a => a.ToGetPaymentMethodResponse());
        }

        /// <summary>
        /// The type, card and direct debit are mapped independently. The type uses the numeric cast
        /// in ToPaymentMethodType, and the other two give null when absent.
        /// </summary>
        public static GetPaymentMethodResponse ToGetPaymentMethodResponse(this GetPaymentMethodResponseDto dto)
        {
            if (dto is null) return null;

            return new GetPaymentMethodResponse
            {
                PaymentMethodType = dto.PaymentMethodType.ToPaymentMethodType(),
                PaymentCard = dto.PaymentCard.ToPaymentCard(),
                DirectDebit = dto.DirectDebit.ToDirectDebit()
            };
        }
          

        public static PaymentMethodType ToPaymentMethodType(this PaymentMethodTypeDto dto)
        {
            // Same numeric cast rule as the list-type mapping: PaymentMethodType and
            // PaymentMethodTypeDto must stay aligned value for value.
            return (PaymentMethodType)dto;
        }

        /// <summary>
        /// Sends the centre number together with the chosen default payment method, which is
        /// converted through ToPaymentMethodDto.
        /// </summary>
        public static SetDefaultCentresPaymentMethodRequestDto ToSetDefaultCentresPaymentMethodRequestDto(this SetDefaultCentresPaymentMethodRequest content)
        {
            if (content == null) return null;
            return new SetDefaultCentresPaymentMethodRequestDto
            {
                CentreNumber = content.CentreNumber,
                DefaultPaymentMethodDto = content.DefaultPaymentMethod.ToPaymentMethodDto()
            };
        }

        /// <summary>
        /// Unlike the other mappers, null content gives an empty request object instead of null,
        /// and the accountId argument is then dropped. For non-null content, the inner request is
        /// built by ToSetDefaultCentresPaymentMethodRequestDto and wrapped with the account id.
        /// </summary>
        public static SetPaymentLocationDefaultRequestDto ToSetDefaultCentresPaymentMethodRequestDtos(this SetDefaultCentresPaymentMethodRequest content, string accountId)
        {
            if (content == null) return new SetPaymentLocationDefaultRequestDto();
            return new SetPaymentLocationDefaultRequestDto
            {
                AccountId = accountId,
                PaymentRequest = content.ToSetDefaultCentresPaymentMethodRequestDto()
            };
        }
        /// <summary>
        /// OperationStatus must be non-null, because it is enumerated directly. Each status is cast
        /// by number into DeletePaymentMethodOperationStatus, and the list is built immediately.
        /// </summary>
        public static RemovePaymentMethodResponse ToRemovePaymentMethodResponse(this RemovePaymentMethodResponseDto dto)
        {
            if (dto is null) return null;

            return new RemovePaymentMethodResponse
            {
                CanDelete = dto.CanDelete,
                OperationStatus = dto.OperationStatus.Select(a => (DeletePaymentMethodOperationStatus)a).ToList()
            };
        }
        /// <summary>
        /// Only the preauthorization id comes back from this response.
        /// </summary>
        public static LtoPaymentPreauthorizationResponse ToPaymentPreauthorizationResponse(this LtoPaymentPreauthorizationResponseDto dto)
        {
            if (dto is null) return null;

            return new LtoPaymentPreauthorizationResponse
            {
                PaymentPreauthorizationId = dto.PaymentPreauthorizationId
            };
        }

        /// <summary>
        /// StartDate.Date drops the time of day: 14:30 on a given day is sent as midnight of that
        /// same day. Enum.GetName sends the AgreementTypeRange member name rather than its number,
        /// and gives null if the value matches no named member. The card is converted through
        /// ToLtoPaymentCardDto, so a request without a card sends null.
        /// </summary>
        public static LtoPaymentPreauthorizationRequestDto ToLtoPaymentPreauthorizationRequestDto(this LtoPaymentPreauthorizationRequest request)
        {
            if (request is null) return null;

            var dto = new LtoPaymentPreauthorizationRequestDto
            {
                AccountId = request.AccountId,
                StartDate = request.StartDate.Date,
                ProductUsageDays = request.ProductUsageDays,
                ContactId = request.ContactId,
                CentreNumber = request.CentreNumber,
                AgreementType = Enum.GetName(typeof(AgreementTypeRange), request.AgreementType),
                PaymentCard = request.PaymentCard.ToLtoPaymentCardDto()
            };

            return dto;
        }

        /// <summary>
        /// Sends only the centre number and the payment provider reference for the card.
        /// </summary>
        public static LtoPaymentCardDto ToLtoPaymentCardDto(this LtoPaymentCard ltoPaymentCard)
        {
            if (ltoPaymentCard is null) return null;
            return new LtoPaymentCardDto
            {
                CentreNumber = ltoPaymentCard.CentreNumber,
                PaymentProviderReference = ltoPaymentCard.PaymentProviderReference
            };
        }

        /// <summary>
        /// Follows the same date truncation and agreement-name rules as the preauthorization
        /// request. It sends no card, and carries PreAuthorizationId and RecoverVat instead.
        /// </summary>
        public static LtoPaymentPurchaseRequestDto ToLtoPaymentPurchaseRequestDto(this LtoPaymentPurchaseRequest request)
        {
            if (request is null) return null;

            var dto = new LtoPaymentPurchaseRequestDto
            {
                AccountId = request.AccountId,
                StartDate = request.StartDate.Date,
                ProductUsageDays = request.ProductUsageDays,
                ContactId = request.ContactId,
                CentreNumber = request.CentreNumber,
                AgreementType = Enum.GetName(typeof(AgreementTypeRange), request.AgreementType),
                PreAuthorizationId = request.PreAuthorizationId,
                RecoverVat = request.RecoverVat
            };

            return dto;
        }
        
        /// <summary>
        /// CentreNumbers is assigned as is. The list type goes through the numeric enum cast in
        /// ToPaymentMethodsListTypeDto.
        /// </summary>
        public static GetPaymentMethodsRequestDto ToGetPaymentMethodsRequestDto(this GetPaymentMethodsRequest request)
        {
            if (request is null) return null;

            var dto = new GetPaymentMethodsRequestDto
            {
                CentreNumbers = request.CentreNumbers,
                ListType = request.ListType.ToPaymentMethodsListTypeDto()
            };

            return dto;
        }

        /// <summary>
        /// The provider type and the nullable HccType are cast by number into their DTO enums, and
        /// a null HccType stays null. The billing address goes through the null-tolerant mapper.
        /// The URLs, amount and captcha token are passed through unchanged.
        /// </summary>
        public static CreateHccSessionRequestDto ToHccSessionRequestDto(this CreateHccSessionRequest data)
        {
            if (data is null)
                return null;
            
            return new CreateHccSessionRequestDto
            {
                PaymentProviderId = data.PaymentProviderId,
                PaymentProviderType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentProviderTypeDto)data.PaymentProviderType,
                ReturnUrl = data.ReturnUrl,
                ErrorUrl = data.ErrorUrl,
                ExpiryUrl = data.ExpiryUrl,
                CentreNumber = data.CentreNumber,
                CardBillingAddressInfo = data.CardBillingAddressInfo.ToCardBillingAddressInfoDto(),
                HccType = (HccTypeDto?)data.HccType,
                IsSingleUseCard = data.IsSingleUseCard,
                Amount = data.Amount,
                CaptchaToken = data.CaptchaToken
            };
        }
    }
}
