// Stand-in for DryIoc (not served by any registry here): only the members this app calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace DryIoc
{
    public interface IResolver
    {
        /// <summary>Resolves the registration of <paramref name="serviceType"/> under <paramref name="serviceKey"/> (null: the default one).</summary>
        object Resolve(Type serviceType, object serviceKey);
    }

    /// <summary>The container itself or a scope opened on it.</summary>
    public interface IResolverContext : IResolver, IDisposable
    {
    }

    public interface IRegistrator
    {
        void Register(Type serviceType, Factory factory, object serviceKey);

        void RegisterInitializer(Type targetType, Action<object, IResolverContext> initialize);
    }

    public interface IContainer : IRegistrator, IResolverContext
    {
    }

    public class ContainerException : InvalidOperationException
    {
        public ContainerException(string message)
            : base(message)
        {
        }
    }

    /// <summary>One registration's recipe; shared by all service types RegisterMany puts it under, so they share its instances.</summary>
    public sealed class Factory
    {
        internal Factory(Type implementationType, IReuse reuse, Func<IResolverContext, object> create)
        {
            ImplementationType = implementationType;
            Reuse = reuse;
            Create = create;
        }

        internal Type ImplementationType { get; }

        internal IReuse Reuse { get; set; }

        /// <summary>Null: constructor injection into ImplementationType.</summary>
        internal Func<IResolverContext, object> Create { get; }
    }

    /// <summary>
    /// A reflection-based container. A registration without a key is added beside earlier ones
    /// for the same service type: a single resolve takes the last one (so a later registration
    /// overrides), IEnumerable&lt;T&gt; or T[] takes them all. A keyed registration replaces the
    /// one with the same key. One lock guards registrations and resolves.
    /// </summary>
    public sealed class Container : IContainer
    {
        private readonly Container _root;
        private readonly Rules _rules;
        private readonly object _sync;
        private readonly Dictionary<Type, List<(object Key, Factory Factory)>> _registry;
        private readonly List<(Type Target, Action<object, IResolverContext> Initialize)> _initializers;
        private readonly HashSet<Factory> _resolving;

        // In the container: singletons and scoped services resolved outside any scope; in a scope: its scoped services.
        private readonly Dictionary<Factory, object> _instances = new Dictionary<Factory, object>();

        public Container(Func<Rules, Rules> configure = null)
        {
            _root = this;
            _rules = configure == null ? Rules.Default : configure(Rules.Default);
            _sync = new object();
            _registry = new Dictionary<Type, List<(object, Factory)>>();
            _initializers = new List<(Type, Action<object, IResolverContext>)>();
            _resolving = new HashSet<Factory>();
        }

        private Container(Container parent)
        {
            _root = parent._root;
            _rules = parent._rules;
            _sync = parent._sync;
            _registry = parent._registry;
            _initializers = parent._initializers;
            _resolving = parent._resolving;
        }

        public void Register(Type serviceType, Factory factory, object serviceKey)
        {
            lock (_sync)
            {
                factory.Reuse ??= _rules.DefaultReuse;

                if (!_registry.TryGetValue(serviceType, out var entries))
                    _registry[serviceType] = entries = new List<(object, Factory)>();

                if (serviceKey != null)
                    entries.RemoveAll(e => Equals(e.Key, serviceKey));

                entries.Add((serviceKey, factory));
            }
        }

        public void RegisterInitializer(Type targetType, Action<object, IResolverContext> initialize)
        {
            lock (_sync)
                _initializers.Add((targetType, initialize));
        }

        public object Resolve(Type serviceType, object serviceKey)
        {
            lock (_sync)
                return ResolveCore(serviceType, serviceKey);
        }

        /// <summary>The container disposes the disposable instances it holds. A scope disposes nothing.</summary>
        public void Dispose()
        {
            if (_root != this)
                return;

            lock (_sync)
            {
                foreach (var disposable in _instances.Values.OfType<IDisposable>().Distinct().ToList())
                    disposable.Dispose();

                _instances.Clear();
            }
        }

        internal IResolverContext OpenScopeCore() => new Container(this);

        private object ResolveCore(Type serviceType, object serviceKey)
        {
            var factory = FindFactory(serviceType, serviceKey);
            if (factory != null)
                return GetOrCreate(factory);

            if (serviceKey != null)
                throw new ContainerException($"Unable to resolve {serviceType.FullName} with service key '{serviceKey}': no such registration.");

            var itemType = GetItemType(serviceType);
            if (itemType != null)
            {
                var items = _registry.TryGetValue(itemType, out var entries)
                    ? entries.Select(e => GetOrCreate(e.Factory)).ToList()
                    : new List<object>();
                var array = Array.CreateInstance(itemType, items.Count);
                for (var i = 0; i < items.Count; i++)
                    array.SetValue(items[i], i);
                return array;
            }

            if (IsContextType(serviceType))
                return this;

            if (IsConstructible(serviceType))
                return Initialize(Construct(serviceType), this);

            throw new ContainerException($"Unable to resolve {serviceType.FullName}: it is not registered and is not a concrete class.");
        }

        private Factory FindFactory(Type serviceType, object serviceKey) =>
            _registry.TryGetValue(serviceType, out var entries)
                ? entries.LastOrDefault(e => Equals(e.Key, serviceKey)).Factory
                : null;

        private object GetOrCreate(Factory factory)
        {
            if (factory.Reuse == Reuse.Transient)
                return Create(factory, this);

            // A singleton lives in the container; a scoped service in this scope, or in the container when no scope is open.
            var owner = factory.Reuse == Reuse.Singleton ? _root : this;
            if (owner._instances.TryGetValue(factory, out var existing))
                return existing;

            var instance = Create(factory, owner);
            owner._instances[factory] = instance;
            return instance;
        }

        private object Create(Factory factory, Container context)
        {
            if (!_resolving.Add(factory))
                throw new ContainerException($"Recursive dependency detected while resolving {factory.ImplementationType.FullName}.");

            try
            {
                var instance = factory.Create != null ? factory.Create(context) : context.Construct(factory.ImplementationType);
                return Initialize(instance, context);
            }
            finally
            {
                _resolving.Remove(factory);
            }
        }

        private object Initialize(object instance, Container context)
        {
            foreach (var (target, initialize) in _initializers.ToList())
                if (target.IsInstanceOfType(instance))
                    initialize(instance, context);

            return instance;
        }

        /// <summary>Uses the public constructor with the most parameters that can all be resolved; an
        /// unregistered parameter with a default value keeps its default.</summary>
        private object Construct(Type type)
        {
            if (!IsConstructible(type))
                throw new ContainerException($"Unable to resolve {type.FullName}: it is not a concrete class.");

            foreach (var constructor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                var parameters = constructor.GetParameters();
                if (!parameters.All(p => p.HasDefaultValue || CanResolve(p.ParameterType)))
                    continue;

                var arguments = parameters
                    .Select(p => p.HasDefaultValue && FindFactory(p.ParameterType, null) == null ? p.DefaultValue : ResolveCore(p.ParameterType, null))
                    .ToArray();

                try
                {
                    return constructor.Invoke(arguments);
                }
                catch (TargetInvocationException e) when (e.InnerException != null)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    throw;
                }
            }

            var missing = type.GetConstructors().SelectMany(c => c.GetParameters())
                .Where(p => !p.HasDefaultValue && !CanResolve(p.ParameterType))
                .Select(p => p.ParameterType.FullName).Distinct();
            throw new ContainerException($"Unable to resolve {type.FullName}: no public constructor has all its parameters resolvable (unresolvable: {string.Join(", ", missing)}).");
        }

        private bool CanResolve(Type type) =>
            FindFactory(type, null) != null || GetItemType(type) != null || IsContextType(type) || IsConstructible(type);

        private static Type GetItemType(Type type) =>
            type.IsArray ? type.GetElementType()
            : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>) ? type.GetGenericArguments()[0]
            : null;

        private static bool IsContextType(Type type) =>
            type == typeof(IResolver) || type == typeof(IResolverContext) || type == typeof(IRegistrator) || type == typeof(IContainer);

        private static bool IsConstructible(Type type) =>
            type.IsClass && !type.IsAbstract && type != typeof(string) && type != typeof(object) && !typeof(Delegate).IsAssignableFrom(type)
            && !type.ContainsGenericParameters && type.GetConstructors().Length > 0;
    }
}
