/*
 * Builds a budget row as a grid bound to IDueDateBudgetItemCellViewModel. It holds a name label,
 * an amount label that swaps with a currency entry while IsEditing is true, a due-date caption
 * shown only when DueDate is non-null, and a thin progress bar. Taps on the amount label reach
 * OnEditLabelTapped through the focus behavior.
 */
namespace EveryDollar.Domains.Budget.Templates.BudgetItemCell
{
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("Domains/Budget/Templates/BudgetItemCell/DeletedSnowballDebtBudgetItemCellTemplate.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class DeletedSnowballDebtBudgetItemCellTemplate : global::EveryDollar.Domains.Budget.Templates.BudgetItemCell.DroppableBudgetItemCell
    {
        /// <summary>
        /// Read-only amount display. It is hidden while IsEditing is true and is input-transparent
        /// when CanEdit is true.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private global::Microsoft.Maui.Controls.Label AmountLabelRef;

        /// <summary>
        /// Editable amount, two-way bound to Amount. It is visible and enabled only while IsEditing
        /// is true.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        private global::EveryDollar.Shared.Controls.CurrencyEntry CurrencyEntry;

        public DeletedSnowballDebtBudgetItemCellTemplate()
        {
            // Sets both named fields, so nothing may touch them before this call.
            InitializeComponent();
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(AmountLabelRef))]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(CurrencyEntry))]
        private void InitializeComponent()
        {
            global::Microsoft.Maui.Controls.Internals.NameScope __rootNameScope = global::Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) as global::Microsoft.Maui.Controls.Internals.NameScope ?? new global::Microsoft.Maui.Controls.Internals.NameScope();
            global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, __rootNameScope);
            var __frame = this;
            var __label = new global::Microsoft.Maui.Controls.Label();
            var __label2 = new global::Microsoft.Maui.Controls.Label();
            ((global::Microsoft.Maui.Controls.Internals.INameScope)__rootNameScope).RegisterName("AmountLabelRef", __label2);
            if (((global::Microsoft.Maui.Controls.Element)__label2).StyleId == null)
            {
                ((global::Microsoft.Maui.Controls.Element)__label2).StyleId = "AmountLabelRef";
            }
            var __budgetItemEditFocusBehavior = new global::EveryDollar.Domains.Budget.Behaviors.BudgetItemEditFocusBehavior();
            var __currencyentry = new global::EveryDollar.Shared.Controls.CurrencyEntry();
            ((global::Microsoft.Maui.Controls.Internals.INameScope)__rootNameScope).RegisterName("CurrencyEntry", __currencyentry);
            if (((global::Microsoft.Maui.Controls.Element)__currencyentry).StyleId == null)
            {
                ((global::Microsoft.Maui.Controls.Element)__currencyentry).StyleId = "CurrencyEntry";
            }
            var __quickHideCoinDrawerBehavior = new global::EveryDollar.Domains.Budget.Behaviors.QuickHideCoinDrawerBehavior();
            var __label3 = new global::Microsoft.Maui.Controls.Label();
            var __sfLinearProgressBar = new global::Syncfusion.Maui.ProgressBar.SfLinearProgressBar();
            AmountLabelRef = __label2;
            CurrencyEntry = __currencyentry;
            __frame.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "BudgetItem");
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding.Path = "BackgroundColor";
            binding.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, global::Lorrivik.DesignSystem.Mobile.Symbols.RdsColors>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (default, false);
                        return (vm.BackgroundColor, true);
                    },
                setter: static (vm, value) =>
                    {
                        if (vm is null)
                            return;
                        vm.BackgroundColor = value;
                    },
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "BackgroundColor"),
                            }
            );
            binding.Converter = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.IValueConverter>)new global::Lorrivik.DesignSystem.Mobile.Converters.ColorConverter()).ProvideValue(null);
            var bindingBase = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding).ProvideValue(null);
            __frame.SetBinding(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, bindingBase);
            __frame.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new global::Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(global::Microsoft.Maui.GridLength.Auto)));
            __frame.SetValue(global::Microsoft.Maui.Controls.Grid.RowDefinitionsProperty, new global::Microsoft.Maui.Controls.RowDefinitionCollection(new global::Microsoft.Maui.Controls.RowDefinition(global::Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.RowDefinition(global::Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.RowDefinition(new global::Microsoft.Maui.GridLength(16d))));
            ((global::Microsoft.Maui.Controls.BindableObject)__label).SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 0);
            ((global::Microsoft.Maui.Controls.BindableObject)__label).SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
            ((global::Microsoft.Maui.Controls.BindableObject)__label).SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new global::Microsoft.Maui.Thickness(16, 10, 0, 0));
            ((global::Microsoft.Maui.Controls.BindableObject)__label).SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "BudgetItemLabel");
            ((global::Microsoft.Maui.Controls.BindableObject)__label).SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Lorrivik.DesignSystem.Mobile.Extensions.FontFamily() { RdsFontFamily = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontFamily.DsNunitoSans }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__label).SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Lorrivik.DesignSystem.Mobile.Extensions.FontSize() { RdsFontSize = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontSize.DsBody1 }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__label).SetValue(global::Microsoft.Maui.Controls.Label.LineBreakModeProperty, global::Microsoft.Maui.LineBreakMode.TailTruncation);
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding2 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding2.Path = "Label";
            binding2.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, string>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (default, false);
                        return (vm.Label, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "Label"),
                            }
            );
            var bindingBase2 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding2).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__label).SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, bindingBase2);
            ((global::Microsoft.Maui.Controls.BindableObject)__label).SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Graphics.Color>)new global::Lorrivik.DesignSystem.Mobile.Extensions.Colors() { Color = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsColors.DsTextLight }).ProvideValue(null));
            __frame.Children.Add(__label);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 0);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetValue(global::Microsoft.Maui.Controls.Label.PaddingProperty, new global::Microsoft.Maui.Thickness(8, 11, 16, 0));
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding3 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding3.FallbackValue = "BudgetItemAmount";
            binding3.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, string>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (default, false);
                        return (vm.AmountLabelAutomationId, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "AmountLabelAutomationId"),
                            }
            );
            binding3.Path = "AmountLabelAutomationId";
            var bindingBase3 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding3).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetBinding(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, bindingBase3);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Lorrivik.DesignSystem.Mobile.Extensions.FontFamily() { RdsFontFamily = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontFamily.DsNunitoSans }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Lorrivik.DesignSystem.Mobile.Extensions.FontSize() { RdsFontSize = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontSize.DsBody1 }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetValue(global::Microsoft.Maui.Controls.Label.HorizontalTextAlignmentProperty, global::Microsoft.Maui.TextAlignment.End);
            var robustConverter = new global::CommunityToolkit.Maui.Converters.InvertedBoolConverter();
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding4 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding4.Converter = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::CommunityToolkit.Maui.Converters.ICommunityToolkitValueConverter>)robustConverter).ProvideValue(null) as global::Microsoft.Maui.Controls.IValueConverter;
            binding4.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, bool>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (false, false);
                        return (vm.CanEdit, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "CanEdit"),
                            }
            );
            binding4.Path = "CanEdit";
            var bindingBase4 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding4).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetBinding(global::Microsoft.Maui.Controls.VisualElement.InputTransparentProperty, bindingBase4);
            var robustConverter2 = new global::CommunityToolkit.Maui.Converters.InvertedBoolConverter();
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding5 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding5.Converter = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::CommunityToolkit.Maui.Converters.ICommunityToolkitValueConverter>)robustConverter2).ProvideValue(null) as global::Microsoft.Maui.Controls.IValueConverter;
            binding5.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, bool>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (false, false);
                        return (vm.IsEditing, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "IsEditing"),
                            }
            );
            binding5.Path = "IsEditing";
            var bindingBase5 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding5).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, bindingBase5);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetValue(global::Microsoft.Maui.Controls.Label.LineBreakModeProperty, global::Microsoft.Maui.LineBreakMode.NoWrap);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetValue(global::Microsoft.Maui.Controls.Label.MaxLinesProperty, 1);
            var robustConverter3 = new global::EveryDollar.Shared.Converters.CurrencyConverter();
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding6 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding6.Converter = (global::Microsoft.Maui.Controls.IValueConverter)((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)robustConverter3).ProvideValue(null);
            binding6.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, decimal>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (default(decimal), false);
                        return (vm.Amount, true);
                    },
                setter: static (vm, value) =>
                    {
                        if (vm is null)
                            return;
                        vm.Amount = value;
                    },
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "Amount"),
                            }
            );
            binding6.Path = "Amount";
            var bindingBase6 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding6).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, bindingBase6);
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding7 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding7.Path = "AmountLabelColor";
            binding7.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, global::Lorrivik.DesignSystem.Mobile.Symbols.RdsColors>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (default, false);
                        return (vm.AmountLabelColor, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "AmountLabelColor"),
                            }
            );
            binding7.Converter = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.IValueConverter>)new global::Lorrivik.DesignSystem.Mobile.Converters.ColorConverter()).ProvideValue(null);
            var bindingBase7 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding7).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetBinding(global::Microsoft.Maui.Controls.Label.TextColorProperty, bindingBase7);
            ((global::Microsoft.Maui.Controls.BindableObject)__label2).SetValue(global::Microsoft.Maui.Controls.Label.VerticalTextAlignmentProperty, global::Microsoft.Maui.TextAlignment.Start);
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding8 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding8.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, global::CommunityToolkit.Mvvm.Input.IRelayCommand>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (null, false);
                        return (vm.EditCommand, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "EditCommand"),
                            }
            );
            binding8.Path = "EditCommand";
            var bindingBase8 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding8).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__budgetItemEditFocusBehavior).SetBinding(global::EveryDollar.Domains.Budget.Behaviors.BudgetItemEditFocusBehavior.CommandProperty, bindingBase8);
            ((global::Microsoft.Maui.Controls.BindableObject)__budgetItemEditFocusBehavior).SetValue(global::EveryDollar.Domains.Budget.Behaviors.BudgetItemEditFocusBehavior.EntryProperty, __currencyentry);
            __budgetItemEditFocusBehavior.Tapped += ((global::System.EventHandler<global::Microsoft.Maui.Controls.TappedEventArgs>)OnEditLabelTapped);
            __label2.Behaviors.Add(__budgetItemEditFocusBehavior);
            __frame.Children.Add(__label2);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 0);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Grid.RowSpanProperty, 2);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new global::Microsoft.Maui.Thickness(4, 1, 12, 0));
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding9 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding9.Path = "Amount";
            binding9.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, decimal>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (0, false);
                        return (vm.Amount, true);
                    },
                setter: static (vm, value) =>
                    {
                        if (vm is null)
                            return;
                        vm.Amount = value;
                    },
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "Amount"),
                            }
            );
            var bindingBase9 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding9).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetBinding(global::EveryDollar.Shared.Controls.CurrencyEntry.AmountProperty, bindingBase9);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "BudgetItemAmountEntry");
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Entry.FontFamilyProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Lorrivik.DesignSystem.Mobile.Extensions.FontFamily() { RdsFontFamily = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontFamily.DsNunitoSans }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Entry.FontSizeProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Lorrivik.DesignSystem.Mobile.Extensions.FontSize() { RdsFontSize = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontSize.DsBody1 }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Entry.HorizontalTextAlignmentProperty, global::Microsoft.Maui.TextAlignment.End);
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding10 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding10.Path = "IsEditing";
            binding10.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, bool>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (false, false);
                        return (vm.IsEditing, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "IsEditing"),
                            }
            );
            var bindingBase10 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding10).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, bindingBase10);
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding11 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding11.Path = "IsEditing";
            binding11.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, bool>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (false, false);
                        return (vm.IsEditing, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "IsEditing"),
                            }
            );
            var bindingBase11 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding11).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, bindingBase11);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.VisualElement.MinimumWidthRequestProperty, 50d);
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Entry.PlaceholderColorProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Graphics.Color>)new global::Lorrivik.DesignSystem.Mobile.Extensions.Colors() { Color = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsColors.DsTextTertiaryDark }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Entry.TextColorProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Graphics.Color>)new global::Lorrivik.DesignSystem.Mobile.Extensions.Colors() { Color = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsColors.DsTextPrimaryDarkTheme }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__currencyentry).SetValue(global::Microsoft.Maui.Controls.Entry.VerticalTextAlignmentProperty, global::Microsoft.Maui.TextAlignment.Start);
            var robustConverter4 = new global::CommunityToolkit.Maui.Converters.InvertedBoolConverter();
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding12 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding12.Converter = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::CommunityToolkit.Maui.Converters.ICommunityToolkitValueConverter>)robustConverter4).ProvideValue(null) as global::Microsoft.Maui.Controls.IValueConverter;
            binding12.Path = "IsEditing";
            binding12.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, bool>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (false, false);
                        return (vm.IsEditing, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "IsEditing"),
                            }
            );
            var bindingBase12 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding12).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__quickHideCoinDrawerBehavior).SetBinding(global::EveryDollar.Domains.Budget.Behaviors.QuickHideCoinDrawerBehavior.ShowCoinDrawerProperty, bindingBase12);
            __currencyentry.Behaviors.Add(__quickHideCoinDrawerBehavior);
            __frame.Children.Add(__currencyentry);
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new global::Microsoft.Maui.Thickness(16, 4, 0, 0));
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "DueDate");
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Lorrivik.DesignSystem.Mobile.Extensions.FontFamily() { RdsFontFamily = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontFamily.DsNunitoSans }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)new global::Lorrivik.DesignSystem.Mobile.Extensions.FontSize() { RdsFontSize = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsFontSize.DsCaption1 }).ProvideValue(null));
            var robustConverter5 = new global::CommunityToolkit.Maui.Converters.IsNotNullConverter();
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding13 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding13.Converter = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::CommunityToolkit.Maui.Converters.ICommunityToolkitValueConverter>)robustConverter5).ProvideValue(null) as global::Microsoft.Maui.Controls.IValueConverter;
            binding13.Path = "DueDate";
            binding13.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, global::System.DateTime?>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (default(global::System.DateTime?), false);
                        return (vm.DueDate, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "DueDate"),
                            }
            );
            var bindingBase13 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding13).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, bindingBase13);
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding14 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding14.StringFormat = "Due: {0:MMMM d}";
            binding14.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, global::System.DateTime?>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (default(global::System.DateTime?), false);
                        return (vm.DueDate, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "DueDate"),
                            }
            );
            binding14.Path = "DueDate";
            var bindingBase14 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding14).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, bindingBase14);
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Graphics.Color>)new global::Lorrivik.DesignSystem.Mobile.Extensions.Colors() { Color = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsColors.DsTextSecondaryDark }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__label3).SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
            __frame.Children.Add(__label3);
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 2);
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetValue(global::Microsoft.Maui.Controls.Grid.ColumnSpanProperty, 2);
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new global::Microsoft.Maui.Thickness(16, 0));
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1d);
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetValue(global::Syncfusion.Maui.ProgressBar.ProgressBarBase.AnimationDurationProperty, 0d);
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, "BudgetItemAmountProgress");
            var robustConverter6 = new global::EveryDollar.Shared.Converters.Syncfusion.SfProgressConverter();
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding15 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding15.Converter = (global::Microsoft.Maui.Controls.IValueConverter)((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)robustConverter6).ProvideValue(null);
            binding15.Path = "Progress";
            binding15.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, double>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (0, false);
                        return (vm.Progress, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "Progress"),
                            }
            );
            var bindingBase15 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding15).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetBinding(global::Syncfusion.Maui.ProgressBar.ProgressBarBase.ProgressProperty, bindingBase15);
            global::Microsoft.Maui.Controls.Xaml.BindingExtension binding16 = new global::Microsoft.Maui.Controls.Xaml.BindingExtension();
            binding16.Path = "ProgressColor";
            binding16.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, global::Lorrivik.DesignSystem.Mobile.Symbols.RdsColors>(
                getter: static vm =>
                    {
                        if (vm is null)
                            return (default, false);
                        return (vm.ProgressColor, true);
                    },
                setter: null,
                handlers: new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>[] {
                                new global::System.Tuple<global::System.Func<global::EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell.IDueDateBudgetItemCellViewModel, object>, string>(static vm => vm, "ProgressColor"),
                            }
            );
            binding16.Converter = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.IValueConverter>)new global::Lorrivik.DesignSystem.Mobile.Converters.ColorConverter()).ProvideValue(null);
            var bindingBase16 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.BindingBase>)binding16).ProvideValue(null);
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetBinding(global::Syncfusion.Maui.ProgressBar.ProgressBarBase.ProgressFillProperty, bindingBase16);
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetValue(global::Syncfusion.Maui.ProgressBar.ProgressBarBase.TrackFillProperty, (global::Microsoft.Maui.Controls.Brush)((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Graphics.Color>)new global::Lorrivik.DesignSystem.Mobile.Extensions.Colors() { Color = global::Lorrivik.DesignSystem.Mobile.Symbols.RdsColors.DsMediumPriceGuide }).ProvideValue(null));
            ((global::Microsoft.Maui.Controls.BindableObject)__sfLinearProgressBar).SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
            __frame.Children.Add(__sfLinearProgressBar);
        }
    }
}
