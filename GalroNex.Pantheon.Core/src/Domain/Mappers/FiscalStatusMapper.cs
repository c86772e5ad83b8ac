/*
 * Converts fiscal-status data between the API's DTO types and the domain models, one static
 * extension method per shape. ToFiscalStatus builds the whole graph: it maps type lists through
 * CountriesMapper and extended-data fields through ToExtendedDataField, which in turn maps each
 * field's options through ToExtendedDataFieldOption. Single objects map null to null, while
 * collection mappers map null to an empty sequence. Tax-number validation maps in both directions:
 * the request goes from model to DTO and the response comes back from DTO to model.
 * ToExtendedDataControlType separately turns DTO enum member names into domain control types.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class FiscalStatusMapper
    {
        public static FiscalStatus ToFiscalStatus(this FiscalStatusDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            // ExtendedDataFields is never null here, because ToExtendedDataField returns an empty
            // sequence for null input. The TaxNumberSetting cast copies the underlying number, so
            // members are matched by value, not by name.
            return new FiscalStatus
            {
                CountryIsoCode = dto.CountryIsoCode,
                IsMandatory = dto.IsMandatory,
                Name = dto.Name,
                ExtendedDataKey = dto.ExtendedDataKey,
                Types = CountriesMapper.ToFiscalStatusTypeList(dto.Types).ToList(),
                ExtendedDataFields = ToExtendedDataField(dto.ExtendedDataFields).ToList(),
                TaxNumberSetting = (global::GalroNex.Pantheon.Models.Models.Common.TaxNumberSetting)dto.TaxNumberSetting,
                RecoverVat = dto.RecoverVat
            };
        }

        public static IEnumerable<ExtendedDataField> ToExtendedDataField(this IEnumerable<ExtendedDataFieldDto> dtos)
        {
            // Returning an empty sequence instead of null lets callers call ToList on the result
            // without a null check.
            if (dtos == null)
            {
                return Enumerable.Empty<ExtendedDataField>();
            }

            // ToList runs the projection immediately, so the result is a finished list rather than
            // a lazy query over the DTOs. Each field's options are mapped by
            // ToExtendedDataFieldOption, and its control type goes through ToEnumeration.
            return dtos.Select(a =>
              new ExtendedDataField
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
                  ExtendedDataControlType = a.ExtendedDataControlType.ToEnumeration<ExtendedDataControlType>(),
                  FieldOptions = ToExtendedDataFieldOption(a.FieldOptions).ToList()
              }).ToList();
        }

        public static IEnumerable<ExtendedDataFieldOption> ToExtendedDataFieldOption(this IEnumerable<ExtendedDataFieldOptionDto> dtos)
        {
            if (dtos == null)
            {
                return Enumerable.Empty<ExtendedDataFieldOption>();
            }

            // A null FieldOptions on a field DTO reaches the check above and becomes an empty list
            // on the model.
            return dtos.Select(a =>
                new ExtendedDataFieldOption
                {
                    Id = a.Id,
                    Key = a.Key,
                    FieldName = a.FieldName,
                    OptionValue = a.OptionValue,
                    OptionCode = a.OptionCode
                }).ToList();
        }

        /// <summary>
        /// Unlike the other mappers, this one goes from model to DTO, to build the outgoing
        /// validation request. A null model yields null.
        /// </summary>
        public static TaxNumberValidationRequestDto ToTaxNumberValidationRequestDto(this TaxNumberValidationRequest model)
        {
            if (model == null)
            {
                return null;
            }

            return new TaxNumberValidationRequestDto
            {
                CentreNumber = model.CentreNumber,
                CountryIsoCode = model.CountryIsoCode,
                StateId = model.StateId,
                VatNumber = model.VatNumber,
                FiscalStatusTypeId = model.FiscalStatusTypeId
            };
        }

        /// <summary>
        /// Copies the validation result fields as they are, with no interpretation of ErrorCode.
        /// </summary>
        public static TaxNumberValidationResponse ToTaxNumberValidationResponse(this TaxNumberValidationResponseDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new TaxNumberValidationResponse
            {
                ErrorCode = dto.ErrorCode,
                ErrorMessage = dto.ErrorMessage,
                IsValid = dto.IsValid
            };
        }

        public static FiscalStatusTypesConfiguration ToFiscalStatusTypesConfiguration(this FiscalStatusTypesConfigurationDto dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new FiscalStatusTypesConfiguration
            {
                FiscalCodesInsideCountry = dto.FiscalCodesInsideCountry,
                FiscalCodesOutsideCountry = dto.FiscalCodesOutsideCountry
            };
        }

        public static ExtendedDataControlType ToExtendedDataControlType(string name)
        {
            // The cases use nameof, so they follow any rename of the DTO enum members. For
            // example, "EMELDSTANDALONE" gives JourneyDetailsCard. A null, an empty string or
            // differently cased text matches no case, because string switches compare ordinally,
            // so it falls to Unknown.
            switch (name)
            {
                case nameof(ExtendedDataControlTypeDto.EWELCOMEMESSAGE):
                    return ExtendedDataControlType.Welcome;
                case nameof(ExtendedDataControlTypeDto.EMELDDIALOG):
                    return ExtendedDataControlType.JourneyDetailsDialog;
                case nameof(ExtendedDataControlTypeDto.EMELDSTANDALONE):
                    return ExtendedDataControlType.JourneyDetailsCard;
                default:
                    return ExtendedDataControlType.Unknown;
            }
        }
    }
}
