using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json.Serialization;
using Lorrivik.Logging.Core;

namespace Lorrivik.Logging.Loggers.Mobile.Events;

/// <summary>
/// Represents an element being toggled
/// </summary>
[GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
[ExcludeFromCodeCoverage]
public record ElementToggled : TrackBase
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage(@"Major Code Smell", @"S1104:Fields should not have public accessibility", Justification = @"Generated code")]
    private System.String element;
    [System.Diagnostics.CodeAnalysis.SuppressMessage(@"Major Code Smell", @"S1104:Fields should not have public accessibility", Justification = @"Generated code")]
    private System.String label;
    [System.Diagnostics.CodeAnalysis.SuppressMessage(@"Major Code Smell", @"S1104:Fields should not have public accessibility", Justification = @"Generated code")]
    private System.String screen;
    [System.Diagnostics.CodeAnalysis.SuppressMessage(@"Major Code Smell", @"S1104:Fields should not have public accessibility", Justification = @"Generated code")]
    private System.Boolean toggleValue;

    protected override Type EqualityContract { get; } = typeof(ElementToggled);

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
                return @"ElementToggled";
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
    /// Gets or sets the <see cref="Label" />-property.
    /// </summary>
    [GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    [SuppressMessage(@"Minor Code Smell", @"S2291:Auto property should be used", Justification = @"Decorated with additional metadata")]
    public System.String Label
    {
        get
        {
            return label;
        }
        set
        {
            label = value;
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
    /// Gets or sets the <see cref="Value" />-property.
    /// </summary>
    [GeneratedCode(@"Lorrivik.Logging.Bond.SourceGen", null)]
    [ExcludeFromCodeCoverage]
    [SuppressMessage(@"Minor Code Smell", @"S2291:Auto property should be used", Justification = @"Decorated with additional metadata")]
    public System.Boolean Value
    {
        get
        {
            return toggleValue;
        }
        set
        {
            toggleValue = value;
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
            yield return (@"Label", () => Label);
            yield return (@"Screen", () => Screen);
            yield return (@"Value", () => Value);
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append (@"ElementToggled");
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
            builder.Append (", Label = ");
            builder.Append (Label);
            builder.Append (", Screen = ");
            builder.Append (Screen);
            builder.Append (", Value = ");
            builder.Append (Value);
            return true;
        }

        public override int GetHashCode()
        {
            return ((((base.GetHashCode() * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(element)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(label)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.String>.Default.GetHashCode(screen)) * -1521134295 + System.Collections.Generic.EqualityComparer<System.Boolean>.Default.GetHashCode(toggleValue));
        }

        public virtual bool Equals(ElementToggled? other)
        {
            return ((object)this) == other || (((base.Equals((TrackBase?)other) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(element, other.element)) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(label, other.label)) && System.Collections.Generic.EqualityComparer<System.String>.Default.Equals(screen, other.screen)) && System.Collections.Generic.EqualityComparer<System.Boolean>.Default.Equals(toggleValue, other.toggleValue);
        }

        protected ElementToggled(ElementToggled original)
        : base(original)
        {
            element = original.element;
            label = original.label;
            screen = original.screen;
            toggleValue = original.toggleValue;
        }

        public ElementToggled()
        {
        }
}
