/*
 * Pairs a greeting id with its description text.
 */
namespace GalroNex.Pantheon.Models.Models.ServiceSettings;

public sealed class Greeting
{
    public string Id { get; set; }
    public string GreetingDescription { get; set; }
}
