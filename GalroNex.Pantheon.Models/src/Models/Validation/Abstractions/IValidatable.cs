/*
 * Exposes a list of API validation rules and ValidateApi, which takes an integer response code.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Validation.Abstractions
{
    public interface IValidatable
    {
        List<IApiValidationRule> ApiValidationRules { get; }
        bool ValidateApi(int responseCode);
    }
}
