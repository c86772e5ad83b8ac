/*
 * Maps back-end DTOs for countries, states, fiscal status types and the country found from an IP
 * address into app models, using extension methods. For countries, ToCountryList is the entry
 * point: for each country it calls RemoveFlagImage to get the flag name, ToCountryOptions to get
 * the options and ToCurrencyFormat to get the number format. ToFiscalStatusTypeList nests in the
 * same way. It builds each type's extended data fields through ToFiscalStatusExtendedDataList,
 * which in turn builds each field's options through ToFiscalStatusFieldOptionList. The methods
 * share no state and can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using FiscalStatusTypeModel = GalroNex.Pantheon.Models.Models.FiscalStatus.FiscalStatusType;
using CountryFromIpModel = GalroNex.Pantheon.Models.Models.Common.CountryFromIp;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Extension methods that turn back-end country, state, currency-format, fiscal-status and
    /// IP-country DTOs into app models; a null input gives an empty list or null, never an
    /// exception.
    /// </summary>
    public static class CountriesMapper
    {
        /// <summary>
        /// Builds one Country per DTO, keeping the input order and any duplicates. A DTO's Options
        /// or CurrencyFormatting may be null, and each is still handed to its extension method. An
        /// extension call on a null receiver still runs, and the method's null check returns null
        /// for that member instead of failing.
        /// </summary>
        public static IEnumerable<Country> ToCountryList(this IEnumerable<CountryDto> dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<Country>();
            }

            // ToList runs the projection once here, so callers that enumerate several times do not
            // rebuild the models.
            return dtos.Select(a => new Country
            {
                DialCode = a.DialCode, 
                IsoCodeThreeLetter = a.IsoCodeThreeLetter,
                Name = a.Name,
                FlagImageName = a.RemoveFlagImage(),
                CurrencyId = a.CurrencyId,
                Options = a.Options.ToCountryOptions(),
                CurrencyFormat = a.CurrencyFormatting.ToCurrencyFormat()
            }).ToList();
        }

        /// <summary>
        /// Copies every separator, group size and pattern number unchanged; no range checks are
        /// done on them here.
        /// </summary>
        public static CurrencyFormatParams ToCurrencyFormat(this CurrencyFormatParamsDto dto)
        {
            // This is the path taken for a country whose CurrencyFormatting is missing, so that
            // Country ends up with a null CurrencyFormat rather than a default format.
            if (dto is null)
            {
                return null;
            }

            return new CurrencyFormatParams
            {
                CurrencyDecimalDigits = dto.CurrencyDecimalDigits,
                CurrencyDecimalSeparator = dto.CurrencyDecimalSeparator,
                CurrencyGroupSeparator = dto.CurrencyGroupSeparator,
                CurrencyGroupSizes = dto.CurrencyGroupSizes,
                CurrencyNegativePatternNumber = dto.CurrencyNegativePatternNumber,
                CurrencyPositivePatternNumber = dto.CurrencyPositivePatternNumber
            };
        }

        public static IEnumerable<State> ToStateList(this IEnumerable<StateDto> dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<State>();
            }

            // States are projected one to one in input order, and nothing is filtered by country
            // here. Callers wanting one country's states must pass only those or filter afterwards
            // on CountryIsoNumber or CountryIsoCodeThreeLetter.
            return dtos.Select(a => new State
            {
                Id = a.Id,
                StateName = a.StateName,
                CountryIsoNumber = a.CountryIsoNumber,
                CountryIsoCodeThreeLetter = a.CountryIsoCodeThreeLetter,
                StateCode = a.StateCode
            }).ToList();
        }

        /// <summary>
        /// Copies nine flags one to one. ShouldHideFlag is not among the copied values, because
        /// RemoveFlagImage reads it straight from the DTO.
        /// </summary>
        public static CountryOptions ToCountryOptions(this CountryOptionsDto dto)
        {
            if (dto is null)
            {
                return null;
            }
            return new CountryOptions
            {
                IsStateMandatory = dto.IsStateMandatory,
                CanBookOnline = dto.CanBookOnline,
                IsCustomerAccountManagementEnabled = dto.IsCustomerAccountManagementEnabled,
                IsMandatoryLocalInvoiceLanguage = dto.IsMandatoryLocalInvoiceLanguage,
                IsPostCodeMandatory = dto.IsPostCodeMandatory,
                IsStatementOfAccountEnabled = dto.IsStatementOfAccountEnabled,
                IsTransactionHistoryEnabled = dto.IsTransactionHistoryEnabled,
                StatementBalancePaymentEnabled = dto.StatementBalancePaymentEnabled,
                InternationalPaymentSupported = dto.InternationalPaymentSupported
            };
        }

        /// <summary>
        /// Returns null only for a null DTO, and an empty string when the flag is hidden or there
        /// is no two-letter code, so the view can tell "no country" apart from "no flag".
        /// </summary>
        public static string RemoveFlagImage(this CountryDto dto)
        {
            if (dto is null)
            {
                return null;
            }
            
            // ShouldHideFlag is nullable through Options, and "is true" counts both null and false
            // as showing the flag.
            if (dto.Options?.ShouldHideFlag is true)
            {
                // For example, a DTO with ShouldHideFlag true and IsoCodeTwoLetter "DE" still
                // returns an empty string here, because hiding wins over the code.
                return string.Empty;
            }

            // The code is lower-cased before ToFlagImageName, so "DE" and "de" give the same image
            // name.
            return dto.IsoCodeTwoLetter?.ToLowerInvariant().ToFlagImageName() ?? string.Empty;
        }

        public static IEnumerable<FiscalStatusTypeModel> ToFiscalStatusTypeList(this IEnumerable<FiscalStatusTypeDto> dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<FiscalStatusTypeModel>();
            }

            // ExtendedDataFields is always a list, never null. A null DTO collection comes back
            // from ToFiscalStatusExtendedDataList as an empty sequence, and ToList turns that into
            // a new empty list. TaxNumberSettingOverrideId is converted with an explicit enum
            // cast. Such a cast goes by numeric value and does not check that the value is a named
            // member, so an unknown number is kept as that number.
            return dtos.Select(a => new FiscalStatusTypeModel
            {
                Id = a.Id, 
                Code = a.Code,
                Description = a.Description,
                ExtendedDataKey = a.ExtendedDataKey,
                IsDefaultForCountry = a.IsDefaultForCountry,
                IsDefaultForForeignCountry = a.IsDefaultForForeignCountry,
                ExtendedDataFields = a.ExtendedDataFields.ToFiscalStatusExtendedDataList().ToList(),
                TaxNumberSettingOverrideId = (global::GalroNex.Pantheon.Models.Models.Common.TaxNumberSetting)a.TaxNumberSettingOverrideId,
                SkipTaxNumberValidation = a.SkipTaxNumberValidation,
            }).ToList();
        }

        public static IEnumerable<ExtendedDataField> ToFiscalStatusExtendedDataList(
            this IEnumerable<ExtendedDataFieldDto> dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<ExtendedDataField>();
            }

            // ExtendedDataControlType is converted through ToEnum from the common extensions.
            // FieldOptions is handled like ExtendedDataFields in ToFiscalStatusTypeList, so a
            // field with no options from the back end gets an empty list.
            return dtos.Select(a => new ExtendedDataField
            {
                Id = a.Id,
                Key = a.Key,
                FieldName = a.FieldName,
                Description = a.Description, 
                RegExp = a.RegExp,
                UseOption = a.UseOption,
                MaximumItems = a.MaximumItems,
                IsMandatory = a.IsMandatory,
                ExtendedDataIsOptionalWithVAT = a.ExtendedDataIsOptionalWithVAT,
                ExtendedDataControlType = a.ExtendedDataControlType.ToEnum(),
                FieldOptions = a.FieldOptions.ToFiscalStatusFieldOptionList().ToList()
            }).ToList();
        }

        public static IEnumerable<ExtendedDataFieldOption> ToFiscalStatusFieldOptionList(
            this IEnumerable<ExtendedDataFieldOptionDto> dtos)
        {
            if (dtos is null)
            {
                return Enumerable.Empty<ExtendedDataFieldOption>();
            }

            // Options keep the order the back end sends, and that becomes the order of each
            // field's FieldOptions list.
            return dtos.Select(a => new ExtendedDataFieldOption
            {
                Id = a.Id,
                Key = a.Key,
                FieldName = a.FieldName, 
                OptionValue = a.OptionValue,
                OptionCode = a.OptionCode
            }).ToList();
        }

        public static CountryFromIpModel ToCountryFromIp(this CountryFromIpDto dto)
        {
            if (dto is null)
            {
                return null;
            }

            // Only four values are carried over from the DTO, and no flag name or options are
            // derived for this model as they are for Country.
            return new CountryFromIpModel
            {
                Id = dto.Id,
                CountryIsoNumber = dto.CountryIsoNumber,
                IsoCodeThreeLetter = dto.IsoCodeThreeLetter, 
                StateName = dto.StateName,
            };
        }
    }
}
