/*
 * Builds a chain of DelegatingHandler instances ending in a primary handler, which defaults to a
 * new HttpClientHandler. Handlers are created as soon as they are added, and Build links them in
 * the order they were added.
 */
namespace GalroNex.Pantheon.Api;

public sealed class HttpMessageHandlerBuilder
{
    HttpMessageHandler _primaryHandler = new HttpClientHandler();

    public HttpMessageHandler PrimaryHandler
    {
        get => _primaryHandler;
        set => _primaryHandler = value;
    }

    private readonly IList<DelegatingHandler> _additionalHandlers = new List<DelegatingHandler>();

    public IList<DelegatingHandler> AdditionalHandlers => _additionalHandlers;

    public HttpMessageHandlerBuilder AddHttpMessageHandler(Func<DelegatingHandler> configureHandler)
    {
        if (configureHandler == null)
        {
            throw new ArgumentNullException(nameof(configureHandler));
        }

        // The factory runs right away, so a later change to captured state does not affect this
        // handler.
        _additionalHandlers.Add(configureHandler.Invoke());

        return this;
    }

    public HttpMessageHandlerBuilder ConfigurePrimaryHttpMessageHandler(Func<HttpMessageHandler> configureHandler)
    {
        if (configureHandler == null)
        {
            throw new ArgumentNullException(nameof(configureHandler));
        }

        _primaryHandler = configureHandler.Invoke();

        return this;
    }

    public HttpMessageHandler Build()
    {
        return CreateHandlerPipeline(_primaryHandler, _additionalHandlers);
    }

    public static HttpMessageHandler CreateHandlerPipeline(HttpMessageHandler primaryHandler, IEnumerable<DelegatingHandler> additionalHandlers)
    {
        if (primaryHandler == null)
        {
            throw new ArgumentNullException(nameof(primaryHandler));
        }

        if (additionalHandlers == null)
        {
            throw new ArgumentNullException(nameof(additionalHandlers));
        }

        // The list is copied only if it cannot already be indexed, because the loop below reads it
        // by index in reverse.
        var additionalHandlersList = additionalHandlers as IReadOnlyList<DelegatingHandler> ?? additionalHandlers.ToArray();
        var handler = primaryHandler;

        // Walking backwards makes the first handler added the outermost. For handlers [A, B, C]
        // and primary P, C wraps P, B wraps C, and A wraps B; A is returned, so a request flows
        // A→B→C→P.
        for (var i = additionalHandlersList.Count - 1; i >= 0; i--)
        {
            var additionalHandler = additionalHandlersList[i];

            if (additionalHandler == null)
            {
                throw new InvalidOperationException();
            }

            // A handler that is already linked belongs to another chain and cannot be reused, so
            // linking it again throws.
            if (additionalHandler.InnerHandler != null)
            {
                throw new InvalidOperationException();
            }

            additionalHandler.InnerHandler = handler;

            handler = additionalHandler;
        }

        return handler;
    }
}
