using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Documents;
using GalroNex.Pantheon.Models.Models.Documents;

namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Maps the documents list, its request and its centre filters. Each mapper returns null for a
    /// null input.
    /// </summary>
    public static class DocumentsMapper
    {
        public static DocumentModel ToDocument(this DocumentDto dto)
            => dto is null ? null : new DocumentModel
            {
                Id = dto.Id,
                AccountId = dto.AccountId,
                CentreNumber = dto.CentreNumber,
                CentreName = dto.CentreName,
                DateCreated = dto.DateCreated,
                DocumentName = dto.DocumentName,
                Description = dto.Description,
                Country = dto.Country,
                IsOpsCentre = dto.IsOpsCentre ?? false
            };

        /// <summary>
        /// The document type goes by name; None asks for every type.
        /// </summary>
        public static DocumentsRequestDto ToDocumentsRequestDto(this DocumentsRequest model)
            => model is null ? null : new DocumentsRequestDto
            {
                DocumentType = model.DocumentType == DocumentType.None ? null : model.DocumentType.ToString(),
                SortBy = model.SortBy,
                SortDirection = model.SortDirection,
                FromDate = model.FromDate,
                ToDate = model.ToDate,
                Centres = model.Centres
            };

        public static IEnumerable<DocumentCentreFilter> ToDocumentCentreFilters(this IEnumerable<DocumentCentreFilterDto> dtos)
            => dtos?.Select(d => new DocumentCentreFilter
            {
                CentreNumber = d.CentreNumber,
                CentreName = d.CentreName,
                CountryIsoCode = d.CountryIsoCode,
                IsOpsCentre = d.IsOpsCentre
            }).ToList();
    }
}
