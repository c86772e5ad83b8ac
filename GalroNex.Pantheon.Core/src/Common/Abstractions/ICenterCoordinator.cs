/*
 * Navigates to a centre's details, picking the centre by its integer number.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using System.Threading.Tasks;

    public interface ICenterCoordinator
    {
        Task NavigateToCentreDetails(int centreNumber);
    }
}
