using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Responsible for communicating with the remote centre service.
    /// </summary>
    public interface ICentreRemoteService
    {
        /// <summary>
        /// Retrieves a <see cref="Centre"/> with given <paramref name="centreNumber"/>.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="centreNumber">The centre number.</param>
        /// <returns>A <see cref="Centre"/> instance with given centre number.</returns>
        Task<ResponseData<Centre>> GetCentreByCentreNumber(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the urls for the images for the <see cref="Centre"/> with given <paramref name="centreNumber"/>.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="centreNumber">The centre number.</param>
        /// <param name="imageWidth">The desired image width.</param>
        /// <param name="imageHeight">The desired image height.</param>
        /// <returns>A collection of image urls for the centre with given centre number.</returns>
        Task<ResponseData<IEnumerable<string>>> GetCentreImagesByCentreNumber(int centreNumber, int? imageWidth, int? imageHeight, CancellationToken cancellationToken = default);

        /// <summary>
        /// Retrieves the <see cref="CentreWorkingSchedule"/> with a working hourse per company and other company operation logic.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>A working schedule instance.</returns>
        Task<ResponseData<CentreWorkingSchedule>> GetWorkingSchedule(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Submits an enquiry with the given number and data.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <param name="centreNumber">The number of the centre for the enquiry to submit to.</param>
        /// <param name="enquiry">The enquiry to submit.</param>
        /// <returns>True if the submitting works successfully.</returns>
        Task<ResponseData> SubmitEnquiry(int centreNumber, Enquiry enquiry);

        /// <summary>
        /// Submits an <see cref="EnquiryRequest"/>.
        /// </summary>
        /// <param name="enquiryRequest">The <see cref="EnquiryRequest"/> to be submitted.</param>
        /// <returns>A <see cref="ResponseData"/> if the submits works successfully.</returns>
        Task<ResponseData> SubmitEnquiry(EnquiryRequest enquiryRequest);

        /// <summary>
        /// Get <see cref="CentreSuggestion"/> items based on the currently logged user.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token.</param>
        /// <returns>A <see cref="ResponseData"/> containing centre suggestion items for the currently logged user.</returns>
        Task<ResponseData<IEnumerable<CentreSuggestion>>> GetSuggestions(CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes no cancellation token, so this call cannot be cancelled by the caller.
        /// </summary>
        Task<ResponseData<IEnumerable<InventoryAvailability>>> CheckInventoryAvailability(int centerNumber, InventoryAvailabilityRequest inventoryAvailabilityRequest);

        /// <summary>
        /// Returns workspace availability for one centre based on the given request.
        /// </summary>
        Task<ResponseData<List<WorkspaceAvailability>>> CheckWorkspaceAvailability(int centreNumber, CentreAvailabilityRequest availabilityRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get availability list for the selected offices
        /// </summary>
        /// <param name="centreAvailabilityRequest">CentreAvailabilityRequest</param>
        /// <param name="continuationToken">string</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>A <see cref="ResponseData{CentreAvailabilityWithGeocoding}"/></returns>
        Task<ResponseData<CentreAvailabilityWithGeocoding>> GetCentresAvailability(CentreAvailabilityRequest centreAvailabilityRequest, string continuationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets availability for a single centre; unlike GetCentresAvailability, it takes no
        /// continuation token and no cancellation token.
        /// </summary>
        Task<ResponseData<CentreAvailability>> GetAvailabilityForCentre(int centreNumber, CentreAvailabilityRequest centreAvailabilityRequest);

        /// <summary>
        /// Get a list of geo location infos by search text
        /// </summary>
        /// <param name="searchText">string</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>A <see cref="ResponseData{T}"/> with a list of <see cref="CentreGeoInfo"/></returns>
        Task<ResponseData<List<CentreGeoInfo>>> GetCentresGeoInfo(string searchText, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get centre features that can be used as an availability filter and displayed in the UI
        /// </summary>
        /// <param name="cancellationToken">A cancellation token</param>
        /// <returns>List of centre features</returns>
        Task<ResponseData<IEnumerable<CentreFeature>>> GetCentreFeatures(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get centres by the selected location
        /// </summary>
        /// <param name="centreSearchRequest">CentreSearchRequest</param>
        /// <param name="continuationToken">string</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>A <see cref="ResponseData{CentreWithGeocoding}"/></returns>
        Task<ResponseData<CentreWithGeocoding>> GetCentresByLocation(CentreSearchRequest centreSearchRequest, string continuationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get the centre availability search filters default values
        /// </summary>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>A <see cref="ResponseData{CentreAvailabilitySearchDefaults}"/></returns>
        Task<ResponseData<CentreAvailabilitySearchDefaults>> GetCentreAvailabilitySearchDefaults(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get the inventory availability
        /// </summary>
        /// <param name="inventoryAvailabilityBreakdownRequest">InventoryAvailabilityBreakdownRequest</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>A <see cref="ResponseData{AvailableInventoryInfo}"/></returns>
        Task<ResponseData<AvailableInventoryInfo>> GetInventoryAvailabilityBreakdown(InventoryAvailabilityBreakdownRequest inventoryAvailabilityBreakdownRequest, CancellationToken cancellationToken = default);


        /// <summary>
        /// Breakdown for a single centre by number, while GetInventoryAvailabilityBreakdown carries
        /// its whole query in its request object.
        /// </summary>
        Task<ResponseData<IEnumerable<AvailableInventoryInfo>>> CheckInventoryAvailabilityBreakdown(int centreNumber, InventoryAvailabilityRequest inventoryAvailabilityRequest, CancellationToken cancellationToken = default);
    }
}
