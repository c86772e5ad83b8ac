/*
 * Kinds of reference a company-account access request can carry, each tagged with a dotted
 * Description key.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts
{
    using System.ComponentModel;

    public enum AccountAccessRequestReferenceType
    {
        [Description("ONBOARDING.SETUP_COMPANY_ACCOUNT.REFERENCE_TYPE.ACCOUNT_NUMBER")]
        AccountNumber = 0,

        /// <summary>
        /// Values skip 1, so casting 1 gives an unnamed value that Enum.IsDefined rejects.
        /// </summary>
        [Description("ONBOARDING.SETUP_COMPANY_ACCOUNT.REFERENCE_TYPE.AGREEMENT_REFERENCE")]
        AgreementReference = 2,

        [Description("ONBOARDING.SETUP_COMPANY_ACCOUNT.REFERENCE_TYPE.MEMBERSHIP_ID")]
        MembershipId = 3
    }
}
