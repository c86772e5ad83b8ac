/*
 * Carries feedback text and whether the customer may be contacted.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Help;

public class FeedbackDto
{
    public string Text { get; set; }
    
    public bool CanContactCustomer { get; set; }
}
