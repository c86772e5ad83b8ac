namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    /// <summary>
    /// Keys used by EndAgreementConfirmationPageViewModel: translation keys and navigation parameter names.
    /// ResourceKeyPrefix is the ContactWorkspaceTypes Description keys without their code.
    /// </summary>
    internal static class ContactWorkspaceType
    {
        public const string ResourceKeyPrefix = "CENTRE_DETAILS.CENTRE.CONTACT_WORKSPACE_TYPE.";
    }
}
