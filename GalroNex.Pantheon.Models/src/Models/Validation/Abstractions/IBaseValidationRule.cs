/*
 * Shared rule state: a message plus the settable IsRuleValid and IsUIVisible flags.
 */
namespace GalroNex.Pantheon.Models.Validation.Abstractions
{
    public interface IBaseValidationRule
    {
        string ValidationMessage { get; set; }
        bool IsRuleValid { get; set; }
        bool IsUIVisible { get; set; }        
    }
}
