/*
 * Holds an optional Guid type id and its display text.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Feedback;

public sealed class FeedbackCategoryTypeDto
{
    public Guid? TypeId { get; set; }
    public string Display { get; set; }
}
