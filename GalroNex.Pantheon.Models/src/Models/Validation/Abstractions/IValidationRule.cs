/*
 * A rule over values of T that has an Id and its owning Validatable<T>.
 */
namespace GalroNex.Pantheon.Models.Validation.Abstractions
{
    public interface IValidationRule<T> : IBaseValidationRule
	{
		string Id { get; set; }
		Validatable<T> Owner { get; set; }
		bool Validate(T value);
	}
}
