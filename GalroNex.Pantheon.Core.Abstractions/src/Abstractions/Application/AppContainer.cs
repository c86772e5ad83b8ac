/*
 * Holds the shared DryIoc container that the static helpers open scopes on and resolve services
 * from.
 */
using DryIoc;

namespace GalroNex.Pantheon.Core.Abstractions.Application
{
    public static class AppContainer
    {
        public static IContainer Instance { get; set; }
    }
}
