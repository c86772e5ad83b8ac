using System.Runtime.Serialization;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common
{
    /// <summary>
    /// Defines the supported distance units for distance related data presentation
    /// </summary>
    public enum DistanceUnitDto
    {
        /// <summary>
        /// The measure value in meters
        /// </summary>
        [EnumMember(Value = "m")]
        M,

        /// <summary>
        /// The measure value in kilometers
        /// </summary>
        [EnumMember(Value = "km")]
        Km,

        /// <summary>
        /// The measure value in miles
        /// </summary>
        [EnumMember(Value = "mi")]
        Mi,
        Kilometers,
        Miles,
        Meters
    }
}
