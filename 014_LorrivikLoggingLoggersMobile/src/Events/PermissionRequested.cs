/*
 * Records a request for a single named permission as a TrackBase-derived analytics event with one
 * string value. Together with PermissionResponded, which carries the same Permission value plus
 * the outcome, it forms a request-then-response pair. The value is exposed through a deferred
 * getter in EventPropertyGetters and is folded into ToString, hashing, equality and copying after
 * the TrackBase members, so each of those methods must change if a field is added.
 */
using Lorrivik.Logging.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;

namespace Lorrivik.Logging.Loggers.Mobile.Events;

/// <summary>
/// This drives the first part of the Funnel for Permission dialogs.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
public record PermissionRequested : Lorrivik.Logging.Core.TrackBase
{
    /// <summary>
    /// Stays null until Permission is set. A null value passes unchanged into the getter, prints as
    /// nothing and hashes to 0.
    /// </summary>
    private string _Permission;

    /// <inheritdoc />
    protected override global::System.Type EqualityContract => typeof(global::Lorrivik.Logging.Loggers.Mobile.Events.PermissionRequested);

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected override string EventName => "PermissionRequested";

    /// <summary>
    /// The permission being requested. May generally be 'Notifications' or 'LocalAuthentication'.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public string Permission
    {
        get => _Permission;
        set => _Permission = value;
    }

    /// <summary>
    /// Create a new, empty instance of <see cref="PermissionRequested"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public PermissionRequested()
    {
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected override global::System.Collections.Generic.IEnumerable<(string, global::System.Func<object>)> EventPropertyGetters()
    {
        // The getter reads Permission at call time, not when the sequence is enumerated, so the
        // value reported is whatever is set when the consumer invokes it.
        yield return ("Permission", () => this.Permission);
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public override string ToString()
    {
        global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
        builder.Append("PermissionRequested");
        builder.Append(" { ");
        // For example, assuming the base prints nothing, setting Permission to Notifications gives
        // 'PermissionRequested { Permission = Notifications }'.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected override bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        // The comma is written only when the base printed members, so the output never starts with
        // a stray separator.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Permission = ");
        // A null permission appends nothing, leaving 'Permission = ' followed directly by the
        // closing text.
        builder.Append((object?)Permission);
        return true;
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public override int GetHashCode()
    {
        // The hash is base.GetHashCode times the constant plus the permission's hash, with null
        // contributing 0. Instances that are equal under Equals therefore hash alike as long as
        // their base hashes match too.
        return base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_Permission);
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public virtual bool Equals(global::Lorrivik.Logging.Loggers.Mobile.Events.PermissionRequested? other)
    {
        // The same reference short-circuits to true. Otherwise other._Permission is read only
        // after base.Equals returns true, so a null other depends on the base rejecting it. The
        // string comparison is ordinal and case-sensitive, so 'notifications' and 'Notifications'
        // make different events.
        return (object)this == other || (base.Equals((global::Lorrivik.Logging.Core.TrackBase?)other) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_Permission, other._Permission));
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected PermissionRequested(global::Lorrivik.Logging.Loggers.Mobile.Events.PermissionRequested original)
        : base((global::Lorrivik.Logging.Core.TrackBase)original)
    {
        // Copies the one field after the base constructor has run on the same original; a
        // with-expression goes through here.
        _Permission = original._Permission;
    }
}
