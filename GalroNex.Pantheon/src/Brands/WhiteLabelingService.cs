/*
 * Serves brand-specific strings (the brand name, an application id and image file names) from a
 * lookup table built once in the constructor and read through TryGetStringValue.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Brands
{
    public sealed class WhiteLabelingService : IWhiteLabelingService
    {
        /// <summary>
        /// Filled once in the constructor and only read afterwards.
        /// </summary>
        private readonly Dictionary<string, string> _stringResources;

        public WhiteLabelingService()
        {
            _stringResources = CreateStringResources();
        }

        /// <summary>
        /// For an unknown key this returns false and sets value to null; a null key throws, as a
        /// Dictionary lookup does.
        /// </summary>
        public bool TryGetStringValue(string key, out string value) =>
            _stringResources.TryGetValue(key, out value);

        private Dictionary<string, string> CreateStringResources()
        {
            return new Dictionary<string, string>
            {
                ["BrandName"] = "Spaces",
                ["BarrelApplicationIdKey"] = "spaces_barrel_id_1234",

                ["WelcomeBrandLogoKey"] = "logo.png",

                ["HomeNewUsersUpcomingBookings"] = "HomeNewUsersUpcomingBookings.png",
                ["HomeNoFavouriteLocations"] = "HomeNoFavouriteLocations.png",
                ["HomeManageServices"] = "HomeManageServices.png"
            };
        }
    }
}
