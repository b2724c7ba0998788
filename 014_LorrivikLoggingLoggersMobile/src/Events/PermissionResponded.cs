/*
 * Records the user's answer to a permission prompt as a TrackBase-derived analytics event,
 * carrying the permission name and whether it was accepted. Both values are handed to callers
 * through deferred getters in EventPropertyGetters. They take part in ToString, hashing, equality
 * and copying in the order Permission then Accepted, after the TrackBase members, so adding a
 * field means extending each of those methods.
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
/// This drives the second part of the Funnel for Permission dialogs.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
public record PermissionResponded : Lorrivik.Logging.Core.TrackBase
{
    private string _Permission;

    /// <summary>
    /// Defaults to false, so an event created without setting Accepted reports a denial.
    /// </summary>
    private bool _Accepted;

    /// <inheritdoc />
    protected override global::System.Type EqualityContract => typeof(global::Lorrivik.Logging.Loggers.Mobile.Events.PermissionResponded);

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected override string EventName => "PermissionResponded";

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
    /// Indicate whether the permission was accepted or denied.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public bool Accepted
    {
        get => _Accepted;
        set => _Accepted = value;
    }

    /// <summary>
    /// Create a new, empty instance of <see cref="PermissionResponded"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public PermissionResponded()
    {
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected override global::System.Collections.Generic.IEnumerable<(string, global::System.Func<object>)> EventPropertyGetters()
    {
        yield return ("Permission", () => this.Permission);

        // Accepted is boxed into an object on each getter call. Both getters read the current
        // property values at the moment they are invoked.
        yield return ("Accepted", () => this.Accepted);
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public override string ToString()
    {
        global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
        builder.Append("PermissionResponded");
        builder.Append(" { ");
        // PrintMembers always returns true, so a space always comes before the brace. For example,
        // assuming the base prints nothing, LocalAuthentication with Accepted true gives
        // 'PermissionResponded { Permission = LocalAuthentication, Accepted = True }'.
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
        // The comma separator appears only when the base wrote members, which keeps the output
        // free of a leading comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Permission = ");
        builder.Append((object?)Permission);
        builder.Append(", Accepted = ");
        // bool.ToString writes True or False with a capital letter, not the lowercase form.
        builder.Append(Accepted.ToString());
        return true;
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public override int GetHashCode()
    {
        // The hash is ((base * C) + hash(Permission)) * C + hash(Accepted), where C is the
        // constant shown. Null gives 0, and the bool gives 1 or 0, so two events that differ only
        // in Accepted have hashes exactly 1 apart.
        return (base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_Permission)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(_Accepted);
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public virtual bool Equals(global::Lorrivik.Logging.Loggers.Mobile.Events.PermissionResponded? other)
    {
        // The same reference returns true at once. Otherwise base.Equals runs first, and other's
        // fields are read only after it returns true, so a null other rests on that call returning
        // false. Permission compares ordinally and case-sensitively, and Accepted must also match,
        // so an accepted and a denied response for the same permission are unequal.
        return (object)this == other || (base.Equals((global::Lorrivik.Logging.Core.TrackBase?)other) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_Permission, other._Permission) && global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(_Accepted, other._Accepted));
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected PermissionResponded(global::Lorrivik.Logging.Loggers.Mobile.Events.PermissionResponded original)
        : base((global::Lorrivik.Logging.Core.TrackBase)original)
    {
        // Field-by-field copy used by with-expressions, run after the base constructor has
        // processed the same original.
        _Permission = original._Permission;
        _Accepted = original._Accepted;
    }
}
