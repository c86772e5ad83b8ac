/*
 * Converts preference settings in both directions between API DTOs and domain models. Lists are
 * mapped through the single-item converters, and the setting type moves between the two enums by a
 * numeric cast. The two enums must therefore keep matching underlying values. Null inputs become
 * empty collections or null items instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Preferences;
using GalroNex.Pantheon.Models.Models.Preferences;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    ///     Preferences related mappers.
    /// </summary>
    public static class PreferencesMapper
    {
        /// <summary>
        ///     Maps collection of <see cref="PreferenceSettingDto" /> to collection of <see cref="PreferenceSetting" />
        /// </summary>
        /// <param name="dtos">The source DTOs.</param>
        /// <returns></returns>
        public static IEnumerable<PreferenceSetting> ToPreferenceSettingList(this IEnumerable<PreferenceSettingDto>? dtos)
        {
            // Null input gives an empty sequence. Otherwise the projection is deferred and runs
            // each time the result is enumerated.
            return dtos == null ? Enumerable.Empty<PreferenceSetting>() : dtos.Select(a =>
                new PreferenceSetting
                {
                    Id = a.Id,
                    ProfileId = a.ProfileId,
                    ContactId = a.ContactId,
                    PreferenceSettingType = a.PreferenceSettingType.ToPreferenceSettingType(),
                    Value = a.Value
                });
        }

        /// <summary>
        /// An enum cast does not check that the value is defined, so a DTO value with no matching
        /// member passes through as its raw number.
        /// </summary>
        public static PreferenceSettingType ToPreferenceSettingType(this PreferenceSettingTypeDto dto) => (PreferenceSettingType)dto;

        public static PreferenceSettingDto[] ToPreferenceSettingDtoArray(this IEnumerable<PreferenceSetting>? settings)
        {
            // Null input gives an empty array. Otherwise the array has one entry per setting, and
            // a null setting becomes a null entry.
            return settings == null ? System.Array.Empty<PreferenceSettingDto>() :
                settings.Select(a => a.ToPreferenceSettingDto()).ToArray();
        }

        public static PreferenceSettingDto? ToPreferenceSettingDto(this PreferenceSetting? setting)
        {
            // A null setting maps to null rather than to a default DTO.
            if (setting == null)
            {
                return null;
            }

            return new PreferenceSettingDto()
            {
                Id = setting.Id,
                ProfileId = setting.ProfileId,
                ContactId = setting.ContactId,
                PreferenceSettingType = setting.PreferenceSettingType.ToPreferenceSettingTypeDto(),
                Value = setting.Value
            };
        }
        /// <summary>
        /// This is the reverse of ToPreferenceSettingType and relies on the same matching numeric
        /// values.
        /// </summary>
        public static PreferenceSettingTypeDto ToPreferenceSettingTypeDto(this PreferenceSettingType type) => (PreferenceSettingTypeDto)type;
        /// <summary>
        /// This copies the same five fields as ToPreferenceSettingList, but returns null for a null
        /// DTO instead of skipping it.
        /// </summary>
        public static PreferenceSetting? ToPreferenceSetting(this PreferenceSettingDto? dto)
        {
            if (dto == null)
            {
                return null;
            }

            return new PreferenceSetting
            {
                Id = dto.Id,
                ProfileId = dto.ProfileId,
                ContactId = dto.ContactId,
                PreferenceSettingType = dto.PreferenceSettingType.ToPreferenceSettingType(),
                Value = dto.Value
            };
        }
    }
}
