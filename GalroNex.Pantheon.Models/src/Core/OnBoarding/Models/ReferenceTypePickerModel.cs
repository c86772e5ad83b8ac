/*
 * Pairs an account access request reference type value with a title string for selection.
 */
using GalroNex.Pantheon.Core.Domain.Models.Accounts;

namespace GalroNex.Pantheon.Core.OnBoarding.Models
{
    public class ReferenceTypePickerModel
    {
        public AccountAccessRequestReferenceType ReferenceType { get; set; }

        public string Title { get; set; }
    }
}
