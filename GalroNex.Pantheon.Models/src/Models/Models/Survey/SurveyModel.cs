/*
 * Holds one contact's survey distribution record: the link and its expiry, status, the contact's
 * name and email, and unsubscribe state.
 */
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using System;

namespace GalroNex.Pantheon.Models.Models.Survey
{
    public sealed class SurveyModel
    {
        public string ContactId { get; set; }

        public string TransactionId { get; set; }

        public string Link { get; set; }

        /// <summary>
        /// Nullable, so an unknown frequency check stays distinct from false.
        /// </summary>
        public bool? ExceededContactFrequency { get; set; }

        public DateTime LinkExpiration { get; set; }

        public string Status { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string ExternalDataReference { get; set; }

        public string Email { get; set; }

        public bool Unsubscribed { get; set; }

        public DateTime DistributionCreateDate { get; set; }

        public string SurveyId { get; set; }
    }
}
