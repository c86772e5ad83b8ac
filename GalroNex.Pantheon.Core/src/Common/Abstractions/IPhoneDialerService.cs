/*
 * Calls the given number.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    public interface IPhoneDialerService
    {
        void Call(string number);
    }
}
