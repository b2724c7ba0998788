/*
 * Builds, in code, the visual tree for one lesson row in the lessons card: a tappable grid with a
 * round icon, a title, a time estimate and a chevron, followed by a separator. LoadDataTemplate
 * creates new controls on every call and binds them to the row's binding context (Title, ImageUri,
 * TimeEstimate). Two bindings also reach outside the row: FindReference looks up
 * "LessonsComponentTemplateRef" and "LessonsStackLayout" in the owning card's name scope, and
 * returns null when a name is not registered there. The static Provide helpers turn design-system
 * markup extensions into concrete fonts, sizes, colors and converters when each row is built.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using Microsoft.Maui.Graphics;
using EveryDollar.Shared.Controls;
using EveryDollar.Shared.Converters;
using Lorrivik.DesignSystem.Mobile.Symbols;
using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
using RdsExtensions = Lorrivik.DesignSystem.Mobile.Extensions;
#nullable disable
namespace EveryDollar.Domains.Dashboard.Templates
{
    public partial class LessonsComponentTemplate : global::EveryDollar.Shared.Controls.LorrivikCard
    {
        private sealed partial class LessonTemplateLoader
        {
            /// <summary>
            /// The card whose name scope FindReference searches; the row's own scope is never
            /// consulted.
            /// </summary>
            private readonly LessonsComponentTemplate owner;

            public LessonTemplateLoader(LessonsComponentTemplate owner) => this.owner = owner;

            /// <summary>
            /// Returns a new StackLayout on each call, because a single element instance cannot
            /// appear in more than one row.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var stackLayout = new StackLayout();
                // Gives each row a NameScope of its own, separate from the owner's scope that
                // FindReference searches.
                NameScope.SetNameScope(stackLayout, new NameScope());

                var tapGestureBehavior = new TapGestureBehavior();
                // The command comes from the card, found by name, while the "." parameter passes
                // the row's own item, so a tap hands that lesson to GoToUnitCommand.
                tapGestureBehavior.SetBinding(
                    TapGestureBehavior.CommandProperty,
                    new Binding("GoToUnitCommand", source: FindReference("LessonsComponentTemplateRef")));
                tapGestureBehavior.SetBinding(TapGestureBehavior.CommandParameterProperty, new Binding("."));

                var itemGrid = new Grid();
                itemGrid.Behaviors.Add(tapGestureBehavior);

                // Column 0 is a fixed 40 for the icon, column 1 takes the remaining width for the
                // text, and column 2 sizes to the chevron; the title and time each take one
                // auto-height row.
                var contentGrid = new Grid
                {
                    Padding = new Thickness(0),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition(new GridLength(40)),
                        new ColumnDefinition(GridLength.Star),
                        new ColumnDefinition(GridLength.Auto)
                    },
                    ColumnSpacing = 12,
                    RowDefinitions =
                    {
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto)
                    }
                };

                var iconBackground = new BoxView();
                // Spans both rows so the circle stays vertically centred beside the two text
                // lines.
                Grid.SetRowSpan(iconBackground, 2);
                Grid.SetColumn(iconBackground, 0);
                iconBackground.WidthRequest = 40;
                iconBackground.HeightRequest = 40;
                iconBackground.BackgroundColor = ProvideColor(RdsColors.SurfaceLightOrange);
                iconBackground.CornerRadius = new CornerRadius(24);
                contentGrid.Children.Add(iconBackground);

                var iconImage = new SvgImage();
                Grid.SetRowSpan(iconImage, 2);
                Grid.SetColumn(iconImage, 0);
                iconImage.WidthRequest = 20;
                iconImage.HeightRequest = 20;
                iconImage.SetValue(Image.AspectProperty, Aspect.AspectFit);
                // This trigger and the next compare the same converted value against opposite
                // results, so only one applies: an empty ImageUri falls back to the bundled
                // "document_dark" image.
                iconImage.Triggers.Add(new DataTrigger(typeof(SvgImage))
                {
                    Binding = new Binding("ImageUri", converter: ProvideConverter(new EmptyToBoolConverter())),
                    Value = "true",
                    Setters =
                    {
                        new Setter { Property = Image.SourceProperty, Value = ImageSource.FromFile("document_dark") }
                    }
                });
                // Here the setter's value is a Binding, so the image source tracks ImageUri
                // directly while that value is not empty.
                iconImage.Triggers.Add(new DataTrigger(typeof(SvgImage))
                {
                    Binding = new Binding("ImageUri", converter: ProvideConverter(new EmptyToBoolConverter())),
                    Value = "false",
                    Setters =
                    {
                        new Setter { Property = Image.SourceProperty, Value = new Binding("ImageUri") }
                    }
                });
                contentGrid.Children.Add(iconImage);

                var titleLabel = new Label();
                Grid.SetRow(titleLabel, 0);
                Grid.SetColumn(titleLabel, 1);
                titleLabel.Margin = new Thickness(0, 0, 0, 4);
                // The design-system extensions are resolved once, when the label is created, and
                // are not re-read afterwards.
                titleLabel.SetValue(Label.FontFamilyProperty, ProvideValue(new RdsExtensions.FontFamily { RdsFontFamily = RdsFontFamily.PublicSansBold }));
                titleLabel.SetValue(Label.FontSizeProperty, ProvideValue(new RdsExtensions.FontSize { RdsFontSize = RdsFontSize.SBody1 }));
                titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
                titleLabel.SetValue(Label.LineHeightProperty, ProvideValue(new RdsExtensions.LineHeight { RdsLineHeight = RdsLineHeight.S20 }));
                // Together with tail truncation, a title longer than two lines ends in an ellipsis
                // on the second line.
                titleLabel.MaxLines = 2;
                // With a FallbackValue of "", the label is blank rather than showing stale text
                // when the binding cannot be resolved.
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title") { FallbackValue = "" });
                titleLabel.TextColor = ProvideColor(RdsColors.TextDark);
                titleLabel.VerticalOptions = LayoutOptions.Center;
                contentGrid.Children.Add(titleLabel);

                var timeLabel = new Label();
                Grid.SetRow(timeLabel, 1);
                Grid.SetColumn(timeLabel, 1);
                timeLabel.SetValue(Label.FontFamilyProperty, ProvideValue(new RdsExtensions.FontFamily { RdsFontFamily = RdsFontFamily.PublicSansBold }));
                timeLabel.SetValue(Label.FontSizeProperty, ProvideValue(new RdsExtensions.FontSize { RdsFontSize = RdsFontSize.SBody2 }));
                timeLabel.SetValue(Label.LineHeightProperty, ProvideValue(new RdsExtensions.LineHeight { RdsLineHeight = RdsLineHeight.S20 }));
                // TimeEstimate is passed through TimeSpanToMinutesConverter before it is
                // displayed.
                timeLabel.SetBinding(
                    Label.TextProperty,
                    new Binding("TimeEstimate", converter: ProvideConverter(new TimeSpanToMinutesConverter())) { FallbackValue = "" });
                timeLabel.TextColor = ProvideColor(RdsColors.TextLight);
                timeLabel.VerticalOptions = LayoutOptions.Center;
                contentGrid.Children.Add(timeLabel);

                var chevronImage = new SvgImage();
                Grid.SetRowSpan(chevronImage, 2);
                Grid.SetColumn(chevronImage, 2);
                chevronImage.WidthRequest = 16;
                chevronImage.HeightRequest = 16;
                chevronImage.SetValue(Image.SourceProperty, ImageSource.FromFile("chevron_right"));
                chevronImage.VerticalOptions = LayoutOptions.Center;
                // The chevron's tint is set through SvgImage.ColorProperty rather than TextColor
                // or BackgroundColor.
                chevronImage.SetValue(SvgImage.ColorProperty, ProvideColor(RdsColors.BorderMedium));
                contentGrid.Children.Add(chevronImage);

                itemGrid.Children.Add(contentGrid);
                stackLayout.Children.Add(itemGrid);

                var separator = new global::EveryDollar.Shared.Controls.Separator();
                separator.Margin = new Thickness(0, 14, 0, 0);
                separator.HeightRequest = 1;
                // IsNotLastItemConverter decides visibility from two inputs: the row item, and the
                // LessonsStackLayout passed as the converter parameter. This gives the converter
                // the list to compare the item against.
                separator.SetBinding(
                    VisualElement.IsVisibleProperty,
                    new Binding(
                        ".",
                        converter: ProvideConverter(new IsNotLastItemConverter()),
                        converterParameter: FindReference("LessonsStackLayout")));
                separator.SetValue(global::EveryDollar.Shared.Controls.Separator.ColorProperty, ProvideColor(RdsColors.BorderLight));
                stackLayout.Children.Add(separator);

                return stackLayout;
            }

            private object FindReference(string name)
            {
                // Only the owner's scope is searched. The null-conditional handles an owner with
                // no scope, and the first non-null match is returned.
                foreach (INameScope scope in new INameScope[] { NameScope.GetNameScope(owner) })
                {
                    object value = scope?.FindByName(name);
                    if (value != null)
                        return value;
                }
                return null;
            }

            private static object ProvideValue(IMarkupExtension extension)
            {
                // Each call creates a new XamlServiceProvider, so extensions are resolved outside
                // any surrounding XAML parse context.
                return extension.ProvideValue(new XamlServiceProvider());
            }

            private static IValueConverter ProvideConverter(IMarkupExtension converter)
            {
                // The cast throws InvalidCastException if the extension provides something other
                // than an IValueConverter.
                return (IValueConverter)ProvideValue(converter);
            }

            private static Color ProvideColor(RdsColors color)
            {
                // Casting to IMarkupExtension<Color> calls the typed ProvideValue, which yields a
                // Color directly instead of an object that would need a cast.
                return ((IMarkupExtension<Color>)new RdsExtensions.Colors { Color = color }).ProvideValue(new XamlServiceProvider());
            }
        }
    }
}
