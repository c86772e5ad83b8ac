/*
 * Holds one feedback type: an optional Guid id and its display text.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.ReportIssue;

public sealed class FeedbackCategoryType
{
    public Guid? TypeId { get; set; }
    public string Display { get; set; }
}
