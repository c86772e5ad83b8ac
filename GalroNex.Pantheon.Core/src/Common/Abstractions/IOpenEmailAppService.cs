/*
 * Opens the mail app, given a title string.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    public interface IOpenEmailAppService
    {
        void OpenMail(string title);
    }
}
