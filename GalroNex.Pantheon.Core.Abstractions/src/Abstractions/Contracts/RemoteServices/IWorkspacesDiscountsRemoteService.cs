/*
 * Declares calls for time slot discounts by product type id: a general response, and a
 * location-specific one narrowed by location number and weekday; neither is cancellable.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Workspace;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IWorkspacesDiscountsRemoteService
    {
        Task<ResponseData<TimeSlotDiscounts>> GetGenericResponseForTimeSlotsDiscounts(int productTypeId);

        Task<ResponseData<LocationTimeSlotDiscounts>> GetLocationTimeSlotsDiscounts(int locationNumber, int productTypeId,
            WeekDayType weekDay);
    }
}
