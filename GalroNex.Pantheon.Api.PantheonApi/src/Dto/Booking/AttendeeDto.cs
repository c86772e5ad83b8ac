/*
 * Holds an attendee's title, names, email and an optional language id; only LanguageId is
 * nullable.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;

public sealed class AttendeeDto
{
    public string Title { get; set; }
    
    public string FirstName { get; set; }
    
    public string LastName { get; set; }

    public string Email { get; set; }
    
    public int? LanguageId { get; set; }
}
