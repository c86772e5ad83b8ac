/*
 * Converts service-settings data between API DTOs and domain models. CCA configurations and
 * contacts, MFA configurations and mail-forwarding addresses are mapped in both directions.
 * Service countries, greetings, call-log searches, sale status requests and provisioning responses
 * are mapped one way only. The list mappers turn a null source into an empty list, while the
 * single-item mappers return null for a null source, so a null element becomes a null entry in the
 * list. The country, centre and service mappers pass context downward: a country or centre is
 * expanded when it is the only one among its siblings, and each service receives its centre's
 * number and name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Models.ServiceSettings;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Mapper for various service settings methods. This includes i.e. calls, greetings, etc.
    /// </summary>
    public static class ServiceSettingsMapper
    {
        /// <summary>
        /// Maps the ConfigurableServiceCountryDto to a new List&lt;ConfigurableServiceCountry&gt; 
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        /// <returns><see cref="ConfigurableServiceCountry"/> list</returns> 
        public static List<ConfigurableServiceCountry> ToConfigurableServiceCountryList(this IEnumerable<ConfigurableServiceCountryDto> dtos)
        {
            // A null sequence gives an empty list rather than null, so callers can iterate the
            // result without a null check.
            if (dtos == null)
            {
                return new List<ConfigurableServiceCountry>();
            }

            // isSingleItem is true only when the whole sequence holds exactly one DTO. For
            // example, one country gives IsExpanded true, while three countries give false for
            // each of them. The count is taken inside the selector, once per element.
            var serviceCountries = dtos.Select(c => ToConfigurableServiceCountry(c, dtos.Count() == 1)).ToList();

            return serviceCountries;
        }

        /// <summary>
        /// Maps the CcaConfigurationDto to a new List&lt;CcaConfiguration&gt;. 
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        /// <returns><see cref="CcaConfiguration"/> list.</returns>
        public static List<CcaConfiguration> ToCcaConfigurationList(this IEnumerable<CcaConfigurationDto> dtos)
        {
            // Order and count follow the source, and a null element becomes a null entry because
            // ToCcaConfiguration returns null for it.
            return dtos?.Select(c => c.ToCcaConfiguration()).ToList() ?? new List<CcaConfiguration>();
        }

        /// <summary>
        /// Maps the GreetingDto to a new List&lt;Greeting&gt;. 
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        /// <returns><see cref="Greeting"/> list.</returns>
        public static List<Greeting> ToGreetingList(this IEnumerable<GreetingDto> dtos)
        {
            // Mirrors ToCcaConfigurationList: an empty list for a null source, and a null entry
            // for each null element.
            return dtos?.Select(c => c.ToGreeting()).ToList() ?? new List<Greeting>();
        }

        /// <summary>
        /// Maps the ConfigurableServiceCountryDto to a new ConfigurableServiceCountry
        /// </summary>
        /// <param name="serviceCountryDto">The service country dto.</param>
        /// <param name="isSingleItem">if set to <c>true</c> [is single item].</param>
        /// <returns><see cref="ConfigurableServiceCountry"/>.</returns>
        public static ConfigurableServiceCountry? ToConfigurableServiceCountry(
            this ConfigurableServiceCountryDto serviceCountryDto, bool isSingleItem)
        {
            // Returning null instead of throwing lets ToConfigurableServiceCountryList carry null
            // elements through as null entries.
            if (serviceCountryDto == null)
            {
                return null;
            }

            // ConfigurableServiceCentres stays null when the DTO's collection is null. Otherwise
            // each centre is expanded only when it is this country's sole centre; for a country
            // with two centres, both get IsExpanded false.
            return new ConfigurableServiceCountry
            {
                IsoCodeThreeLetter = serviceCountryDto.IsoCodeThreeLetter,
                Name = serviceCountryDto.Name,
                ConfigurableServiceCentres = serviceCountryDto.ConfigurableServiceCentres?.Select(c =>
                    ToConfigurableServiceCentre(c, serviceCountryDto.ConfigurableServiceCentres?.Count() == 1)).ToList(),
                IsExpanded = isSingleItem
            };
        }

        /// <summary>
        /// Maps the ConfigurableServiceCentreDto to a new ConfigurableServiceCentre
        /// </summary>
        /// <param name="serviceCentreDto">The service centre dto.</param>
        /// <param name="isSingleItem">if set to <c>true</c> [is single item].</param>
        /// <returns><see cref="ConfigurableServiceCentre"/>.</returns>
        public static ConfigurableServiceCentre? ToConfigurableServiceCentre(
            this ConfigurableServiceCentreDto serviceCentreDto, bool isSingleItem)
        {
            // A null centre DTO yields a null entry in the parent country's centre list.
            if (serviceCentreDto == null)
            {
                return null;
            }

            // Each service is given the centre's number and name, so a service object carries its
            // centre's identity without needing the centre itself. A null ConfigurableServices
            // collection stays null.
            return new ConfigurableServiceCentre
            {
                CentreNumber = serviceCentreDto.CentreNumber,
                Name = serviceCentreDto.Name,
                ConfigurableServices = serviceCentreDto.ConfigurableServices?.Select(c =>
                    ToConfigurableService(c, serviceCentreDto.CentreNumber, serviceCentreDto.Name)).ToList(),
                IsExpanded = isSingleItem
            };
        }

        /// <summary>
        /// Maps the ConfigurableServiceDto to a new ConfigurableService
        /// </summary>
        /// <param name="serviceDto">The service dto.</param>
        /// <param name="centreNumber">The centre number.</param>
        /// <param name="centreName">Name of the centre.</param>
        /// <returns><see cref="ConfigurableService"></see>.</returns>
        public static ConfigurableService? ToConfigurableService(this ConfigurableServiceDto serviceDto, int centreNumber,
            string centreName)
        {
            // A null service DTO yields a null entry in the centre's service list.
            if (serviceDto == null)
            {
                return null;
            }

            // ConfigurableServiceType is converted by a numeric enum cast, so the DTO and model
            // enums must keep the same underlying values. A number with no matching member still
            // converts without an error.
            return new ConfigurableService
            {
                Name = serviceDto.Name,
                Description = serviceDto.Description,
                ConfigurableServiceType = (global::GalroNex.Pantheon.Models.Models.ServiceSettings.ConfigurableServiceType)serviceDto.ConfigurableServiceType,
                Count = serviceDto.Count,
                CentreNumber = centreNumber,
                CentreName = centreName
            };
        }

        /// <summary>
        /// Maps the CcaConfigurationDto to a new CcaConfiguration.
        /// </summary>
        /// <param name="configurationDto">The configuration dto.</param>
        /// <returns><see cref="CcaConfiguration"/>.</returns>
        public static CcaConfiguration? ToCcaConfiguration(this CcaConfigurationDto configurationDto)
        {
            // A null DTO gives null; ToCcaConfigurationList relies on this to produce null
            // entries.
            if (configurationDto == null)
            {
                return null;
            }

            // Every scalar field is copied unchanged. A null contact collection stays null, and
            // otherwise each contact is mapped through ToCcaContactConfiguration into a
            // materialised list.
            return new CcaConfiguration
            {
                Id = configurationDto.Id,
                DdiNumber = configurationDto.DdiNumber,
                Greeting = configurationDto.Greeting,
                CompanyName = configurationDto.CompanyName,
                ShortDescription = configurationDto.ShortDescription,
                Website = configurationDto.Website,
                CcaContactConfigurations = configurationDto.CcaContactConfigurations
                    ?.Select(c => c.ToCcaContactConfiguration()).ToList(),
                ProductTypeId = configurationDto.ProductTypeId,
                ServiceConfigurationType = configurationDto.ServiceConfigurationType,
                ServicePlan = configurationDto.ServicePlan,
                MaximumNumberOfContacts = configurationDto.MaximumNumberOfContacts,
                SpecialInstructions = configurationDto.SpecialInstructions
            };
        }

        /// <summary>
        /// Maps the CcaContactConfigurationDto to a new CcaContactConfiguration.
        /// </summary>
        /// <param name="ccaContactConfigurationDto">The CCA contact configuration dto.</param>
        /// <returns><see cref="CcaContactConfiguration"/>.</returns>
        public static CcaContactConfiguration? ToCcaContactConfiguration(this
            CcaContactConfigurationDto ccaContactConfigurationDto)
        {
            // A null contact DTO gives a null entry in the configuration's contact list.
            if (ccaContactConfigurationDto == null)
            {
                return null;
            }

            // IsMobilePhoneType is true only when the DTO's phone type equals the mobile value
            // produced by ToPhoneNumberType, so every other value maps to false. A null AnswerMode
            // becomes default(AnswerModeType), the enum's zero value. IsCustomInstructionVoicemail
            // is true when CustomInstructions is Voicemail and also when it is null, so only
            // another value such as Dialog gives false.
            return new CcaContactConfiguration
            {
                Id = ccaContactConfigurationDto.Id,
                ContactId = ccaContactConfigurationDto.ContactId,
                EmailAddress = ccaContactConfigurationDto.EmailAddress,
                PersonalName = new PersonalName(ccaContactConfigurationDto.FirstName, ccaContactConfigurationDto.LastName),
                JobTitle = ccaContactConfigurationDto.JobTitle,
                PrimaryPhoneNumber = ccaContactConfigurationDto.PrimaryPhoneNumber.ToPhoneNumber(),
                IsMobilePhoneType = ccaContactConfigurationDto.PhoneNumberType ==
                                PhoneNumberType.Mobile.ToPhoneNumberType(),
                AnswerMode = ccaContactConfigurationDto.AnswerMode == null ? default : (AnswerModeType)ccaContactConfigurationDto.AnswerMode,
                IsCustomInstructionVoicemail = ccaContactConfigurationDto.CustomInstructions == null ||
                ccaContactConfigurationDto.CustomInstructions == CustomInstructionTypeDto.Voicemail
            };
        }

        /// <summary>
        /// Maps the GreetingDto to a new Greeting.
        /// </summary>
        /// <param name="greetingDto">The greetingDto.</param>
        /// <returns><see cref="Greeting"/>.</returns>
        public static Greeting? ToGreeting(this GreetingDto greetingDto)
        {
            // A null greeting DTO gives a null entry in ToGreetingList's result.
            if (greetingDto == null)
            {
                return null;
            }

            // Only the id and description are carried over.
            return new Greeting
            {
                Id = greetingDto.Id,
                GreetingDescription = greetingDto.GreetingDescription
            };
        }

        /// <summary>
        /// Maps the CcaConfiguration to a new CcaConfigurationDto.
        /// </summary>
        /// <param name="configuration"><see cref="CcaConfiguration"/>.</param>
        /// <returns>The configuration dto.</returns>
        public static CcaConfigurationDto? ToCcaConfigurationDto(this CcaConfiguration configuration)
        {
            // A null model gives null, which matches the inbound ToCcaConfiguration.
            if (configuration == null)
            {
                return null;
            }

            // Unlike the inbound mapping, CcaContactConfigurations here is a deferred Select with
            // no ToList, so the contacts are mapped again each time the DTO's sequence is
            // enumerated. A null collection stays null.
            return new CcaConfigurationDto
            {
                Id = configuration.Id,
                DdiNumber = configuration.DdiNumber,
                Greeting = configuration.Greeting,
                CompanyName = configuration.CompanyName,
                ShortDescription = configuration.ShortDescription,
                Website = configuration.Website,
                CcaContactConfigurations = configuration.CcaContactConfigurations
                    ?.Select(c => c.ToCcaContactConfigurationDto()),
                ProductTypeId = configuration.ProductTypeId,
                ServiceConfigurationType = configuration.ServiceConfigurationType,
                ServicePlan = configuration.ServicePlan,
                MaximumNumberOfContacts = configuration.MaximumNumberOfContacts,
                SpecialInstructions = configuration.SpecialInstructions
            };
        }

        /// <summary>
        /// Maps the CcaContactConfiguration to a new CcaContactConfigurationDto.
        /// </summary>
        /// <param name="contactConfiguration">The CCA contact configuration.</param>
        /// <returns><see cref="CcaContactConfigurationDto"/>.</returns>
        public static CcaContactConfigurationDto? ToCcaContactConfigurationDto(
            this CcaContactConfiguration contactConfiguration)
        {
            // A null contact model gives a null element in the outbound contact sequence.
            if (contactConfiguration == null)
            {
                return null;
            }

            // The phone type becomes one of only two values, mobile or landline, chosen by
            // IsMobilePhoneType. AnswerMode is converted by a numeric cast. CustomInstructions is
            // set only when AnswerMode is CustomInstructions: Voicemail when the flag is true,
            // otherwise Dialog. Every other answer mode sends null. For example, an inbound DTO
            // with mode CustomInstructions and null instructions maps to a voicemail flag of true,
            // and on the way back that becomes Voicemail.
            return new CcaContactConfigurationDto
            {
                Id = contactConfiguration.Id,
                ContactId = contactConfiguration.ContactId,
                EmailAddress = contactConfiguration.EmailAddress,
                FirstName = contactConfiguration.PersonalName.FirstName,
                LastName = contactConfiguration.PersonalName.LastName,
                JobTitle = contactConfiguration.JobTitle,
                PrimaryPhoneNumber = contactConfiguration.PrimaryPhoneNumber.ToPhoneNumberDto(),
                PhoneNumberType = contactConfiguration.IsMobilePhoneType
                    ? PhoneNumberType.Mobile.ToPhoneNumberType()
                    : PhoneNumberType.Landline.ToPhoneNumberType(),
                AnswerMode = (AnswerModeTypeDto)contactConfiguration.AnswerMode,
                CustomInstructions = contactConfiguration.AnswerMode == AnswerModeType.CustomInstructions
                    ? contactConfiguration.IsCustomInstructionVoicemail
                        ? CustomInstructionTypeDto.Voicemail
                        : CustomInstructionTypeDto.Dialog
                    : (CustomInstructionTypeDto?)null // This is needed by compiler
            };
        }

        /// <summary>
        /// Maps a new SearchCallLogsRequestDto.
        /// </summary>
        /// <param name="searchCallLogsRequest">The SearchCallLogsRequest.</param>
        /// <returns><see cref="SearchCallLogsRequestDto"/>.</returns>
        public static SearchCallLogsRequestDto ToSearchCallLogsRequestDto(this SearchCallLogsRequest searchCallLogsRequest)
        {
            // A null request gives null rather than an empty request DTO.
            if (searchCallLogsRequest == null)
            {
                return null;
            }

            // All search and paging values are copied unchanged, with no range or date-order
            // checks. SortDirection is converted by a numeric cast to the DTO enum, so both enums
            // must keep the same underlying values.
            return new SearchCallLogsRequestDto
            {
                CallerName = searchCallLogsRequest.CallerName,
                ContactFirstName = searchCallLogsRequest.ContactFirstName,
                ContactLastName = searchCallLogsRequest.ContactLastName,
                FromDate = searchCallLogsRequest.FromDate,
                Page = searchCallLogsRequest.Page,
                PageSize = searchCallLogsRequest.PageSize, 
                SaleConfigurationId = searchCallLogsRequest.SaleConfigurationId,
                SearchText = searchCallLogsRequest.SearchText,
                SortBy = searchCallLogsRequest.SortBy,
                SortDirection = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Common.SortDirectionDto)searchCallLogsRequest.SortDirection,
                ToDate = searchCallLogsRequest.ToDate
            };
        }

        /// <summary>
        /// Maps a new SaleConfigurationStatusRequestDto.
        /// </summary>
        /// <param name="saleConfigurationStatusRequest">The SaleConfigurationStatusRequest.</param>
        /// <returns><see cref="SaleConfigurationStatusRequestDto"/>.</returns>
        public static SaleConfigurationStatusRequestDto ToSaleConfigurationStatusRequestDto(this SaleConfigurationStatusRequest? saleConfigurationStatusRequest)
        {
            // The parameter is declared nullable, and null maps to null.
            if (saleConfigurationStatusRequest == null)
            {
                return null;
            }

            // Only the centre number and the two service identifiers are carried into the request.
            return new SaleConfigurationStatusRequestDto
            {
                CentreNumber = saleConfigurationStatusRequest.CentreNumber,
                ServiceId = saleConfigurationStatusRequest.ServiceId,
                ServiceSaleId = saleConfigurationStatusRequest.ServiceSaleId
            };
        }

        /// <summary>
        /// Maps the ProvisionServiceResponseDto to ProvisionServiceResponse
        /// </summary>
        /// <param name="dto">The dto</param>
        /// <returns>ProvisionServiceResponse</returns>
        public static ProvisionServiceResponse? ToProvisionServiceResponse(this ProvisionServiceResponseDto dto)
        {
            // A null response DTO gives null instead of a response with a default status.
            if (dto == null)
            {
                return null;
            }

            // ActivationStatus is the only value the domain response carries.
            return new ProvisionServiceResponse
            {
                ActivationStatus = dto.ActivationStatus
            };
        }

        /// <summary>
        /// Maps the MfaConfigurationDto to a new List&lt;MfaConfiguration&gt;. 
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        /// <returns><see cref="MfaConfiguration"/> list.</returns>
        public static List<MfaConfiguration> ToMfaConfigurationsList(this IEnumerable<MfaConfigurationDto> dtos)
        {
            // Follows the same list pattern as ToCcaConfigurationList: an empty list for a null
            // source, and a null entry for each null element.
            return dtos?.Select(c => c.ToMfaConfiguration()).ToList() ?? new List<MfaConfiguration>();
        }

        /// <summary>
        /// Maps the MfaConfigurationDto to a new MfaConfiguration.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns><see cref="MfaConfiguration"/>.</returns>
        public static MfaConfiguration? ToMfaConfiguration(this MfaConfigurationDto dto)
        {
            // A null DTO gives null, so ToMfaConfigurationsList keeps a null entry in its place.
            if (dto == null)
            {
                return null;
            }

            // The address is mapped through ToMailForwardingAddress, so a null address stays null
            // instead of throwing.
            return new MfaConfiguration
            {
                Id = dto.Id,
                ContactId = dto.ContactId,
                Address = ToMailForwardingAddress(dto.Address),
            };
        }

        /// <summary>
        /// Maps the MfaConfiguration to a new MfaConfigurationDto.
        /// </summary>
        /// <param name="mfaConfiguration">The mfa configuration.</param>
        /// <returns><see cref="MfaConfigurationDto"/>.</returns>
        public static MfaConfigurationDto? ToMfaConfigurationDto(this MfaConfiguration mfaConfiguration)
        {
            // A null model gives null, mirroring ToMfaConfiguration.
            if (mfaConfiguration == null)
            {
                return null;
            }

            // Mirrors ToMfaConfiguration. The address goes through ToMailForwardingAddressDto, so
            // a null address stays null.
            return new MfaConfigurationDto
            {
                Id = mfaConfiguration.Id,
                ContactId = mfaConfiguration.ContactId,
                Address = ToMailForwardingAddressDto(mfaConfiguration.Address)
            };
        }

        /// <summary>
        /// Maps the MailForwardingAddressDto to a new MailForwardingAddress.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns><see cref="MailForwardingAddress"/>.</returns>
        public static MailForwardingAddress? ToMailForwardingAddress(this MailForwardingAddressDto dto)
        {
            // A null address DTO gives null, which ToMfaConfiguration passes straight through.
            if (dto == null)
            {
                return null;
            }

            // AddressType is converted by a numeric cast to the model enum. The city, region,
            // street lines and postal code are copied as they are.
            return new MailForwardingAddress
            {
                AddressType = (global::GalroNex.Pantheon.Models.Models.Enums.AddressType)dto.AddressType,
                City = dto.City,
                CountryISOCode = dto.CountryISOCode,
                StateOrProvince = dto.StateOrProvince,
                Street1 = dto.Street1,
                Street2 = dto.Street2,
                Street3 = dto.Street3,
                ZipCode = dto.ZipCode
        };
        }

        /// <summary>
        /// Maps the MailForwardingAddress to a new MailForwardingAddressDto.
        /// </summary>
        /// <param name="mailForwardingAddress">The mail forwarding address.</param>
        /// <returns><see cref="MailForwardingAddressDto"/>.</returns>
        public static MailForwardingAddressDto? ToMailForwardingAddressDto(this MailForwardingAddress mailForwardingAddress)
        {
            // A null address gives null, which ToMfaConfigurationDto passes straight through.
            if (mailForwardingAddress == null)
            {
                return null;
            }

            // This reverses ToMailForwardingAddress's cast, so a round trip keeps the numeric
            // address type and every text field unchanged.
            return new MailForwardingAddressDto
            {
                AddressType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings.AddressTypeDto)mailForwardingAddress.AddressType,
                City = mailForwardingAddress.City,
                CountryISOCode = mailForwardingAddress.CountryISOCode,
                StateOrProvince = mailForwardingAddress.StateOrProvince,
                Street1 = mailForwardingAddress.Street1,
                Street2 = mailForwardingAddress.Street2,
                Street3 = mailForwardingAddress.Street3,
                ZipCode = mailForwardingAddress.ZipCode
            };
        }
    }
}
