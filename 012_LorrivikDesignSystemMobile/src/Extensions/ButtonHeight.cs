using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Symbols;

namespace Lorrivik.DesignSystem.Mobile.Extensions;

/// <summary>
/// `ButtonHeight` a.k.a. Button Height provides a `double` value based on the Design System values
/// for Button heights from 'Small' through XLarge
/// </summary>
/// <example>
/// To use in XAML and inline within an existing `.xaml` file, use an expression such as the following:
/// ```xaml
/// <Button
///     Height="{md:ButtonHeight RdsButtonHeight=Normal800}"
/// />
/// ```
/// or you can use the verbose naming, like:
/// ```xaml
/// <Button
///     Height="{md:ButtonHeight RdsButtonHeight=Normal800}"
/// />
/// ```
/// Please look to the `Symbols` namespace for the available syntax options, but this should work
/// for most cases.
/// </example>
[ContentProperty("RdsButtonHeight")]
public class ButtonHeight : IMarkupExtension<double>
{
    /// <summary>
    /// Set from XAML; it is also the ContentProperty, so the token can be given without the
    /// property name.
    /// </summary>
    public RdsButtonHeight RdsButtonHeight { get; set; }

    /// <summary>
    /// Heights for each button size token. Every RdsButtonHeight member that can be set from XAML
    /// needs an entry here, because ProvideValue indexes the table directly.
    /// </summary>
    internal static readonly Dictionary<RdsButtonHeight, double> Values = new Dictionary<RdsButtonHeight, double>
    {
        { Symbols.RdsButtonHeight.Small800, 32 },
        { Symbols.RdsButtonHeight.Normal800, 42 },
        { Symbols.RdsButtonHeight.Large800, 52 },
        { Symbols.RdsButtonHeight.Xlarge, 62 },
    }.WithPlaceholder(-1);

    public double ProvideValue(IServiceProvider serviceProvider)
    {
        // An RdsButtonHeight value with no entry makes the indexer throw KeyNotFoundException when
        // the markup is applied.
        return Values[RdsButtonHeight];
    }

    /// <summary>
    /// The non-generic interface member is implemented explicitly and forwards to the typed
    /// overload, so both give the same double.
    /// </summary>
    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
    {
        return ProvideValue(serviceProvider);
    }
}
