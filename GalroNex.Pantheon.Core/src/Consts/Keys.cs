// Query parameter names a deep link's route reads (used only by DeepLinkRouteKeys).
namespace GalroNex.Pantheon.Core.Consts
{
    /// <summary>
    /// Names of the deep link query parameters that DeepLinkingNavigation passes on to the opened
    /// view model under the same name. Each key is the member's own name unless the receiving view
    /// model reads it under another key.
    /// </summary>
    public static class Keys
    {
        public const string Booking = nameof(Booking);
        /// <summary>
        /// The enquiry, contact, product and issue pages read the centre under "CentreNumber".
        /// </summary>
        public const string CentreId = "CentreNumber";
        public const string Invitation = nameof(Invitation);
        public const string Invoice = nameof(Invoice);
        public const string IsNewEmailKey = nameof(IsNewEmailKey);
        public const string Membership = nameof(Membership);
        /// <summary>
        /// The web security preferences page reads the link's address under this key.
        /// </summary>
        public const string Navigation = "WebUpdateSecurityPreferenceUrl";
        public const string NetworkDeviceId = nameof(NetworkDeviceId);
        public const string PaymentModel = nameof(PaymentModel);
        public const string ProductId = nameof(ProductId);
        public const string Service = nameof(Service);
        public const string SpecifyWorkspaceId = nameof(SpecifyWorkspaceId);
        /// <summary>
        /// The team member page loads the member by contact id.
        /// </summary>
        public const string TeamMemberId = "ContactId";
        public const string TimeRange = nameof(TimeRange);
        /// <summary>
        /// The raise-a-question page reads the topic under "QuestionId".
        /// </summary>
        public const string TopicId = "QuestionId";
        /// <summary>
        /// The web authentication page opens the address under "LoginAuthUrl".
        /// </summary>
        public const string Uri = "LoginAuthUrl";
        public const string User = nameof(User);
        public const string UserId = nameof(UserId);
        public const string Workspace = nameof(Workspace);
    }
}
