/*
 * Authentication kinds 0 to 7; None equals Undefined (0), and OpenIdConnect equals the member with
 * value 2.
 */
namespace GalroNex.Pantheon.Models.Models.Authentication
{
    public enum AuthenticationType
    {
        Undefined = 0,
        IdentityServerCredentials = 1,
        IdentityServer4Credentials = 2,
        ForgeRockCredentials = 3,
        RegisteredUser = 4,
        None = Undefined,
        Master = 5,
        Enterprise = 6,
        Employee = 7,
        OpenIdConnect = IdentityServer4Credentials
    }
}
