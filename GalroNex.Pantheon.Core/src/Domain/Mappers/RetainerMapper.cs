/*
 * Turns retainer and bank-account DTOs from the API into models. A retainer configuration is
 * rebuilt with its field rules, each rule dictionary copied key by key into Field models through
 * ToFieldRules and ToField. A paged bank account response keeps its paging numbers and has its
 * results mapped by ToAvailableBankAccounts and materialized into a list. Unlike the sequence
 * mappers, ToFieldRules and the paged result do their work at once instead of lazily.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebitAndRetainers;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Maps Retainers from Dtos into Models and vice versa.
    /// </summary>
    public static class RetainerMapper
    {
        public static RetainerConfiguration ToRetainerConfiguration(
            this RetainerConfigurationDto retainerConfigurationDto)
        {
            // Both rule dictionaries go through ToFieldRules, so they are never null on the model
            // even when the DTO omits them; the other settings, MandatoryFields included, are
            // assigned as they are.
            return retainerConfigurationDto == null
                ? null
                : new RetainerConfiguration()
                {
                    CountryIsoCode = retainerConfigurationDto.CountryIsoCode,
                    AllowEitherAccountOrIban = retainerConfigurationDto.AllowEitherAccountOrIban,
                    IsIbanSupported = retainerConfigurationDto.IsIbanSupported,
                    ShouldValidate = retainerConfigurationDto.ShouldValidate,
                    MandatoryFields = retainerConfigurationDto.MandatoryFields,
                    FieldRules = retainerConfigurationDto.FieldRules.ToFieldRules(),
                    CorrespondentBankFieldRules = retainerConfigurationDto.CorrespondentBankFieldRules.ToFieldRules()
                };
        }

        public static Dictionary<string, Field> ToFieldRules(
            this Dictionary<string, FieldDto> fieldRulesDto)
        {
            if (fieldRulesDto == null)
            {
                return new Dictionary<string, Field>();
            }

            // The new dictionary uses the default string comparer rather than any comparer the
            // source dictionary had.
            var fields = new Dictionary<string, Field>();
            foreach (var fieldDto in fieldRulesDto)
            {
                // A null FieldDto value is kept as a null entry under its key, since ToField
                // returns null for it.
                fields.Add(fieldDto.Key, fieldDto.Value.ToField());
            }
            return fields;
        }

        public static Field ToField(this FieldDto fieldDto)
        {
            return fieldDto == null
                ? null
                : new Field
                {
                    ConfirmationRequired = fieldDto.ConfirmationRequired,
                    Description = fieldDto.Description,
                    DescriptionLink = fieldDto.DescriptionLink,
                    Hint = fieldDto.Hint,
                    Name = fieldDto.Name,
                    Required = fieldDto.Required,
                    ValidationRegex = fieldDto.ValidationRegex,
                    Visible = fieldDto.Visible,
                    SortOrder = fieldDto.SortOrder,
                    Values = fieldDto.Values.ToFieldValue(),
                    Placeholder = fieldDto.Placeholder
                };
        }

        public static PagedList<AvailableBankAccount> ToPagedAvailableBankAccounts(
            this PagedListDto<AvailableBankAccountDto> dtos)
        {
            // Results uses ?. so a null Results stays null instead of becoming an empty list;
            // otherwise the mapped accounts are materialized with ToList. Page, PageSize,
            // TotalPages and TotalCount are copied as they are.
            return dtos == null
                ? null
                : new PagedList<AvailableBankAccount>
                {
                    Page = dtos.Page,
                    PageSize = dtos.PageSize,
                    TotalPages = dtos.TotalPages,
                    TotalCount = dtos.TotalCount,
                    Results = dtos.Results?.ToAvailableBankAccounts().ToList()
                };
        }

        public static IEnumerable<AvailableBankAccount> ToAvailableBankAccounts(
            this IEnumerable<AvailableBankAccountDto> dtos)
        {
            // TypeId is nullable: null maps to default(AvailableBankAccountType), and any other
            // value is cast, so a TypeId of 2 becomes (AvailableBankAccountType)2.
            return dtos == null
                ? Enumerable.Empty<AvailableBankAccount>()
                : dtos.Select(a =>
                    new AvailableBankAccount
                    {
                        Id = a.Id,
                        AccountDisplayName = a.AccountDisplayName,
                        BankName = a.BankName,
                        TypeId = a.TypeId == null
                            ? default(AvailableBankAccountType)
                            : (AvailableBankAccountType) a.TypeId
                    });
        }
    }
}
