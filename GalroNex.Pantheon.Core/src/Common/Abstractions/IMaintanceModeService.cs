/*
 * Runs the maintenance-mode check asynchronously.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System.Threading.Tasks;

    public interface IMaintanceModeService
    {
        Task CheckMaintanceMode();
    }
}
