/*
 * Carries the autocomplete predictions and status, overriding base members that name the provider
 * and report whether any predictions exist.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Maps;
using GalroNex.Pantheon.Models.Models.Search;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleAutocompleteResponseModel : BaseMapProviderAutoCompleteModel
    {
        public List<GoogleAutocompleteItemModel> Predictions { get; set; }

        public string Status { get; set; }

        [JsonIgnore]
        public override MapProvider Provider => MapProvider.Google;

        /// <summary>
        /// A null list makes the lifted comparison false, as does an empty one, so both give false.
        /// </summary>
        public override bool HasResults => Predictions?.Count > 0;
    }
}
