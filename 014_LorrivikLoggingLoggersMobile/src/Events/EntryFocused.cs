using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json.Serialization;
using Lorrivik.Logging.Core;

namespace Lorrivik.Logging.Loggers.Mobile.Events;

/// <summary>
/// Represents an entry being focused
/// </summary>
[GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record EntryFocused : TrackBase
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage(@"Major Code Smell", @"S1104:Fields should not have public accessibility", Justification = @"Generated code")]
    private System.String element;
    [System.Diagnostics.CodeAnalysis.SuppressMessage(@"Major Code Smell", @"S1104:Fields should not have public accessibility", Justification = @"Generated code")]
    private System.String screen;

    protected override Type EqualityContract { get; } = typeof(EntryFocused);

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
                return @"EntryFocused";
            }
        }
    /// <summary>
    /// Gets or sets the <see cref="Element" />-property.
    /// </summary>
    [GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    [SuppressMessage(@"Minor Code Smell", @"S2291:Auto property should be used", Justification = @"Decorated with additional metadata")]
    public System.String Element
    {
        get
        {
            return element;
        }
        set
        {
            element = value;
        }
    }
    /// <summary>
    /// Gets or sets the <see cref="Screen" />-property.
    /// </summary>
    [GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    [SuppressMessage(@"Minor Code Smell", @"S2291:Auto property should be used", Justification = @"Decorated with additional metadata")]
    public System.String Screen
    {
        get
        {
            return screen;
        }
        set
        {
            screen = value;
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
            yield return (@"Element", () => Element);
            yield return (@"Screen", () => Screen);
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append (@"EntryFocused");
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
            builder.Append ("Element = ");
            builder.Append (Element);
            builder.Append (", Screen = ");
            builder.Append (Screen);
            return true;
        }

        public override int GetHashCode()
        {
            return ((base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(element)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(screen));
        }

        public virtual bool Equals(EntryFocused? other)
        {
            return ((object)this) == other || ((base.Equals((TrackBase?)other) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(element, other.element)) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(screen, other.screen));
        }

        protected EntryFocused(EntryFocused original)
        : base(original)
        {
            element = original.element;
            screen = original.screen;
        }

        public EntryFocused()
        {
        }
}
