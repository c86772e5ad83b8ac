/*
 * Converts between API transfer objects and domain models for addresses, phone numbers, key
 * contacts, languages, key references, one-time passwords, document uploads, products, titles,
 * tax/VAT details and price modifiers. Each method is a stateless extension on its source type.
 * Single-object mappers return null for null input, while list mappers return an empty collection
 * so callers can enumerate without a null check. Phone number types pass through a pair of
 * ToPhoneNumberType overloads that translate between text and the PhoneNumberType enum. Some list
 * mappers build a list straight away with ToList, while others return a lazy Select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Security;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Models.Security;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    public static class CommonMapper
    {
        /// <summary>
        /// Copies the eight address fields one to one, and ToAddressDto below copies the same eight
        /// back. A field added to either type has to be added to both methods, or it is silently
        /// dropped on one direction of the trip.
        /// </summary>
        public static Models.Models.Common.Address ToAddress(this AddressDto dto)
        {
            return dto == null ? null : new Models.Models.Common.Address
            {
                AddressLine1 = dto.AddressLine1,
                AddressLine2 = dto.AddressLine2,
                AddressLine3 = dto.AddressLine3,
                City = dto.City,
                CountryIsoCode = dto.CountryIsoCode,
                CountyStateProvince = dto.CountyStateProvince,
                CountyStateProvinceId = dto.CountyStateProvinceId,
                Postcode = dto.Postcode,
            };
        }

        public static AddressDto ToAddressDto(this Models.Models.Common.Address address)
        {
            return address == null ? null : new AddressDto
            {
                AddressLine1 = address.AddressLine1,
                AddressLine2 = address.AddressLine2,
                AddressLine3 = address.AddressLine3,
                City = address.City,
                CountryIsoCode = address.CountryIsoCode,
                CountyStateProvince = address.CountyStateProvince,
                CountyStateProvinceId = address.CountyStateProvinceId,
                Postcode = address.Postcode
            };
        }

        /// <summary>
        /// dto.Type may be null here, because the string overload is an extension method and checks
        /// for null or empty itself before doing anything else.
        /// </summary>
        public static PhoneNumber ToPhoneNumber(this PhoneNumberDto dto)
        {
            return dto == null ? null : new PhoneNumber
            {
                Type = dto.Type.ToPhoneNumberType(),
                CountryIsoCode = dto.CountryIsoCode,
                TelephoneNumber = dto.TelephoneNumber
            };
        }

        public static PhoneNumberType ToPhoneNumberType(this string phoneNumberType)
        {
            if (string.IsNullOrEmpty(phoneNumberType))
            {
                return PhoneNumberType.Unknown;
            }

            // The input is lowered before the comparison, so "Mobile" and "MOBILE" behave alike. A
            // match happens only when the PhoneNumberDtoType constant is itself written in lower
            // case.
            switch (phoneNumberType.ToLowerInvariant())
            {
                case PhoneNumberDtoType.Mobile:
                    return PhoneNumberType.Mobile;
                case PhoneNumberDtoType.Home:
                    return PhoneNumberType.Home;
                case PhoneNumberDtoType.Business:
                    return PhoneNumberType.Business;
                case PhoneNumberDtoType.MainNumber:
                    return PhoneNumberType.MainNumber;
                case PhoneNumberDtoType.DirectInline:
                    return PhoneNumberType.DirectInline;
                case PhoneNumberDtoType.HomeTechnician:
                    return PhoneNumberType.HomeTechnician;
                case PhoneNumberDtoType.OfficeTechnician:
                    return PhoneNumberType.OfficeTechnician;

                // Any text that matches no known constant maps to Unknown instead of throwing an
                // exception.
                default:
                    return PhoneNumberType.Unknown;
            }
        }

        /// <summary>
        /// Reverse of the string overload. Unknown and any value not listed here both give an empty
        /// string, which the other overload turns back into Unknown, so Unknown survives a round
        /// trip.
        /// </summary>
        public static string ToPhoneNumberType(this PhoneNumberType phoneNumberType)
        {
            switch (phoneNumberType)
            {
                case PhoneNumberType.Unknown:
                    return string.Empty;
                case PhoneNumberType.Mobile:
                    return PhoneNumberDtoType.Mobile;
                case PhoneNumberType.Home:
                    return PhoneNumberDtoType.Home;
                case PhoneNumberType.Business:
                    return PhoneNumberDtoType.Business;
                case PhoneNumberType.MainNumber:
                    return PhoneNumberDtoType.MainNumber;
                case PhoneNumberType.DirectInline:
                    return PhoneNumberDtoType.DirectInline;
                case PhoneNumberType.HomeTechnician:
                    return PhoneNumberDtoType.HomeTechnician;
                case PhoneNumberType.OfficeTechnician:
                    return PhoneNumberDtoType.OfficeTechnician;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Select is lazy, so each element is mapped again every time the result is enumerated, and
        /// later changes to the source show up in it. A null element maps to a null entry because
        /// ToPhoneNumber returns null for null.
        /// </summary>
        public static IEnumerable<PhoneNumber> ToPhoneNumberList(this IEnumerable<PhoneNumberDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<PhoneNumber>() : dtos.Select(a => a.ToPhoneNumber());
        }

        /// <summary>
        /// Type is nullable here. A missing type gives a null Type string rather than an empty one,
        /// while Unknown gives an empty string; ToPhoneNumber reads both as Unknown.
        /// </summary>
        public static PhoneNumberDto ToPhoneNumberDto(this PhoneNumber number)
        {
            return number == null ? null : new PhoneNumberDto
            {
                Type = number.Type?.ToPhoneNumberType(),
                CountryIsoCode = number.CountryIsoCode,
                TelephoneNumber = number.TelephoneNumber,
            };
        }

        public static IEnumerable<PhoneNumberDto> ToPhoneNumberDtoList(this IEnumerable<PhoneNumber> numbers)
        {
            return numbers == null ? Enumerable.Empty<PhoneNumberDto>() : numbers.Select(a => a.ToPhoneNumberDto());
        }

        public static KeyContact ToKeyContact(this KeyContactDto dto)
        {
            // The role id is converted with an explicit enum cast, which does not check that the
            // number names a defined ContactRoleType member, so undefined numbers pass through
            // unchanged.
            return dto == null ? null : new KeyContact
            {
                ContactId = dto.ContactId,
                ContactRoleId = (global::GalroNex.Pantheon.Models.Models.Contacts.ContactRoleType)dto.ContactRoleId
            };
        }

        public static IEnumerable<KeyContact> ToKeyContactList(this IEnumerable<KeyContactDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<KeyContact>() : dtos.Select(a => a.ToKeyContact());
        }

        /// <summary>
        /// Unlike the phone number and key contact lists, this one is built straight away with
        /// ToList, so the result is a snapshot that does not change if the source changes later.
        /// </summary>
        public static IEnumerable<Language> ToLanguageList(this IEnumerable<LanguageDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<Language>() : dtos.Select(a => new Language
            {
                CultureName = a.CultureName,
                EnglishName = a.EnglishName,
                NativeName = a.NativeName,
                DisplayName = a.DisplayName,
                Lcid = a.Lcid,
                Id = a.Id
            }).ToList();
        }

        /// <summary>
        /// Lazy like the phone number list: the mapping runs again on each enumeration.
        /// </summary>
        public static IEnumerable<KeyReference> ToKeyReferenceList(this IEnumerable<KeyReferenceDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<KeyReference>() : dtos.Select(a => new KeyReference
            {
                Description = a.Description,
                KeyReferenceId = a.KeyReferenceId
            });
        }

        public static OneTimePasswordResponse ToOneTimePasswordResponse(this OneTimePasswordResponseDto dto)
        {
            return dto == null ? null : new OneTimePasswordResponse
            {
                Password = dto.Password,
                ValidUntil = dto.ValidUntil,
            };
        }

        public static DocumentUpload ToDocumentUpload(this DocumentUploadDto dto)
        {
            return dto == null ? null : new DocumentUpload { DocumentId = dto.DocumentId };
        }

        public static RoomConfiguration ToRoomConfiguration(this RoomConfigurationDto dto)
        {
            return dto == null ? null : new RoomConfiguration {Id = dto.Id, Name = dto.Name, ConfigurationKey = dto.ConfigurationKey, TranslationKey = dto.TranslationKey};
            }

        /// <summary>
        /// A null RoomConfigurations stays null instead of becoming empty, because of the
        /// null-conditional operator. When it is set, its elements go through ToRoomConfiguration
        /// lazily inside a product sequence that is itself lazy.
        /// </summary>
        public static IEnumerable<Product> ToProductList(this IEnumerable<ProductDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<Product>() : dtos.Select(a => new Product
            {
                Id = a.Id,
                Description = a.Description,
                DefaultRoomConfiguration = a.DefaultRoomConfiguration,
                Options = a.Options,
                ConfigurationKey = a.ConfigurationKey,
                TranslationKey = a.TranslationKey,
                RoomConfigurations = a.RoomConfigurations?.Select(b => b.ToRoomConfiguration())
            });
        }

        /// <summary>
        /// This is the one list mapper returning IList, so on null input it creates a new empty
        /// List rather than Enumerable.Empty, and callers get a list they can add to.
        /// </summary>
        public static IList<Title> ToTitleList(this IEnumerable<TitleDto> dtos)
        {
            return dtos == null ? new List<Title>() : dtos.Select(a => new Title
            {
                Id = a.Id,
                Name = a.Name,
                IsPublic = a.IsPublic
            }).ToList();
        }

        public static TaxVat ToTaxVat(this TaxVatDto dto)
        {
            return dto == null ? null : new TaxVat
            {
                Number = dto.Number,
                IsOptedOut = dto.IsOptedOut
            };
        }

        public static TaxVatDto ToTaxVatDto(this TaxVat taxVat)
        {
            return taxVat == null ? null : new TaxVatDto
            {
                Number = taxVat.Number,
                IsOptedOut = taxVat.IsOptedOut
            };
        }

        /// <summary>
        /// The type is converted with an unchecked enum cast, as in ToKeyContact. The result is
        /// built with ToList, so it is a snapshot of the source at the time of the call.
        /// </summary>
        public static IEnumerable<PriceModifier> ToPriceModifiers(this IEnumerable<PriceModifierDto> dtos)
        {
            return dtos == null ? Enumerable.Empty<PriceModifier>() : dtos.Select(a => new PriceModifier
            {
                Amount = a.Amount,
                PriceModifierType = (global::GalroNex.Pantheon.Models.Models.Enums.PriceModifierType)a.PriceModifierType,
                Percentage = a.Percentage
            }).ToList();
        }
    }
}
