/*
 * Contact roles: five with explicit values 1 to 5, followed by members numbered implicitly from
 * there; the first ten carry Description keys.
 */
namespace GalroNex.Pantheon.Models.Models.Contacts
{
    using System.ComponentModel;

    public enum ContactRoleType
    {
        /// <summary>
        /// Values 1 to 6 coincide with ContactType's Primary through ITContact.
        /// </summary>
        [Description("MY_TEAM.CONTACT_ROLE_TYPE.PRIMARY_CONTACT")]
        Primary = 1,
        
        [Description("MY_TEAM.CONTACT_ROLE_TYPE.SECONDARY")]
        InvoiceSecondary = 2,
        
        [Description("MY_TEAM.CONTACT_ROLE_TYPE.INVOICE_ADDITIONAL_CONTACT")]
        InvoiceAdditional = 3,
        
        [Description("MY_TEAM.CONTACT_ROLE_TYPE.INVOICE_PRIMARY_CONTACT")]
        InvoicePrimary = 4,

        [Description("MY_TEAM.CONTACT_ROLE_TYPE.ACCOUNTS_PAYABLE_CONTACT")]
        AccountsPayable = 5,

        /// <summary>
        /// IT continues counting from AccountsPayable, so it is 6, and Commissionaire below is 10.
        /// </summary>
        [Description("MY_TEAM.CONTACT_ROLE_TYPE.IT")]
        IT,

        [Description("MY_TEAM.CONTACT_ROLE_TYPE.FRONT_OF_HOUSE")]
        FrontOfHouse,

        [Description("MY_TEAM.CONTACT_ROLE_TYPE.HEAD_OF_SITE")]
        HeadOfSite,

        [Description("MY_TEAM.CONTACT_ROLE_TYPE.HEAD_OF_SITE_LICENSEE")]
        HeadOfSiteLicensee,

        [Description("MY_TEAM.CONTACT_ROLE_TYPE.COMMISSIONAIRE")]
        Commissionaire,
        /// <summary>
        /// The ten members from here on have no Description and run from 11 to 20; inserting a
        /// member above them shifts every later value.
        /// </summary>
        CountryManager,
        RegionalManager,
        MemberServices,
        MelbourneHub,
        MasterKeyContact,
        CeoKeyContact,
        CsrrSalesKeyContact,
        CsrrAdminKeyContact,
        FinanceKeyContact,
        CentreSalesKeyContact,
        // The other names carry their member's description: with this many members, the name an
        // aliased value reads back as may be either one.
        [Description("MY_TEAM.CONTACT_ROLE_TYPE.INVOICE_ADDITIONAL_CONTACT")]
        InvoiceAdditionalContact = InvoiceAdditional,
        [Description("MY_TEAM.CONTACT_ROLE_TYPE.INVOICE_PRIMARY_CONTACT")]
        InvoicePrimaryContact = InvoicePrimary,
        [Description("MY_TEAM.CONTACT_ROLE_TYPE.ACCOUNTS_PAYABLE_CONTACT")]
        AccountPayableContact = AccountsPayable
    }
}
