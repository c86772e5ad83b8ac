// Stand-in for DryIoc (not served by any registry here): only the members this app calls.
using System;
using System.Linq;

namespace DryIoc
{
    /// <summary>Registration helpers on a container or scope.</summary>
    public static class Registrator
    {
        public static void Register<TService, TImplementation>(this IRegistrator registrator, IReuse reuse = null, Made made = null, object serviceKey = null)
            where TImplementation : TService
        {
            var create = made == null ? null : new Func<IResolverContext, object>(_ => made.Create());
            registrator.Register(typeof(TService), new Factory(typeof(TImplementation), reuse, create), serviceKey);
        }

        public static void Register<TImplementation>(this IRegistrator registrator, IReuse reuse = null, Made made = null, object serviceKey = null) =>
            registrator.Register<TImplementation, TImplementation>(reuse, made, serviceKey);

        public static void RegisterDelegate<TService>(this IRegistrator registrator, Func<IResolverContext, TService> factoryDelegate, IReuse reuse = null) =>
            registrator.Register(typeof(TService), new Factory(typeof(TService), reuse, c => factoryDelegate(c)), null);

        public static void RegisterInstance<TService>(this IRegistrator registrator, TService instance) =>
            registrator.Register(typeof(TService), new Factory(typeof(TService), Reuse.Singleton, _ => instance), null);

        /// <summary>Registers the class and every interface it implements (but IDisposable), all sharing one factory and so one instance per reuse.</summary>
        public static void RegisterMany<TImplementation>(this IRegistrator registrator, IReuse reuse = null)
        {
            var implementationType = typeof(TImplementation);
            var factory = new Factory(implementationType, reuse, null);

            foreach (var serviceType in implementationType.GetInterfaces().Where(i => i != typeof(IDisposable)).Append(implementationType))
                registrator.Register(serviceType, factory, null);
        }

        /// <summary>Runs <paramref name="initialize"/> on every instance the container creates that is a <typeparamref name="TTarget"/>.</summary>
        public static void RegisterInitializer<TTarget>(this IRegistrator registrator, Action<TTarget, IResolverContext> initialize) =>
            registrator.RegisterInitializer(typeof(TTarget), (instance, context) => initialize((TTarget)instance, context));
    }

    public static class Resolver
    {
        public static TService Resolve<TService>(this IResolver resolver) =>
            (TService)resolver.Resolve(typeof(TService), null);

        public static TService Resolve<TService>(this IResolver resolver, object serviceKey) =>
            (TService)resolver.Resolve(typeof(TService), serviceKey);

        public static object Resolve(this IResolver resolver, Type serviceType) =>
            resolver.Resolve(serviceType, null);
    }

    public static class ResolverContext
    {
        /// <summary>Opens a scope: scoped services are made once in it, everything else comes through its parent.</summary>
        public static IResolverContext OpenScope(this IResolverContext resolverContext) =>
            resolverContext is Container container
                ? container.OpenScopeCore()
                : throw new ContainerException($"Cannot open a scope on {resolverContext?.GetType().FullName ?? "null"}.");
    }
}
