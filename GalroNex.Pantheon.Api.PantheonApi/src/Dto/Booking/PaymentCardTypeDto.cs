/*
 * Describes a payment card type with regex patterns for card numbers and CVVs, plus optional flags
 * for whether a card needs start and end dates and an issue number.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public sealed class PaymentCardTypeDto
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string CvvRegex { get; set; }

        public string PaymentCardRegex { get; set; }

        /// <summary>
        /// Boolean? lets null mean "not stated", kept apart from false.
        /// </summary>
        public Boolean? StartDateRequired { get; set; }

        public Boolean? EndDateRequired { get; set; }

        public Boolean? IssueNumberRequired { get; set; }
    }
}
