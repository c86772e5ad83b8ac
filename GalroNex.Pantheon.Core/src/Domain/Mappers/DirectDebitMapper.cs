using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebitAndRetainers;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Maps the direct debit and bank-field transfer shapes to the app's models and back. Each
    /// mapper returns null for a null input; the direct debit type enums hold the same members and
    /// values.
    /// </summary>
    public static class DirectDebitMapper
    {
        public static IEnumerable<DirectDebitAccountCentre> ToDirectDebitCentres(this IEnumerable<DirectDebitAccountCentreDto> dtos)
            => dtos?.Select(ToDirectDebitAccountCentre).ToList();

        public static DirectDebitAccountCentre ToDirectDebitAccountCentre(this DirectDebitAccountCentreDto dto)
            => dto is null ? null : new DirectDebitAccountCentre
            {
                AccountId = dto.AccountId,
                ContactId = dto.ContactId,
                CustomerType = dto.CustomerType,
                CustomerTypeDescription = dto.CustomerTypeDescription,
                CentreNumber = dto.CentreNumber,
                CentreName = dto.CentreName,
                AccountName = dto.AccountName,
                Brand = dto.Brand,
                Language = dto.Language,
                Address = dto.Address.ToAddress(),
                AccountAddress = dto.AccountAddress.ToAddress(),
                DirectDebitType = (DirectDebitType)dto.DirectDebitType,
                CreditorName = dto.CreditorName,
                CreditorId = dto.CreditorId,
                FinancialAccountId = dto.FinancialAccountId,
                Centres = dto.Centres?.Select(ToDirectDebitCentre).ToList() ?? new List<DirectDebitCentre>()
            };

        public static DirectDebitCentre ToDirectDebitCentre(this DirectDebitCentreDto dto)
            => dto is null ? null : new DirectDebitCentre
            {
                CentreNumber = dto.CentreNumber,
                CentreName = dto.CentreName,
                Brand = dto.Brand,
                Language = dto.Language,
                Address = dto.Address.ToAddress(),
                DirectDebitType = (DirectDebitType)dto.DirectDebitType,
                CreditorName = dto.CreditorName,
                CreditorId = dto.CreditorId,
                FinancialAccountId = dto.FinancialAccountId
            };

        public static DirectDebitReference ToDirectDebitReference(this DirectDebitReferenceDto dto)
            => dto is null ? null : new DirectDebitReference
            {
                MandateReference = dto.MandateReference,
                ContactId = dto.ContactId,
                CentreNumber = dto.CentreNumber
            };

        public static DirectDebitMandate ToDirectDebitMandate(this DirectDebitMandateDto dto)
            => dto is null ? null : new DirectDebitMandate
            {
                DirectDebitMandateId = dto.DirectDebitMandateId,
                CustomerName = dto.CustomerName,
                MandateDate = dto.MandateDate,
                BankSortCode = dto.BankSortCode,
                BankCode = dto.BankCode,
                BankName = dto.BankName,
                BankAccountNumber = dto.BankAccountNumber,
                BankAccountName = dto.BankAccountName,
                BankBranchCode = dto.BankBranchCode,
                Iban = dto.Iban,
                SwiftCode = dto.SwiftCode,
                MandateReference = dto.MandateReference,
                NameOfPersonSigning = dto.NameOfPersonSigning,
                PositionOfPersonSigning = dto.PositionOfPersonSigning,
                PaymentStartDate = dto.PaymentStartDate,
                IsPaperless = dto.IsPaperless
            };

        public static IEnumerable<DirectDebitMandate> ToDirectDebitMandates(this IEnumerable<DirectDebitMandateDto> dtos)
            => dtos?.Select(ToDirectDebitMandate).ToList();

        public static DirectDebitGuarantee ToDirectDebitGuarantee(this DirectDebitGuaranteeDto dto)
            => dto is null ? null : new DirectDebitGuarantee { Guarantee = dto.Guarantee };

        public static DirectDebitFields ToDirectDebitFields(this DirectDebitFieldsDto dto)
            => dto is null ? null : new DirectDebitFields
            {
                CountryIsoCode = dto.CountryIsoCode,
                FieldRules = dto.FieldRules?.Select(f => new DirectDebitField { Name = f.Name, Description = f.Description, DescriptionLink = f.DescriptionLink, Hint = f.Hint, Required = f.Required, Visible = f.Visible, ConfirmationRequired = f.ConfirmationRequired, ValidationRegex = f.ValidationRegex, Placeholder = f.Placeholder, Value = f.Value, SortOrder = f.SortOrder }).ToList(),
                AllowEitherAccountOrIban = dto.AllowEitherAccountOrIban,
                IsIbanSupported = dto.IsIbanSupported,
                MandatoryFields = dto.MandatoryFields,
                ShouldValidate = dto.ShouldValidate
            };

        public static ValidationResponse ToValidationResponse(this ValidationResponseDto dto)
            => dto is null ? null : new ValidationResponse
            {
                IsValid = dto.IsValid,
                Errors = dto.Errors?.Select(e => new ValidationError { Code = e.Code, Message = e.Message }).ToList(),
                BankData = dto.BankData is null ? null : new BankData
                {
                    SwiftCode = dto.BankData.SwiftCode,
                    Branch = dto.BankData.Branch,
                    BankName = dto.BankData.BankName,
                    Country = dto.BankData.Country,
                    AccountNumber = dto.BankData.AccountNumber,
                    BankCode = dto.BankData.BankCode,
                    BankBranchCode = dto.BankData.BankBranchCode,
                    BankAddress = dto.BankData.BankAddress.ToAddress(),
                    Email = dto.BankData.Email
                }
            };

        public static IEnumerable<FieldValue> ToFieldValue(this IEnumerable<DirectDebitFieldValueDto> dtos)
            => dtos?.Select(v => new FieldValue { Id = v.Id, TranslatedName = v.TranslatedName, TranslatedDescription = v.TranslatedDescription }).ToList();

        public static DirectDebitReferenceRequestDto ToDirectDebitReferenceRequestDto(this DirectDebitReferenceRequest model)
            => model is null ? null : new DirectDebitReferenceRequestDto { CentreNumber = model.CentreNumber };

        public static DirectDebitMandateDto ToDirectDebitMandateDto(this DirectDebitMandate model)
            => model is null ? null : new DirectDebitMandateDto
            {
                DirectDebitMandateId = model.DirectDebitMandateId,
                CustomerName = model.CustomerName,
                MandateDate = model.MandateDate,
                BankSortCode = model.BankSortCode,
                BankCode = model.BankCode,
                BankName = model.BankName,
                BankAccountNumber = model.BankAccountNumber,
                BankAccountName = model.BankAccountName,
                BankBranchCode = model.BankBranchCode,
                Iban = model.Iban,
                SwiftCode = model.SwiftCode,
                MandateReference = model.MandateReference,
                NameOfPersonSigning = model.NameOfPersonSigning,
                PositionOfPersonSigning = model.PositionOfPersonSigning,
                PaymentStartDate = model.PaymentStartDate,
                IsPaperless = model.IsPaperless
            };

        public static DirectDebitMandateRequestDto ToDirectDebitMandateRequestDto(this DirectDebitMandateRequest model)
            => model is null ? null : new DirectDebitMandateRequestDto
            {
                CentreNumber = model.CentreNumber,
                CountryIsoCode = model.CountryIsoCode,
                DirectDebit = model.DirectDebit.ToDirectDebitMandateDto()
            };

        public static DirectDebitMandateMultipleRequestDto ToDirectDebitMandateMultipleRequestDto(this DirectDebitMandateMultipleRequest model)
            => model is null ? null : new DirectDebitMandateMultipleRequestDto
            {
                Accounts = model.Accounts?.Select(a => new DirectDebitMultipleAccountDto
                {
                    CentreNumber = a.CentreNumber,
                    PrimaryFinancialAccountId = a.PrimaryFinancialAccountId,
                    AccountId = a.AccountId,
                    ContactId = a.ContactId
                }).ToList(),
                CountryIsoCode = model.CountryIsoCode,
                DirectDebitType = (DirectDebitTypeDto)model.DirectDebitType,
                DirectDebit = model.DirectDebit.ToDirectDebitMandateDto()
            };

        public static DirectDebitValidationRequestDto ToDirectDebitValidationRequestDto(this DirectDebitValidationRequest model)
            => model is null ? null : new DirectDebitValidationRequestDto
            {
                CountryIsoCode = model.CountryIsoCode,
                Fields = model.Fields?.Select(f => new DirectDebitFieldDto { Name = f.Name }).ToList(),
                ValidationType = model.ValidationType.ToString()
            };

        public static ValidationRequestDto ToValidationRequestDto(this ValidationRequest model)
            => model is null ? null : new ValidationRequestDto
            {
                CountryIsoCode = model.CountryIsoCode,
                Fields = model.Fields?.Select(ToFieldDto).ToList(),
                PaymentOrigin = model.PaymentOrigin?.ToString(),
                ValidationType = model.ValidationType.ToString()
            };

        public static FieldDto ToFieldDto(this Field model)
            => model is null ? null : new FieldDto
            {
                Name = model.Name,
                Description = model.Description,
                DescriptionLink = model.DescriptionLink,
                Hint = model.Hint,
                Required = model.Required,
                Visible = model.Visible,
                ConfirmationRequired = model.ConfirmationRequired,
                ValidationRegex = model.ValidationRegex,
                Placeholder = model.Placeholder,
                Value = model.Value,
                SortOrder = model.SortOrder
            };
    }
}
