/*
 * Adds a parameterless Validate() and the FailedCode and ResponseCode integers to the base rule.
 */
namespace GalroNex.Pantheon.Models.Validation.Abstractions
{
    public interface IApiValidationRule : IBaseValidationRule
    {
        int FailedCode { get; set; }
        int ResponseCode { get; set; }
        bool Validate();
    }
}
