using System;
using System.Collections.Generic;

using Lorrivik.Logging.Core.Pipeline;

namespace Lorrivik.Logging.Core;

public partial class LorrivikLoggerBuilder
{
    /// <summary>
    /// A builder for configuring a transformation pipeline.
    /// </summary>
    public class TransformationPipelineBuilder
    {
        /// <summary>
        /// Build returns this same list, so later additions change an already built pipeline list.
        /// </summary>
        private List<DelegatingLogMiddleware> Middlewares { get; } = [];

        /// <summary>
        /// Configures a middleware.
        /// </summary>
        /// <param name="middleware">The middleware to add.</param>
        protected internal virtual TransformationPipelineBuilder WithTransformation(DelegatingLogMiddleware middleware)
        {
            // Duplicates are not rejected; adding one instance twice makes it its own inner
            // middleware when chained.
            this.Middlewares.Add(middleware);
            return this;
        }

        /// <summary>
        /// Configures a middleware.
        /// </summary>
        /// <param name="middlewareFactory">Factory for creating a middleware.</param>
        protected internal virtual TransformationPipelineBuilder WithTransformation(Func<IServiceProvider, DelegatingLogMiddleware> middlewareFactory) => throw new PlatformNotSupportedException($"{nameof(middlewareFactory)} is not available on this platform");

        /// <summary>
        /// Gets the configured middlewares.
        /// </summary>
        protected internal virtual List<DelegatingLogMiddleware> Build() => this.Middlewares;
    }
}
