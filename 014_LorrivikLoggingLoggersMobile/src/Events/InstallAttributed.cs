/*
 * Holds one install-attribution analytics event as a record derived from TrackBase, with six
 * settable values kept in private fields behind plain properties. EventPropertyGetters hands out
 * each value as a name paired with a deferred getter, so a caller reads the value that is current
 * when it invokes the getter, not when the sequence was built. ToString, PrintMembers,
 * GetHashCode, Equals and the protected copy constructor each chain to the TrackBase version first
 * and then cover the same six fields in the same order, so adding a field means updating every one
 * of them.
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
/// This event is intended to be sent when an install attribution event fires, that is, an install which occured as a result of clicking an ad.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
public record InstallAttributed : Lorrivik.Logging.Core.TrackBase
{
    private string _Provider;

    private string _CampaignSource;

    private string _CampaignName;

    private string _CampaignAdGroup;

    private string _InstallType;

    /// <summary>
    /// Defaults to false on a new instance, so an event that never sets it reports a
    /// non-retargeting install.
    /// </summary>
    private bool _IsRetargeting;

    /// <inheritdoc />
    protected override global::System.Type EqualityContract => typeof(global::Lorrivik.Logging.Loggers.Mobile.Events.InstallAttributed);

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected override string EventName => "InstallAttributed";

    /// <summary>
    /// The network partner which attributed the install. For example, Google, Facebook, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public string Provider
    {
        get => _Provider;
        set => _Provider = value;
    }

    /// <summary>
    /// The ad campaign source, as determined by the ad network.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public string CampaignSource
    {
        get => _CampaignSource;
        set => _CampaignSource = value;
    }

    /// <summary>
    /// The ad campaign name, as determined by the ad network.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public string CampaignName
    {
        get => _CampaignName;
        set => _CampaignName = value;
    }

    /// <summary>
    /// The ad group within the ad campaign, as determined by the ad network.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public string CampaignAdGroup
    {
        get => _CampaignAdGroup;
        set => _CampaignAdGroup = value;
    }

    /// <summary>
    /// determined by the ad partner; "Organic", "Unity Organic", "UAC" etc. should probably use the leaf name of the ad networks campaign types.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public string InstallType
    {
        get => _InstallType;
        set => _InstallType = value;
    }

    /// <summary>
    /// Indicates whether the install was attributed to a retargeting campaign or not.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public bool IsRetargeting
    {
        get => _IsRetargeting;
        set => _IsRetargeting = value;
    }

    /// <summary>
    /// Create a new, empty instance of <see cref="InstallAttributed"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public InstallAttributed()
    {
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected override global::System.Collections.Generic.IEnumerable<(string, global::System.Func<object>)> EventPropertyGetters()
    {
        // Names are fixed literals matching the property names, and the order here sets the order
        // in which a consumer receives them. Each lambda reads its property when called, so
        // setting a property after enumeration but before the getter runs changes the value read.
        yield return ("Provider", () => this.Provider);

        yield return ("CampaignSource", () => this.CampaignSource);

        yield return ("CampaignName", () => this.CampaignName);

        yield return ("CampaignAdGroup", () => this.CampaignAdGroup);

        yield return ("InstallType", () => this.InstallType);

        // The bool is boxed on every call of this getter, because the getter's return type is
        // object.
        yield return ("IsRetargeting", () => this.IsRetargeting);
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public override string ToString()
    {
        global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
        builder.Append("InstallAttributed");
        builder.Append(" { ");
        // PrintMembers here always returns true, so a space is always written before the closing
        // brace. For example, with only Provider set to Google, and assuming the base prints
        // nothing, the text starts 'InstallAttributed { Provider = Google, CampaignSource = ,' and
        // ends 'IsRetargeting = False }'.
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
        // The separator is written only when the base printed something, so base members come
        // first and are split from Provider by a comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Provider = ");
        // The cast to object? picks the Append overload that writes nothing for null, so an unset
        // string shows as an empty value after the equals sign.
        builder.Append((object?)Provider);
        builder.Append(", CampaignSource = ");
        builder.Append((object?)CampaignSource);
        builder.Append(", CampaignName = ");
        builder.Append((object?)CampaignName);
        builder.Append(", CampaignAdGroup = ");
        builder.Append((object?)CampaignAdGroup);
        builder.Append(", InstallType = ");
        builder.Append((object?)InstallType);
        builder.Append(", IsRetargeting = ");
        // bool.ToString gives a capitalised True or False.
        builder.Append(IsRetargeting.ToString());
        return true;
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public override int GetHashCode()
    {
        // Folds the base hash and the six field hashes by repeated multiply-by-constant-then-add,
        // starting from base.GetHashCode. Null strings contribute 0, and the bool contributes 1
        // for true or 0 for false. For example, two instances that are equal except for
        // IsRetargeting get hashes exactly 1 apart. Field order matters, so swapping two strings
        // between fields usually changes the result.
        return (((((base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_Provider)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_CampaignSource)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_CampaignName)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_CampaignAdGroup)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(_InstallType)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<bool>.Default.GetHashCode(_IsRetargeting);
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    public virtual bool Equals(global::Lorrivik.Logging.Loggers.Mobile.Events.InstallAttributed? other)
    {
        // The same reference returns true at once. Otherwise the base comparison runs first, and
        // other's fields are read only after it returns true, so a null other relies on that base
        // call returning false. Strings compare ordinally through the default comparer, and two
        // nulls count as equal.
        return (object)this == other || (base.Equals((global::Lorrivik.Logging.Core.TrackBase?)other) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_Provider, other._Provider) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_CampaignSource, other._CampaignSource) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_CampaignName, other._CampaignName) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_CampaignAdGroup, other._CampaignAdGroup) && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(_InstallType, other._InstallType) && global::System.Collections.Generic.EqualityComparer<bool>.Default.Equals(_IsRetargeting, other._IsRetargeting));
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lorrivik.Logging.Bond.SourceGen", null)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    protected InstallAttributed(global::Lorrivik.Logging.Loggers.Mobile.Events.InstallAttributed original)
        : base((global::Lorrivik.Logging.Core.TrackBase)original)
    {
        // Used when a with-expression copies the record. Strings are copied by reference, so both
        // copies point to the same instances; because strings are immutable, a later set on one
        // copy never shows in the other.
        _Provider = original._Provider;
        _CampaignSource = original._CampaignSource;
        _CampaignName = original._CampaignName;
        _CampaignAdGroup = original._CampaignAdGroup;
        _InstallType = original._InstallType;
        _IsRetargeting = original._IsRetargeting;
    }
}
