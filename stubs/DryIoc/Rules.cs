// Stand-in for DryIoc (not served by any registry here): only the members this app calls.
using System;
using System.Linq;
using System.Linq.Expressions;

namespace DryIoc
{
    /// <summary>A lifetime: Reuse.Transient, Reuse.Singleton or Reuse.Scoped.</summary>
    public interface IReuse
    {
    }

    public static class Reuse
    {
        /// <summary>A new instance on every resolve.</summary>
        public static readonly IReuse Transient = new Kind("Transient");

        /// <summary>One instance for the container and all its scopes.</summary>
        public static readonly IReuse Singleton = new Kind("Singleton");

        /// <summary>One instance per open scope; resolved outside any scope, one instance for the container.</summary>
        public static readonly IReuse Scoped = new Kind("Scoped");

        private sealed class Kind : IReuse
        {
            private readonly string _name;

            public Kind(string name)
            {
                _name = name;
            }

            public override string ToString() => _name;
        }
    }

    public sealed class Rules
    {
        public static readonly Rules Default = new Rules(Reuse.Transient);

        private Rules(IReuse defaultReuse)
        {
            DefaultReuse = defaultReuse;
        }

        /// <summary>The reuse of a registration that names none.</summary>
        internal IReuse DefaultReuse { get; }

        public Rules WithDefaultReuse(IReuse reuse) => new Rules(reuse ?? Reuse.Transient);

        /// <summary>This container never compiles expressions (it builds through reflection), so there is nothing to switch.</summary>
        public Rules WithUseInterpretation() => this;

        /// <summary>This container never checks reuse lifespans: a longer-lived service may always take a shorter-lived dependency.</summary>
        public Rules WithoutThrowIfDependencyHasShorterReuseLifespan() => this;
    }

    /// <summary>How a registration makes its instance instead of constructor injection.</summary>
    public class Made
    {
        private Made(Func<object> create)
        {
            Create = create;
        }

        internal Func<object> Create { get; }

        /// <summary>Calls the constructor of the expression's <c>new</c> with its argument expressions evaluated on each resolve.</summary>
        public static Made Of<T>(Expression<Func<T>> serviceReturningExpr)
        {
            if (!(serviceReturningExpr.Body is NewExpression newExpression) || newExpression.Constructor == null)
                throw new ArgumentException("Made.Of expects a `new T(...)` expression.", nameof(serviceReturningExpr));

            var arguments = newExpression.Arguments
                .Select(a => Expression.Lambda<Func<object>>(Expression.Convert(a, typeof(object))).Compile())
                .ToArray();

            return new Made(() => newExpression.Constructor.Invoke(arguments.Select(a => a()).ToArray()));
        }
    }
}
