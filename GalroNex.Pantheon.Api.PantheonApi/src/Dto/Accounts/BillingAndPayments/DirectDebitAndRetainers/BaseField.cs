/*
 * Shared shape of one form field: display text, visibility and required flags, a pattern for
 * input, the current Value and a SortOrder among its siblings. FieldDto extends it with a Name,
 * and Values lists DirectDebitFieldValueDto choices from the DirectDebit namespace.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebitAndRetainers
{
    public class BaseField
    {

        public string Description { get; set; }

        public string DescriptionLink { get; set; }

        public string Hint { get; set; }

        public bool Required { get; set; }

        public bool Visible { get; set; }

        public bool ConfirmationRequired { get; set; }

        /// <summary>
        /// Held as a plain string; nothing in this class compiles or checks the pattern.
        /// </summary>
        public string ValidationRegex { get; set; }

        public string Placeholder { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Defaults to 0 when not set, so unset fields tie with each other.
        /// </summary>
        public int SortOrder { get; set; }

        public IEnumerable<DirectDebitFieldValueDto> Values { get; set; }

    }
}
