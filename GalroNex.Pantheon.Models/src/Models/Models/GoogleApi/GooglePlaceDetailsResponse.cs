/*
 * Top-level place lookup reply: a status string and a candidate list whose entries hold only
 * geometry.
 */
using System.Collections.Generic;

#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GooglePlaceDetailsResponse
    {
        public List<GooglePlaceDetailsResultModel> Candidates { get; set; }

        public string Status { get; set; }
    }
}
