/*
 * Switches the window soft-input mode between pan and resize.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System.Threading.Tasks;

    public interface IInputModeService
    {
        Task SetPanWindowSoftInputModeAdjust();
        Task SetResizeWindowSoftInputModeAdjust();
    }
}
