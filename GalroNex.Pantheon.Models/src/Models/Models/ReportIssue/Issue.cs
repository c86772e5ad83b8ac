using System;

namespace GalroNex.Pantheon.Models.Models.ReportIssue;

/// <summary>
/// Holds the information regarding the issue/fault reported by a user.
/// </summary>
public sealed class Issue
{
    /// <summary>
    /// Gets or sets the ID of the centre where the issue occurs.
    /// </summary>
    public int CentreNumber { get; set; }

    /// <summary>
    /// Gets or sets the category ID of the issue.
    /// </summary>
    public Guid? IssueCategory { get; set; }

    /// <summary>
    /// Gets or sets the subcategory ID of the issue.
    /// </summary>
    public Guid? IssueSubcategory { get; set; }

    /// <summary>
    /// Gets or sets the message text describing the details of a problem.
    /// </summary>
    public string? MessageText { get; set; }
}
