/*
 * Builds the visual tree for one unit row of a list and returns it as a template's content. The
 * row is a grid holding the unit image with a completion badge over it, a title, a time estimate
 * and a chevron, followed by a separator. Every bound value comes from the row's binding context
 * through the paths Title, ImageUri, IsCompleted and TimeEstimateSeconds. The tap command and the
 * separator's converter parameter come from elements the page finds by name, so those elements
 * must be registered on the page before a row is built.
 */
#pragma warning disable
namespace EveryDollar.Domains.PersonalizedContent.Pages {
    using System;
    using EveryDollar.Shared.Behaviors;
    using Lorrivik.DesignSystem.Mobile.Symbols;
    using Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors;
    using EveryDollar.Shared.Controls;
    using EveryDollar.Shared.Converters;
    using FFImageLoading.Maui;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;
    
    
    public partial class LessonLibraryPage : global::Microsoft.Maui.Controls.ContentPage {
        
        /// <summary>
        /// Keeps the owning page so the row builder can look up the page's named elements, which a
        /// row's own binding context cannot reach.
        /// </summary>
        private sealed class UnitTemplateLoader {
            /// <summary>
            /// The page whose FindByName supplies the tap command source and the separator's
            /// converter parameter.
            /// </summary>
            private readonly LessonLibraryPage page;

            internal UnitTemplateLoader(LessonLibraryPage page) {
                this.page = page;
            }

            /// <summary>
            /// Each call builds a new, unshared tree, and the named-element lookups run at that
            /// moment rather than once per page.
            /// </summary>
            internal object LoadDataTemplate() {
              // Column widths are 40 for the image, the remaining space for the text, and 16 for
              // the chevron. The two star rows split the height evenly between the title and the
              // time estimate, and the vertical padding of 16 adds space above and below each row.
              Microsoft.Maui.Controls.Grid grid = new Microsoft.Maui.Controls.Grid {
                Padding = new Microsoft.Maui.Thickness(0, 16),
                ColumnSpacing = 12,
                ColumnDefinitions = {
                  new Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(40)),
                  new Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star),
                  new Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(16))
                },
                RowDefinitions = {
                  new Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Star),
                  new Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Star)
                }
              };

              global::Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors.TapGestureBehavior tapBehavior = new global::Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors.TapGestureBehavior();
              // The command is read from the page-level element, not from the row item, because
              // the row's binding context is the unit itself and does not carry the navigation
              // command.
              tapBehavior.SetBinding(Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors.TapGestureBehavior.CommandProperty, new Microsoft.Maui.Controls.Binding("GoToUnitTappedCommand", source: page.FindByName("LessonLibraryPageRef")));
              // The path "." passes the whole bound unit as the command parameter, so the command
              // receives the item that was tapped.
              tapBehavior.SetBinding(Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors.TapGestureBehavior.CommandParameterProperty, new Microsoft.Maui.Controls.Binding("."));
              // The analytics element id follows the unit's Title. If that path cannot be
              // resolved, FallbackValue supplies an empty string instead of leaving the id unset.
              tapBehavior.SetBinding(Lorrivik.LorrivikPlus.Maui.Analytics.Behaviors.AnalyticsBehaviorBase<Microsoft.Maui.Controls.View>.ElementIdProperty, new Microsoft.Maui.Controls.Binding("Title") {
                FallbackValue = ""
              });
              grid.Behaviors.Add(tapBehavior);
              // The background highlight is attached to the same grid as the tap behavior, so both
              // react to the whole row area.
              grid.Behaviors.Add(new global::EveryDollar.Shared.Behaviors.HighlightBackgroundBehavior());

              global::EveryDollar.Shared.Controls.SvgCachedImageFromUri unitImage = new global::EveryDollar.Shared.Controls.SvgCachedImageFromUri();
              // Spanning both rows centres the unit image against the title and estimate lines
              // together.
              Microsoft.Maui.Controls.Grid.SetRowSpan(unitImage, 2);
              Microsoft.Maui.Controls.Grid.SetColumn(unitImage, 0);
              unitImage.SetValue(Microsoft.Maui.Controls.Element.AutomationIdProperty, "UnitImage");
              unitImage.SetBinding(FFImageLoading.Maui.CachedImage.SourceProperty, new Microsoft.Maui.Controls.Binding("ImageUri"));
              grid.Children.Add(unitImage);

              // The badge shares column 0 and both rows with the unit image. Because it is added
              // after the image, Grid draws it on top.
              global::EveryDollar.Shared.Controls.SvgImage completedImage = new global::EveryDollar.Shared.Controls.SvgImage();
              Microsoft.Maui.Controls.Grid.SetRowSpan(completedImage, 2);
              Microsoft.Maui.Controls.Grid.SetColumn(completedImage, 0);
              // With a fixed 14 by 14 size and End alignment on both axes, the badge sits in the
              // bottom-right corner of the 40-wide image cell.
              completedImage.SetValue(Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 14d);
              completedImage.SetValue(Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 14d);
              completedImage.SetValue(Microsoft.Maui.Controls.Element.AutomationIdProperty, "Completed");
              // The badge appears only when IsCompleted is true; the rest of its properties are
              // fixed values.
              completedImage.SetBinding(Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new Microsoft.Maui.Controls.Binding("IsCompleted"));
              completedImage.SetValue(Microsoft.Maui.Controls.Image.SourceProperty, Microsoft.Maui.Controls.ImageSource.FromFile("check_filled"));
              completedImage.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.End);
              completedImage.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.End);
              // The design-system colour extension is called directly with a null service
              // provider, and the colour it returns is assigned as a plain value, not a binding.
              completedImage.SetValue(EveryDollar.Shared.Controls.SvgImage.ColorProperty, ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Graphics.Color>)new Lorrivik.DesignSystem.Mobile.Extensions.Colors {
                Color = Lorrivik.DesignSystem.Mobile.Symbols.RdsColors.SurfaceBrand
              }).ProvideValue(null));
              grid.Children.Add(completedImage);

              Microsoft.Maui.Controls.Label titleLabel = new Microsoft.Maui.Controls.Label();
              Microsoft.Maui.Controls.Grid.SetRow(titleLabel, 0);
              Microsoft.Maui.Controls.Grid.SetColumn(titleLabel, 1);
              // The title label's AutomationId tracks Title, falling back to an empty string when
              // the path fails.
              titleLabel.SetBinding(Microsoft.Maui.Controls.Element.AutomationIdProperty, new Microsoft.Maui.Controls.Binding("Title") {
                FallbackValue = ""
              });
              titleLabel.SetValue(Microsoft.Maui.Controls.Label.FontFamilyProperty, ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new Lorrivik.DesignSystem.Mobile.Extensions.FontFamily {
                RdsFontFamily = Lorrivik.DesignSystem.Mobile.Symbols.RdsFontFamily.Raleway
              }).ProvideValue(null));
              titleLabel.SetValue(Microsoft.Maui.Controls.Label.FontSizeProperty, (double)((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new Lorrivik.DesignSystem.Mobile.Extensions.FontSize {
                RdsFontSize = Lorrivik.DesignSystem.Mobile.Symbols.RdsFontSize.Base
              }).ProvideValue(null));
              // TailTruncation together with MaxLines 1 keeps long titles on a single line that
              // ends in an ellipsis, so the row height stays fixed.
              titleLabel.SetValue(Microsoft.Maui.Controls.Label.LineBreakModeProperty, Microsoft.Maui.LineBreakMode.TailTruncation);
              titleLabel.SetValue(Microsoft.Maui.Controls.Label.LineHeightProperty, (double)((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new Lorrivik.DesignSystem.Mobile.Extensions.LineHeight {
                RdsLineHeight = Lorrivik.DesignSystem.Mobile.Symbols.RdsLineHeight.Base
              }).ProvideValue(null));
              titleLabel.SetValue(Microsoft.Maui.Controls.Label.MaxLinesProperty, 1);
              titleLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("Title"));
              titleLabel.SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Graphics.Color>)new Lorrivik.DesignSystem.Mobile.Extensions.Colors {
                Color = Lorrivik.DesignSystem.Mobile.Symbols.RdsColors.TextPrimary
              }).ProvideValue(null));
              // Start alignment pins the title to the top of row 0, while the estimate below is
              // centred in row 1.
              titleLabel.SetValue(Microsoft.Maui.Controls.Label.VerticalTextAlignmentProperty, Microsoft.Maui.TextAlignment.Start);
              grid.Children.Add(titleLabel);

              Microsoft.Maui.Controls.Label timeEstimateLabel = new Microsoft.Maui.Controls.Label();
              Microsoft.Maui.Controls.Grid.SetRow(timeEstimateLabel, 1);
              Microsoft.Maui.Controls.Grid.SetColumn(timeEstimateLabel, 1);
              // The automation id reuses the raw TimeEstimateSeconds value, with an empty-string
              // fallback.
              timeEstimateLabel.SetBinding(Microsoft.Maui.Controls.Element.AutomationIdProperty, new Microsoft.Maui.Controls.Binding("TimeEstimateSeconds") {
                FallbackValue = ""
              });
              timeEstimateLabel.SetValue(Microsoft.Maui.Controls.Label.FontFamilyProperty, ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new Lorrivik.DesignSystem.Mobile.Extensions.FontFamily {
                RdsFontFamily = Lorrivik.DesignSystem.Mobile.Symbols.RdsFontFamily.Raleway
              }).ProvideValue(null));
              timeEstimateLabel.SetValue(Microsoft.Maui.Controls.Label.FontSizeProperty, (double)((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new Lorrivik.DesignSystem.Mobile.Extensions.FontSize {
                RdsFontSize = Lorrivik.DesignSystem.Mobile.Symbols.RdsFontSize.XSmall
              }).ProvideValue(null));
              // No converter or format string is set, so the label shows the bound
              // TimeEstimateSeconds value exactly as the item supplies it.
              timeEstimateLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("TimeEstimateSeconds"));
              timeEstimateLabel.SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Graphics.Color>)new Lorrivik.DesignSystem.Mobile.Extensions.Colors {
                Color = Lorrivik.DesignSystem.Mobile.Symbols.RdsColors.TextTertiary
              }).ProvideValue(null));
              timeEstimateLabel.SetValue(Microsoft.Maui.Controls.Label.VerticalTextAlignmentProperty, Microsoft.Maui.TextAlignment.Center);
              grid.Children.Add(timeEstimateLabel);

              // The chevron takes column 2 across both rows and has a fixed source with no
              // bindings, so it looks the same on every row.
              global::EveryDollar.Shared.Controls.SvgImage chevronImage = new global::EveryDollar.Shared.Controls.SvgImage();
              Microsoft.Maui.Controls.Grid.SetRowSpan(chevronImage, 2);
              Microsoft.Maui.Controls.Grid.SetColumn(chevronImage, 2);
              chevronImage.SetValue(Microsoft.Maui.Controls.Element.AutomationIdProperty, "ChevronRight");
              chevronImage.SetValue(Microsoft.Maui.Controls.Image.SourceProperty, Microsoft.Maui.Controls.ImageSource.FromFile("chevron_right"));
              grid.Children.Add(chevronImage);

              // The outer stack places the separator below the grid and outside the grid's
              // padding, so the separator line is not inset.
              Microsoft.Maui.Controls.VerticalStackLayout root = new Microsoft.Maui.Controls.VerticalStackLayout();
              root.Children.Add(grid);

              global::EveryDollar.Shared.Controls.Separator separator = new global::EveryDollar.Shared.Controls.Separator();
              // Visibility comes from IsNotLastItemConverter, which receives the whole item and,
              // as its parameter, the element the page names UnitListRef. The converter's result
              // alone decides whether the separator shows.
              separator.SetBinding(Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new Microsoft.Maui.Controls.Binding(".") {
                Converter = (Microsoft.Maui.Controls.IValueConverter)((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::EveryDollar.Shared.Converters.IsNotLastItemConverter()).ProvideValue(null),
                ConverterParameter = page.FindByName("UnitListRef")
              });
              // End alignment keeps the separator at the bottom of the space it is given in the
              // stack.
              separator.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.End);
              root.Children.Add(separator);

              // The stack, not the grid, is the template root, so the grid and the separator are
              // created and recycled together as one row.
              return root;
            }
        }
    }
}
