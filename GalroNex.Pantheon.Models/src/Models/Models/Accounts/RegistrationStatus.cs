/*
 * Tracks how far a user's registration has got, as five base codes, 0 to 4. Every other name
 * aliases one of them, so Complete, Registered and AlreadyRegistered all equal HasLogin.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts
{
    /// <summary>
    /// Unknown is zero, so an unset value reads as Unknown.
    /// </summary>
    public enum RegistrationStatus
    {
        Unknown = 0,
        ExistsWithoutLogin = 1,
        HasLogin = 2,
        DeactivatedUserProfile = 3,
        /// <summary>
        /// FailedToComplete, 4, has no aliases.
        /// </summary>
        FailedToComplete = 4,
        Complete = HasLogin,
        PendingCreditReview = ExistsWithoutLogin,
        NotRegistered = Unknown,
        Registered = HasLogin,
        CountryAvailable = Unknown,
        Accepted = Unknown,
        NotActivated = ExistsWithoutLogin,
        AlreadyRegistered = HasLogin,
        PendingForApproval = DeactivatedUserProfile,
        CognitoAccount = Unknown,
        PantheonBssNoAccount = ExistsWithoutLogin,
        PantheonBssAccount = HasLogin
    }
}
