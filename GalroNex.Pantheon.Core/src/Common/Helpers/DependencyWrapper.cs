/*
 * Resolves services from a DryIoc resolver only after each service type has been registered with
 * TryAdd, and Get throws for any type that was not registered. The registered types are kept in a
 * concurrent dictionary, so registering and resolving can happen from different threads.
 */
using System;
using System.Collections.Concurrent;
using DryIoc;
using GalroNex.Pantheon.Core.Abstractions.Base;

namespace GalroNex.Pantheon.Core.Common.Helpers
{
    /// <inheritdoc/>
    public sealed class DependencyWrapper<T> : IDependencyWrapper<T>
    {
        private readonly IResolver _resolver;
        /// <summary>
        /// Used as a set: the key and the value are the same type, so only whether a key is present
        /// matters.
        /// </summary>
        private readonly ConcurrentDictionary<Type, Type> _dependencies;

        /// <summary>
        /// Initializes a new instance of the <see cref="DependencyWrapper{T}"/> class.
        /// </summary>
        /// <param name="resolver">Service resolver.</param>
        public DependencyWrapper(IResolver resolver)
        {
            _resolver = resolver;
            _dependencies = new ConcurrentDictionary<Type, Type>();
        }

        /// <inheritdoc/>
        public bool TryAdd<TService>()
        {
            var service = typeof(TService);
            // Returns false for a type that is already registered, and the existing entry stays
            // unchanged.
            return _dependencies.TryAdd(service, service);
        }

        /// <inheritdoc/>
        public TService Get<TService>()
        {
            var service = typeof(TService);
            if (_dependencies.TryGetValue(service, out _))
            {
                return _resolver.Resolve<TService>();
            }

            // A type that was never registered throws here without asking the resolver, even if
            // the resolver could supply it.
            throw new InvalidOperationException($"Use '{service}' service during your initialization in '{GetType().Name}'!");
        }
    }
}
