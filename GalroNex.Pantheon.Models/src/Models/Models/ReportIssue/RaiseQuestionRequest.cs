using GalroNex.Pantheon.Models.Models.Help;

namespace GalroNex.Pantheon.Models.Models.ReportIssue;

/// <summary>
/// Encapsulates the details of a question raised by a user.
/// </summary>
public sealed class RaiseQuestionRequest
{
    /// <summary>
    /// Gets or sets the ID of the centre.
    /// </summary>
    public int CentreNumber { get; set; }

    /// <summary>
    /// Gets or sets the question category ID.
    /// </summary>
    public QuestionCrmRequest CategoryRequest { get; set; } = default!;

    /// <summary>
    /// Gets or sets the comment stating the content of a question.
    /// </summary>
    public string Comment { get; set; } = default!;

    /// <summary>
    /// Gets or sets the user's preferred contact email.
    /// </summary>
    public string PreferredContactEmail { get; set; } = default!;

    /// <summary>
    /// Gets or sets the user's preferred contact phone number.
    /// </summary>
    public string PreferredContactPhoneNumber { get; set; } = default!;
}
