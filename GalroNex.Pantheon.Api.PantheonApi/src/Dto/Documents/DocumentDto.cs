using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Documents;

/// <summary>
///     Document
/// </summary>
public sealed class DocumentDto
{
    /// <summary>
    ///     Id of the Document
    /// </summary>
    public string Id { get; set; }
    
    /// <summary>
    /// Account Id of the Customer on the Document
    /// </summary>
    public string AccountId { get; set; }
    
    /// <summary>
    ///     Scheme the document relates to
    /// </summary>
    public string CentreName { get; set; }

    /// <summary>
    ///     Scheme Id the document relates to
    /// </summary>
    public int CentreNumber { get; set; }

    /// <summary>
    ///     Date the document was created
    /// </summary>
    public DateTime DateCreated { get; set; }

    /// <summary>
    ///     Document Name
    /// </summary>
    public string DocumentName { get; set; }

    /// <summary>
    ///     Document Description
    /// </summary>
    public string Description { get; set; }
    
    /// <summary>
    ///  Country of the Scheme the document relates to
    /// </summary>
    public string Country { get; set; }

    /// <summary>
    ///     Indicates whether the centre the document relates to is an ops centre
    /// </summary>
    public bool? IsOpsCentre { get; set; }

}
