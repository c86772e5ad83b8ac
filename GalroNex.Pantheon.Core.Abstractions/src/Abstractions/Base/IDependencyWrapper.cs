/*
 * Generic contract that pairs a bool-returning try-add step with a getter, both keyed by service
 * type.
 */
namespace GalroNex.Pantheon.Core.Abstractions.Base
{
    public interface IDependencyWrapper<T>
    {
        bool TryAdd<TService>();
        TService Get<TService>();
    }
}
