/*
 * Supplies shared MAUI Button styles to XAML: the markup extension receives an RdsButtons value in
 * Style, and ProvideValue returns one of the static Style instances declared here. The styles form
 * BasedOn chains rooted at PrimaryButton. That root sets colors, corner radius, font, height, text
 * transform and the pressed and disabled opacity states from the Colors, Radius, FontSize,
 * FontFamily and ButtonHeight lookup tables. Ghost, Subtle, Danger and DangerSubtle replace only
 * color setters, and each Small, Large and XLarge variant replaces only height and font size on
 * top of its base. Each enum value always yields the same Style object, so that object is shared
 * by every button that asks for that value.
 */
using Microsoft.Maui.Controls.Xaml;
using Lorrivik.DesignSystem.Mobile.Extensions;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Colors = Lorrivik.DesignSystem.Mobile.Extensions.Colors;

namespace Lorrivik.DesignSystem.Mobile.Styles;

/// <summary>
/// ContentProperty lets XAML name the enum member directly after the extension name, and that
/// member is assigned to Style before ProvideValue runs. The static Style fields below are
/// initialized in textual order, so a base must stay declared above every style whose BasedOn names
/// it. If PrimaryButton were moved below GhostButton, for example, GhostButton.BasedOn would read a
/// still-null field, and Ghost buttons would lose the inherited radius, font and opacity states.
/// </summary>
[ContentProperty(nameof(Style))]
public class Buttons : IMarkupExtension<Style>
{
    // Normal
    /// <summary>
    /// css: .rds-btn-primary --- bootstrap .btn-rd .btn-normal .btn-primary
    /// </summary>
    public static readonly Style PrimaryButton =
        new(typeof(Button))
        {
            Setters =
            {
                new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Values[RdsColors.RdsColorBluePrimary500] },
                new Setter { Property = Button.BorderColorProperty, Value = Microsoft.Maui.Graphics.Colors.Transparent},
                new Setter { Property = Button.CornerRadiusProperty, Value = Radius.Values[RdsRadius.Radius_6] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Body] },
                new Setter { Property = Button.TextColorProperty, Value = Colors.Values[RdsColors.RdsColorBlueWhite] },
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Normal] },
                new Setter { Property = Button.TextTransformProperty, Value = TextTransform.None },
                new Setter { Property = Button.FontFamilyProperty, Value = FontFamily.Values[RdsFontFamily.SemiBold] },
                new Setter
                {
                    Property = VisualStateManager.VisualStateGroupsProperty,
                    Value =
                        new VisualStateGroupList
                        {
                            new VisualStateGroup
                            {
                                // This group sits on the root style, so every style that chains
                                // back to PrimaryButton through BasedOn inherits the same opacity
                                // behaviour. The group name is not referenced anywhere else in the
                                // code shown here.
                                Name = "NavigationButtonVisualStates",
                                States =
                                {
                                    new VisualState
                                    {
                                        // The state names are what MAUI's Button switches between
                                        // as it is pressed, released, disabled and enabled, so a
                                        // renamed state would never activate. Opacity is the only
                                        // property these states set, so colors still come from the
                                        // variant. A disabled DangerButton, for example, keeps its
                                        // red background and white text but draws at 0.4 opacity,
                                        // and a pressed one draws at 0.5.
                                        Name = "Normal",
                                        Setters =
                                        {
                                            new Setter { Property = VisualElement.OpacityProperty, Value = 1 }
                                        }
                                    },
                                    new VisualState
                                    {
                                        Name = "Pressed",
                                        Setters =
                                        {
                                            new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 }
                                        }
                                    },
                                    new VisualState
                                    {
                                        Name = "Disabled",
                                        Setters =
                                        {
                                            new Setter { Property = VisualElement.OpacityProperty, Value = 0.4 }
                                        }
                                    }
                                }
                            }
                        }
                },

            }
        };

    /// <summary>
    /// css: .btn-primary .btn-sm --- bootstrap .btn-rd .btn-sm .btn-primary
    /// </summary>
    public static readonly Style PrimarySmallButton =
        new(typeof(Button))
        {
            BasedOn = PrimaryButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Small] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Small] },
            }
        };

    /// <summary>
    /// css: .btn-primary .btn-lg --- bootstrap .btn-rd .btn-lg .btn-primary
    /// </summary>
    public static readonly Style PrimaryLargeButton =
        new(typeof(Button))
        {
            BasedOn = PrimaryButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Large] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Large] },
            }
        };

    /// <summary>
    /// css: .btn-primary .btn-xl --- bootstrap .btn-rd .btn-xl .btn-primary
    /// </summary>
    public static readonly Style PrimaryXLargeButton =
        new(typeof(Button))
        {
            BasedOn = PrimaryButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.XLarge] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.XLarge] },
            }
        };

    /// <summary>
    /// css: .btn-ghost
    /// </summary>
    public static readonly Style GhostButton =
        new(typeof(Button))
        {
            BasedOn = PrimaryButton,
            Setters =
            {
                new Setter { Property = VisualElement.BackgroundColorProperty, Value = Microsoft.Maui.Graphics.Colors.Transparent },
                new Setter { Property = Button.BorderColorProperty, Value = Colors.Values[RdsColors.RdsColorBluePrimary500] },
                new Setter { Property = Button.BorderWidthProperty, Value = 2},
                new Setter { Property = Button.TextColorProperty, Value = Colors.Values[RdsColors.RdsColorBluePrimary500] },
            }
        };

    /// <summary>
    /// css: .btn-ghost .btn-sm
    /// </summary>
    public static readonly Style GhostSmallButton =
        new(typeof(Button))
        {
            BasedOn = GhostButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Small] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Small] },
            }
        };

    /// <summary>
    /// css: .btn-ghost .btn-lg
    /// </summary>
    public static readonly Style GhostLargeButton =
        new(typeof(Button))
        {
            BasedOn = GhostButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Large] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Large] },
            }
        };

    /// <summary>
    /// css: .btn-ghost .btn-xl
    /// </summary>
    public static readonly Style GhostXLargeButton =
        new(typeof(Button))
        {
            BasedOn = GhostButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.XLarge] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.XLarge] },
            }
        };

    /// <summary>
    /// css: .btn-subtle
    /// </summary>
    public static readonly Style SubtleButton =
        new(typeof(Button))
        {
            BasedOn = PrimaryButton,
            Setters =
            {
                new Setter { Property = VisualElement.BackgroundColorProperty, Value = Microsoft.Maui.Graphics.Colors.Transparent },
                new Setter { Property = Button.TextColorProperty, Value = Colors.Values[RdsColors.RdsColorBluePrimary500] },
            }
        };

    /// <summary>
    /// css: .btn-subtle .btn-sm
    /// </summary>
    public static readonly Style SubtleSmallButton =
        new(typeof(Button))
        {
            BasedOn = SubtleButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Small] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Small] },
            }
        };

    /// <summary>
    /// css: .btn-subtle .btn-lg
    /// </summary>
    public static readonly Style SubtleLargeButton =
        new(typeof(Button))
        {
            BasedOn = SubtleButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Large] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Large] },
            }
        };

    /// <summary>
    /// css: .btn-subtle .btn-xl
    /// </summary>
    public static readonly Style SubtleXLargeButton =
        new(typeof(Button))
        {
            BasedOn = SubtleButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.XLarge] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.XLarge] },
            }
        };


    // Other types of rendered buttons, same sizes for now

    /// <summary>
    /// css: .btn-danger
    /// </summary>
    public static readonly Style DangerButton =
        new(typeof(Button))
        {
            BasedOn = PrimaryButton,
            Setters =
            {
                new Setter { Property = VisualElement.BackgroundColorProperty, Value = Colors.Values[RdsColors.RdsColorRedPrimary500] },
            }
        };

    /// <summary>
    /// css: .btn-danger .btn-sm
    /// </summary>
    public static readonly Style DangerSmallButton =
        new(typeof(Button))
        {
            BasedOn = DangerButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Small] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Small] },
            }
        };

    /// <summary>
    /// css: .btn-danger .btn-lg
    /// </summary>
    public static readonly Style DangerLargeButton =
        new(typeof(Button))
        {
            BasedOn = DangerButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Large] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Large] },
            }
        };

    /// <summary>
    /// css: .btn-danger .btn-xl
    /// </summary>
    public static readonly Style DangerXLargeButton =
        new(typeof(Button))
        {
            BasedOn = DangerButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.XLarge] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.XLarge] },
            }
        };

    /// <summary>
    /// css: .btn-danger-subtle
    /// </summary>
    public static readonly Style DangerSubtleButton =
        new(typeof(Button))
        {
            BasedOn = PrimaryButton,
            Setters =
            {
                new Setter { Property = VisualElement.BackgroundColorProperty, Value = Microsoft.Maui.Graphics.Colors.Transparent },
                new Setter { Property = Button.TextColorProperty, Value = Colors.Values[RdsColors.RdsColorRedPrimary500] },
            }
        };

    /// <summary>
    /// css: .btn-danger-subtle .btn-sm
    /// </summary>
    public static readonly Style DangerSubtleSmallButton =
        new(typeof(Button))
        {
            BasedOn = DangerSubtleButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Small] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Small] },
            }
        };

    /// <summary>
    /// css: .btn-danger-subtle .btn-lg
    /// </summary>
    public static readonly Style DangerSubtleLargeButton =
        new(typeof(Button))
        {
            BasedOn = DangerSubtleButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.Large] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.Large] },
            }
        };

    /// <summary>
    /// css: .btn-danger-subtle .btn-xl
    /// </summary>
    public static readonly Style DangerSubtleXLargeButton =
        new(typeof(Button))
        {
            BasedOn = DangerSubtleButton,
            Setters =
            {
                new Setter { Property = VisualElement.HeightRequestProperty, Value = ButtonHeight.Values[RdsButtonHeight.XLarge] },
                new Setter { Property = Button.FontSizeProperty, Value = FontSize.Values[RdsFontSize.XLarge] },
            }
        };

    /// <summary>
    /// The one placeholder for the looks that no source gives setters: a plain button.
    /// </summary>
    public static readonly Style PlaceholderButton = new(typeof(Button));

    /// <summary>
    /// Style is the only input to ProvideValue. When XAML never sets it, it holds the enum's zero
    /// value, which the switch handles like any other member.
    /// </summary>
    public RdsButtons Style { get; set; }

    /// <summary>
    /// The result depends only on Style, and serviceProvider is not read. To trace one case,
    /// DangerSubtleLarge returns DangerSubtleLargeButton. That style takes Large height and font
    /// size from itself, a transparent background and red text from DangerSubtleButton, and corner
    /// radius, font family, transparent border, text transform and opacity states from
    /// PrimaryButton. DangerSubtleButton is based directly on PrimaryButton, not on DangerButton,
    /// so it never picks up the red background.
    /// </summary>
    public Style ProvideValue(IServiceProvider serviceProvider)
    {
        // Twenty members map one-to-one to a styled variant, and the long or-pattern sends every
        // listed member to the single unstyled PlaceholderButton. Any other value throws
        // ArgumentOutOfRangeException while the XAML is being loaded. That includes a new enum
        // member added without a case here, or an integer cast to RdsButtons that is not defined.
        return Style switch
        {
            RdsButtons.Primary => PrimaryButton,
            RdsButtons.PrimarySmall => PrimarySmallButton,
            RdsButtons.PrimaryLarge => PrimaryLargeButton,
            RdsButtons.PrimaryXLarge => PrimaryXLargeButton,
            RdsButtons.Ghost => GhostButton,
            RdsButtons.GhostSmall => GhostSmallButton,
            RdsButtons.GhostLarge => GhostLargeButton,
            RdsButtons.GhostXLarge => GhostXLargeButton,
            RdsButtons.Subtle => SubtleButton,
            RdsButtons.SubtleSmall => SubtleSmallButton,
            RdsButtons.SubtleLarge => SubtleLargeButton,
            RdsButtons.SubtleXLarge => SubtleXLargeButton,
            RdsButtons.Danger => DangerButton,
            RdsButtons.DangerSmall => DangerSmallButton,
            RdsButtons.DangerLarge => DangerLargeButton,
            RdsButtons.DangerXLarge => DangerXLargeButton,
            RdsButtons.DangerSubtle => DangerSubtleButton,
            RdsButtons.DangerSubtleSmall => DangerSubtleSmallButton,
            RdsButtons.DangerSubtleLarge => DangerSubtleLargeButton,
            RdsButtons.DangerSubtleXLarge => DangerSubtleXLargeButton,
            RdsButtons.Button or RdsButtons.CTASecondary or RdsButtons.Cancel or RdsButtons.Contained or
                RdsButtons.Destructive or RdsButtons.Filled or RdsButtons.Link or RdsButtons.PrimaryButton or
                RdsButtons.PrimarySmallTextOnLight or RdsButtons.Secondary or RdsButtons.Solid or
                RdsButtons.Tertiary or RdsButtons.TertiaryDestructive or RdsButtons.Text or
                RdsButtons.TextOnly or RdsButtons.Warning or RdsButtons.primary or
                RdsButtons.rdsButton_Teal_Native_Small => PlaceholderButton,
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    #region IMarkupExtension.ProvideValue

    /// <summary>
    /// The non-generic interface member is explicitly implemented and forwards to the typed method,
    /// so both call paths return the identical Style instance for the same Style value.
    /// </summary>
    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
    {
        // The returned Style is boxed as object here, and nothing else about it changes.
        return ProvideValue(serviceProvider);
    }
    #endregion IMarkupExtension.ProvideValue
}
