using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using InventoryAvailability = GalroNex.Pantheon.Models.Models.Centres.InventoryAvailability;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface ICentreRemoteService
    {
        /// <summary>
        /// Get a <see cref="Centre"/> by its number.
        /// </summary>
        /// <param name="centreNumber">Number of the centre to get the data for.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>centre info.</returns>
        Task<ResponseData<Centre>> GetCentreByCentreNumber(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get Centre Images by its Centre Number.
        /// </summary>
        /// <param name="centreNumber">Number of the centre to get the data for.</param>
        /// <param name="imageHeight">Height of the image</param>
        /// <param name="imageWidth">Width of the image</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>A list of image URLs as strings, or an empty list if no such data was found by centreNumber.</returns>
        Task<ResponseData<IEnumerable<string>>> GetCentreImagesByCentreNumber(int centreNumber, int? imageWidth, int? imageHeight, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get the <see cref="CentreWorkingSchedule"/> of a centre by its number.
        /// </summary>
        /// <param name="centreNumber">Number of the centre to get the data for.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>centre working schedule.</returns>
        Task<ResponseData<CentreWorkingSchedule>> GetWorkingSchedule(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Submit Enquiry for a centre
        /// </summary>
        /// <param name="centreNumber">Number of centre to submit enquiry to</param>
        /// <param name="enquiry">Enquiry model</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> SubmitEnquiry(int centreNumber, Enquiry enquiry);

        /// <summary>
        /// Submit enquiry form
        /// </summary>
        /// <param name="enquiryRequest">EnquiryForm Model</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> SubmitEnquiry(EnquiryRequest enquiryRequest);

        /// <summary>
        /// Gets the list of Suggestions
        /// </summary>
        /// <returns>IList of <see cref="CentreSuggestion"/></returns>
        Task<ResponseData<IEnumerable<CentreSuggestion>>> GetSuggestions(CancellationToken cancellationToken = default);

        /// <summary>
        /// Checks Available for centres based on Inventories (OfficeSpaces)
        /// </summary>
        /// <param name="centerNumber">Centre number</param>
        /// <param name="inventoryAvailabilityRequest">Inventory availability request</param>
        /// <returns><see cref="InventoryAvailability"/> list</returns>
        Task<ResponseData<IEnumerable<InventoryAvailability>>> CheckInventoryAvailability(int centerNumber, InventoryAvailabilityRequest inventoryAvailabilityRequest);

        /// <summary>
        /// Checks Available Centers using Centre Availability model
        /// </summary>
        /// <param name="centreNumber">Centre number</param>
        /// <param name="availabilityRequest"><see cref="CentreAvailabilityRequest"/></param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>list of <see cref="WorkspaceAvailability"/></returns>
        Task<ResponseData<List<WorkspaceAvailability>>> CheckWorkspaceAvailability(int centreNumber, CentreAvailabilityRequest availabilityRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the Centre Availability, along with the geocoding
        /// </summary>
        /// <param name="centreAvailabilityRequest">Centre Availability request</param>
        /// <param name="continuationToken">Continuation token</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>List of centre availability with its geocoding</returns>
        Task<ResponseData<CentreAvailabilityWithGeocoding>> GetCentresAvailability(CentreAvailabilityRequest centreAvailabilityRequest, string continuationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get Availability For Centre
        /// </summary>
        /// <param name="centreNumber">Centre Number</param>
        /// <param name="centreAvailabilityRequest">Centre Availability request</param>
        /// <returns>List of centre availability</returns>
        Task<ResponseData<CentreAvailability>> GetAvailabilityForCentre(int centreNumber, CentreAvailabilityRequest centreAvailabilityRequest);

        /// <summary>
        /// Gets the list of Centre Geo Info
        /// </summary>
        /// <param name="searchText">To search centre by name or number.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>IList of <see cref="CentreGeoInfo"/></returns>
        Task<ResponseData<IEnumerable<CentreGeoInfo>>> GetCentresGeoInfo(string searchText, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the list of Centre Features
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>IList of <see cref="CentreFeature"/></returns>
        Task<ResponseData<IEnumerable<CentreFeature>>> GetCentreFeatures(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets all Centers sorted by distance with amenities
        /// </summary>
        /// <param name="centreSearchRequest">Centre Search Request</param>
        /// <param name="continuationToken">Continuation token</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>List of centres with its geocoding</returns>
        Task<ResponseData<CentreWithGeocoding>> GetCentresByLocation(CentreSearchRequest centreSearchRequest, string continuationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the Availability Search Default info.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Centre availability search defaults</returns>
        Task<ResponseData<CentreAvailabilitySearchDefaults>> GetCentreAvailabilitySearchDefaults(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the inventory availability breakdown
        /// </summary>
        /// <param name="inventoryAvailabilityBreakdownRequest">Inventory availability breakdown request</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns><see cref="AvailableInventoryInfo"/></returns>
        Task<ResponseData<AvailableInventoryInfo>> GetInventoryAvailabilityBreakdown(InventoryAvailabilityBreakdownRequest inventoryAvailabilityBreakdownRequest, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Gets the inventory availability breakdown
        /// </summary>
        /// <param name="centreNumber">Centre number</param>
        /// <param name="inventoryAvailabilityRequest">Inventory availability request</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns><see cref="IEnumerable{AvailableInventoryInfo}"/></returns>
        public Task<ResponseData<IEnumerable<AvailableInventoryInfo>>> CheckInventoryAvailabilityBreakdown(int centreNumber, InventoryAvailabilityRequest inventoryAvailabilityRequest, CancellationToken cancellationToken = default);
    }
}
