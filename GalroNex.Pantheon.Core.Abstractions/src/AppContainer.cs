/*
 * Global DryIoc container, which must be assigned before any code resolves services from it.
 */
using DryIoc;

namespace GalroNex.Pantheon.Core
{
    public static class AppContainer
    {
        public static IContainer Instance { get; set; } = default!;
    }
}
