/*
 * Checks and requests a system permission; Request also takes a message string.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Enums;
    using System.Threading.Tasks;

    public interface IPermissionsService
    {
        Task<bool> HasPermission(SystemPermission systemPermission);
        Task<bool> Request(SystemPermission systemPermission, string message);
    }
}
