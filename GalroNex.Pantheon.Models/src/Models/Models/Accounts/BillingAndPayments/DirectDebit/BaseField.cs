/*
 * Describes one form field's display and validation settings as settable properties; nothing here
 * applies ValidationRegex or enforces Required, so those rules are left to the code that reads the
 * field.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public class BaseField
    {
        public string Description { get; set; }

        public string DescriptionLink { get; set; }

        public string Hint { get; set; }

        public bool Required { get; set; }

        public bool Visible { get; set; }

        public bool ConfirmationRequired { get; set; }

        public string ValidationRegex { get; set; }

        public string Placeholder { get; set; }

        public string Value { get; set; }

        public int SortOrder { get; set; }

        public IEnumerable<FieldValue> Values { get; set; }
    }
}
