/*
 * Builds the header label for the upgrade purchase page. Each call creates a fresh label with its
 * own name scope, sets its font family, font size and text colour from design-system markup
 * extensions, centres it, and binds its text to HeaderText. Every extension is resolved through
 * ProvideValue, which places the new label ahead of the stored parentValues and hands the
 * extension the shared scope chain.
 */
namespace EveryDollar.Shared.User.Pages {
    using Microsoft.Maui.Controls;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls.Internals;
    using Microsoft.Maui.Controls.Xaml;
    using Microsoft.Maui.Controls.Xaml.Internals;
    using EveryDollar.Shared.User.ViewModels.Purchase;
    using System;
    
    
    public partial class UpgradePurchasePage : global::Microsoft.Maui.Controls.ContentPage {
        private sealed partial class HeaderTemplateLoader {
            internal object LoadDataTemplate() {
                Label label = new Label();
                NameScope labelScope = new NameScope();
                NameScope.SetNameScope(label, labelScope);
                // The label's own scope leads the array, followed by the enclosing scopes, and the
                // same array is passed to each extension.
                NameScope[] scopes = new NameScope[] {
                        labelScope,
                        labelScope,
                        _scope29,
                        _scope19,
                        _scope13,
                        _scope12,
                        _scope0};

                Lorrivik.DesignSystem.Mobile.Extensions.FontFamily fontFamily = new global::Lorrivik.DesignSystem.Mobile.Extensions.FontFamily();
                fontFamily.RdsFontFamily = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontFamily.Bold;
                label.SetValue(Label.FontFamilyProperty, ProvideValue(fontFamily, label, Label.FontFamilyProperty, scopes));

                Lorrivik.DesignSystem.Mobile.Extensions.FontSize fontSize = new global::Lorrivik.DesignSystem.Mobile.Extensions.FontSize();
                fontSize.RdsFontSize = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontSize.Small;
                object providedFontSize = ProvideValue(fontSize, label, Label.FontSizeProperty, scopes);
                // The extension may return a binding, which is stored as is; any other result is
                // unboxed to double, so a non-double value would throw InvalidCastException.
                label.SetValue(Label.FontSizeProperty, (providedFontSize is BindingBase) ? providedFontSize : ((double)providedFontSize));

                label.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Center);
                // Binding by path name resolves against whatever BindingContext the label receives
                // from its template.
                label.SetBinding(Label.TextProperty, nameof(IUpgradeViewModel.HeaderText));

                Lorrivik.DesignSystem.Mobile.Extensions.Colors colors = new global::Lorrivik.DesignSystem.Mobile.Extensions.Colors();
                colors.Color = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsColors.Secondary;
                label.SetValue(Label.TextColorProperty, ProvideValue(colors, label, Label.TextColorProperty, scopes));
                return label;
            }

            private object ProvideValue(IMarkupExtension extension, BindableObject target, BindableProperty property, NameScope[] scopes) {
                // The target becomes index 0 and parentValues shift up by one, so three parent
                // values give an array of four.
                object[] values = new object[this.parentValues.Length + 1];
                values[0] = target;
                Array.Copy(this.parentValues, 0, values, 1, this.parentValues.Length);
                SimpleValueTargetProvider valueTarget = new SimpleValueTargetProvider(values, property, scopes, false);
                XamlServiceProvider serviceProvider = new XamlServiceProvider();
                // One provider object answers both the target and the reference service lookups.
                serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
                serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
                return extension.ProvideValue(serviceProvider);
            }
        }
    }
}
