/*
 * Fetches time-slot discounts from the workspaces discounts API. One call takes a product type and
 * gets a generic result, and the other takes a location, product type and weekday. Both calls run
 * through ExecuteAsync with a MapperFunctions mapper that turns the DTO into a model. The service
 * holds nothing but the API client, so each call goes to the API.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Workspace;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Workspace;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class WorkspacesDiscountsRemoteService : DataManagerBase, IWorkspacesDiscountsRemoteService
    {
        private readonly IWorkspacesDiscountsApi _workspacesDiscountsApi;

        public WorkspacesDiscountsRemoteService(IWorkspacesDiscountsApi workspacesDiscountsApi,
            IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy,
            exceptionHandler)
        {
            _workspacesDiscountsApi = workspacesDiscountsApi;
        }

        public async Task<ResponseData<TimeSlotDiscounts>> GetGenericResponseForTimeSlotsDiscounts(int productTypeId)
        {
            // Only the product type narrows this request. Mapping into TimeSlotDiscounts is left
            // to ToTimeSlotDiscounts inside ExecuteAsync.
            return await ExecuteAsync<TimeSlotDiscountsDto, TimeSlotDiscounts>(
                () => _workspacesDiscountsApi.GetGenericResponseForTimeSlotsDiscounts(productTypeId),
                MapperFunctions.ToTimeSlotDiscounts);
        }

        public async Task<ResponseData<LocationTimeSlotDiscounts>> GetLocationTimeSlotsDiscounts(int locationNumber,
            int productTypeId, WeekDayType weekDay)
        {
            return await ExecuteAsync<LocationTimeSlotDiscountsDto, LocationTimeSlotDiscounts>(
                () => _workspacesDiscountsApi.GetLocationTimeSlotsDiscounts(locationNumber, productTypeId, (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Discounts.WeekDayTypeDto)weekDay),
                MapperFunctions.ToLocationTimeSlotDiscounts);
        }
    }
}
