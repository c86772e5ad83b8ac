/*
 * Maps a flag resource key to an image file name. Keys in the fixed list get the special-case
 * suffix, with the UK key first swapped for the United Kingdom key; every other key gets the
 * default suffix.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class ImageExtensions
    {
        /// <summary>
        /// Keys whose flags use a custom image; List.Contains compares with default string
        /// equality, so matching is exact and case-sensitive.
        /// </summary>
        private static IList<string> _flagsWithCustomImage =
            new List<string>
            {
                PantheonResources.CyprusResourceKey,
                PantheonResources.GibraltarResourceKey,
                PantheonResources.InternationalResourceKey,
                PantheonResources.MaltaResourceKey,
                PantheonResources.PortugalResourceKey,
                PantheonResources.SaudiArabiaResourceKey,
                PantheonResources.SingaporeResourceKey,
                PantheonResources.SpainResourceKey,
                PantheonResources.TurkeyResourceKey,
                PantheonResources.TurksAndCaicosIslandsResourceKey,
                PantheonResources.UnitedArabEmiratesResourceKey,
                PantheonResources.UsvirginislandsResourceKey,
                PantheonResources.UKResourceKey,
                PantheonResources.QatarResourceKey
            };

        public static string ToFlagImageName(this string image)
        {
            if (_flagsWithCustomImage.Contains(image))
            {
                return ProcessFlagImageName(image);
            }

            // Unlisted keys, including null, get the default suffix; a null key yields just the
            // suffix.
            return (image + PantheonResources.DefaultFlagSuffix);
        }

        private static string ProcessFlagImageName(string image)
        {
            // A substring test, so any listed key containing the UK key text is also replaced by
            // the United Kingdom key.
            if (image.Contains(PantheonResources.UKResourceKey))
            {
                image = PantheonResources.UnitedKingdomResourceKey;
            }
            return ToDefaultFlagImageName(image);
        }

        private static string ToDefaultFlagImageName(string image)
        {
            return image + PantheonResources.SpecialCaseFlagSuffix;
        }
    }
}
