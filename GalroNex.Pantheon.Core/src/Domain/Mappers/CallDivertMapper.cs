/*
 * Converts call-divert data between the API transfer objects and the domain models in both
 * directions, all as static extension methods with no shared state. Reading a settings DTO builds
 * CallDivertPhones, turning each divert number into a Divert through ToDivert and each divert type
 * into the model enum through ToPhoneType. Writing walks the same path back through
 * ToCallDivertNumberDto and ToTelephonyCallDivertType. Every single-object method returns null for
 * a null input. The two type switches are not inverses, so a value that is read and then written
 * back can change.
 */
namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    using Api.PantheonApi.Dto.CallDivert;
    using Pantheon.Models.Models.CallDivert;
    using Pantheon.Models.Models.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class CallDivertMapper
    {
        /// <summary>
        /// The list forms map each item as the single forms do; a null list gives null.
        /// </summary>
        public static IReadOnlyList<TelephonyAssignmentModel> ToTelephonyAssignmentModelList(this IEnumerable<TelephonyAssignmentModelDto> from)
            => from?.Select(ToTelephonyAssignmentModel).ToList();

        /// <summary>
        /// Shares its name with the single-item overload below; the method group passed to Select
        /// picks that overload because its parameter matches the element type.
        /// </summary>
        public static IReadOnlyList<CallDivertPhones> ToCallDivertPhones(this IEnumerable<TelephonyCallDivertSettingsDto> from)
            => from?.Select(ToCallDivertPhones).ToList();

        public static IReadOnlyList<TelephonyCallDivertCentre> ToTelephonyCallDivertCentre(this IEnumerable<TelephonyCallDivertCentreDto> from)
            => from?.Select(ToTelephonyCallDivertCentre).ToList();

        /// <summary>
        /// A missing IsActive becomes false, and a missing Selected becomes the zero value of
        /// CallDivertPhoneType rather than a mapped value. Each divert is mapped through ToDivert,
        /// so a null entry in Diverts stays a null element in the list.
        /// </summary>
        public static CallDivertPhones ToCallDivertPhones(this TelephonyCallDivertSettingsDto from)
            => from is null
                ? null
                : new CallDivertPhones
                {
                    CentreNumber = from.CentreNumber,
                    Name = from.Name,
                    IsActive = from.IsActive ?? false,
                    Selected = from.Selected?.ToPhoneType() ?? default,
                    Diverts = from.Diverts.Select(ToDivert).ToList()
                };
        /// <summary>
        /// Unlike the settings mapping, IsActive is copied as it stands with no false default.
        /// </summary>
        public static TelephonyCallDivertCentre ToTelephonyCallDivertCentre(this TelephonyCallDivertCentreDto from)
            => from is null
                ? null
                : new TelephonyCallDivertCentre
                {
                    CentreNumber = from.CentreNumber,
                    Name = from.Name,
                    IsActive = from.IsActive
                };

        /// <summary>
        /// A plain field-for-field copy; the null check is the only logic.
        /// </summary>
        public static TelephonyAssignmentModel ToTelephonyAssignmentModel(this TelephonyAssignmentModelDto from)
            => from is null
                ? null
                : new TelephonyAssignmentModel
                {
                    CentreNumber = from.CentreNumber,
                    Name = from.Name,
                    IsVoicemailEnabled = from.IsVoicemailEnabled,
                    Extension = from.Extension
                };

        /// <summary>
        /// Not a one-to-one mapping: both BAS and WIL come in as BAS, and Work comes in as WIL.
        /// Mapping back turns BAS into BAS, so a divert read as WIL is sent back as Work.
        /// </summary>
        public static CallDivertPhoneType ToPhoneType(this TelephonyCallDivertType telephonyCallDivertTypeEnum)
            => telephonyCallDivertTypeEnum switch
            {
                TelephonyCallDivertType.BAS => CallDivertPhoneType.BAS,
                TelephonyCallDivertType.Mobile => CallDivertPhoneType.Mobile,
                TelephonyCallDivertType.WIL => CallDivertPhoneType.BAS,
                TelephonyCallDivertType.Work => CallDivertPhoneType.WIL,
                TelephonyCallDivertType.Voicemail => CallDivertPhoneType.Voicemail,
                TelephonyCallDivertType.Home => CallDivertPhoneType.Home,
                TelephonyCallDivertType.Fenmetor => CallDivertPhoneType.Fenmetor,
                TelephonyCallDivertType.NotDefined => CallDivertPhoneType.NoCallDivert,
                TelephonyCallDivertType.Internal => CallDivertPhoneType.Internal,
                TelephonyCallDivertType.Other => CallDivertPhoneType.Other,
                TelephonyCallDivertType.Emergency => CallDivertPhoneType.Emergency,
                _ => throw new NotSupportedException($"Unsupported {telephonyCallDivertTypeEnum.GetType()} {telephonyCallDivertTypeEnum}")
            };

        /// <summary>
        /// A new Country is always created around the three-letter ISO code, even when that code is
        /// null, so the result's Country is never null. A missing Type becomes the zero value of
        /// CallDivertPhoneType.
        /// </summary>
        public static Divert ToDivert(this CallDivertNumberDto from)
            => from is null
                ? null
                : new Divert
                {
                    Country = new Country { IsoCodeThreeLetter = from.CountryIsoCode },
                    Type = from.Type?.ToPhoneType() ?? default,
                    Value = from.TelephoneNumber
                };

        /// <summary>
        /// The reverse of ToCallDivertPhones for a settings object. As a worked case, a DTO whose
        /// Selected is WIL is read as BAS and is written back here as BAS, so the original WIL is
        /// lost. A null Selected gives the zero value of TelephonyCallDivertType.
        /// </summary>
        public static TelephonyCallDivertSettingsDto ToTelephonyCallDivertSettingsDto(this CallDivertPhones from)
            => from is null
                ? null
                : new TelephonyCallDivertSettingsDto
                {
                    CentreNumber = from.CentreNumber,
                    Name = from.Name,
                    IsActive = from.IsActive,
                    Selected = from.Selected?.ToTelephonyCallDivertType() ?? default,
                    Diverts = from.Diverts.Select(ToCallDivertNumberDto).ToList()
                };

        /// <summary>
        /// No model value maps to TelephonyCallDivertType.WIL, and any model value not listed here
        /// throws NotSupportedException instead of falling back to a default.
        /// </summary>
        public static TelephonyCallDivertType ToTelephonyCallDivertType(this CallDivertPhoneType phoneType)
            => phoneType switch
            {
                CallDivertPhoneType.BAS => TelephonyCallDivertType.BAS,
                CallDivertPhoneType.WIL => TelephonyCallDivertType.Work,
                CallDivertPhoneType.Voicemail => TelephonyCallDivertType.Voicemail,
                CallDivertPhoneType.Fenmetor => TelephonyCallDivertType.Fenmetor,
                CallDivertPhoneType.Other => TelephonyCallDivertType.Other,
                CallDivertPhoneType.Home => TelephonyCallDivertType.Home,
                CallDivertPhoneType.NoCallDivert => TelephonyCallDivertType.NotDefined,
                CallDivertPhoneType.Mobile => TelephonyCallDivertType.Mobile,
                CallDivertPhoneType.Emergency => TelephonyCallDivertType.Emergency,
                CallDivertPhoneType.Internal => TelephonyCallDivertType.Internal,
                _ => throw new NotSupportedException($"Unsupported {phoneType.GetType()} {phoneType}")
            };

        /// <summary>
        /// Type is converted with no null fallback, so an unlisted value throws from
        /// ToTelephonyCallDivertType; a null Country gives a null ISO code.
        /// </summary>
        public static CallDivertNumberDto ToCallDivertNumberDto(this Divert from)
            => from is null
                ? null
                : new CallDivertNumberDto
                {
                    CountryIsoCode = from.Country?.IsoCodeThreeLetter,
                    TelephoneNumber = from.Value,
                    Type = from.Type.ToTelephonyCallDivertType()
                };

        /// <summary>
        /// PhoneExtension goes to Extension and FenmetorVoicePin goes to Pin.
        /// </summary>
        public static CreateTelephonyAssignmentRequestDto ToTelephonyAssignmentRequestDto(this TelephonyAssignment from)
            => from is null
                ? null
                : new CreateTelephonyAssignmentRequestDto
                {
                    CentreNumber = from.CentreNumber,
                    Extension = from.PhoneExtension,
                    Pin = from.FenmetorVoicePin
                };
    }
}
