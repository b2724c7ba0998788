using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json.Serialization;
using Lorrivik.Logging.Core;

namespace Lorrivik.Logging.Loggers.Mobile.Events;

/// <summary>
/// Event to trigger when an experiment is viewed
/// </summary>
[GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record ExperimentViewed : TrackBase
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage(@"Major Code Smell", @"S1104:Fields should not have public accessibility", Justification = @"Generated code")]
    private System.String experimentId;
    [System.Diagnostics.CodeAnalysis.SuppressMessage(@"Major Code Smell", @"S1104:Fields should not have public accessibility", Justification = @"Generated code")]
    private System.String variationId;
    [System.Diagnostics.CodeAnalysis.SuppressMessage(@"Major Code Smell", @"S1104:Fields should not have public accessibility", Justification = @"Generated code")]
    private System.String userType;

    protected override Type EqualityContract { get; } = typeof(ExperimentViewed);

        /// <summary>
        /// <para>Name of the event being tracked</para>
        /// <para>Defaults to the event's type name</para>
        /// </summary>
        [GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
        [ExcludeFromCodeCoverage]
        protected override System.String EventName
        {
            get
            {
                return @"ExperimentViewed";
            }
        }
    /// <summary>
    /// Gets or sets the <see cref="ExperimentId" />-property.
    /// </summary>
    [GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    [SuppressMessage(@"Minor Code Smell", @"S2291:Auto property should be used", Justification = @"Decorated with additional metadata")]
    public System.String ExperimentId
    {
        get
        {
            return experimentId;
        }
        set
        {
            experimentId = value;
        }
    }
    /// <summary>
    /// Gets or sets the <see cref="VariationId" />-property.
    /// </summary>
    [GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    [SuppressMessage(@"Minor Code Smell", @"S2291:Auto property should be used", Justification = @"Decorated with additional metadata")]
    public System.String VariationId
    {
        get
        {
            return variationId;
        }
        set
        {
            variationId = value;
        }
    }
    /// <summary>
    /// Gets or sets the <see cref="UserType" />-property.
    /// </summary>
    [GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    [SuppressMessage(@"Minor Code Smell", @"S2291:Auto property should be used", Justification = @"Decorated with additional metadata")]
    public System.String UserType
    {
        get
        {
            return userType;
        }
        set
        {
            userType = value;
        }
    }
        /// <summary>
        /// <para>Provides mappings of event property names to a delegate returning the property value for a given event</para>
        /// <para>Defaults to using nameof and then the event's property.</para>
        /// </summary>
        [GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
        [ExcludeFromCodeCoverage]
        protected override IEnumerable<(System.String, System.Func<object>)> EventPropertyGetters()
        {
            yield return (@"ExperimentId", () => ExperimentId);
            yield return (@"VariationId", () => VariationId);
            yield return (@"UserType", () => UserType);
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append (@"ExperimentViewed");
            builder.Append (" { ");
            if (PrintMembers(builder))
            {
                builder.Append (' ');
            }
            builder.Append ('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append (", ");
            }
            builder.Append ("ExperimentId = ");
            builder.Append (ExperimentId);
            builder.Append (", VariationId = ");
            builder.Append (VariationId);
            builder.Append (", UserType = ");
            builder.Append (UserType);
            return true;
        }

        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(experimentId)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(variationId)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(userType));
        }

        public virtual bool Equals(ExperimentViewed? other)
        {
            return ((object)this) == other || ((base.Equals((TrackBase?)other) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(experimentId, other.experimentId)) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(variationId, other.variationId)) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(userType, other.userType);
        }

        protected ExperimentViewed(ExperimentViewed original)
        : base(original)
        {
            experimentId = original.experimentId;
            variationId = original.variationId;
            userType = original.userType;
        }

        public ExperimentViewed()
        {
        }
}
