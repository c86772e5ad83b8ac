namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Clears everything kept about the signed-in user (token, caches, user context) on sign-out.
    /// </summary>
    public interface IUserContextService
    {
        void RemoveAllUserData();
    }
}
