/*
 * Carries a contact-us message for a numbered centre, tagged with optional feedback category and
 * subcategory Guids.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.ReportIssue;

public sealed class ContactUsRequest
{
    public int CentreNumber { get; set; }
    public Guid? FeedbackCategory { get; set; }
    public Guid? FeedbackSubcategory { get; set; }
    public string MessageText { get; set; }
}
