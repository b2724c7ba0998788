/*
 * Chooses a list cell's look from the runtime type of its fill-plan view model, mapping each of
 * four view model types to its own cell template. The templates are built once per selector
 * instance and reused for every item.
 */
using EveryDollar.Domains.PaycheckPlanning.ViewModels;
using EveryDollar.Domains.PaycheckPlanning.Pages.Templates;

namespace EveryDollar.Domains.PaycheckPlanning.Pages
{
    public class FillPlanCellTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Because these are created once, all cells of one kind share one DataTemplate rather than
        /// getting a new one per call.
        /// </summary>
        private readonly DataTemplate startingBufferItemTemplate = new DataTemplate(typeof(StartingBufferFillPlanCellTemplate));
        private readonly DataTemplate todayItemTemplate = new DataTemplate(typeof(TodayFillPlanCellTemplate));
        private readonly DataTemplate incomeItemTemplate = new DataTemplate(typeof(IncomeFillPlanCellTemplate));
        private readonly DataTemplate expenseItemTemplate = new DataTemplate(typeof(ExpenseFillPlanCellTemplate));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Matching goes by the item's runtime type. A subclass of a listed type gets that
            // type's template. Any other item, null included, falls to the discard and yields
            // null.
            return item switch
            {
                StartingBufferFillPlanViewModel buffer => startingBufferItemTemplate,
                IncomeFillPlanViewModel income => incomeItemTemplate,
                ExpenseFillPlanViewModel expense => expenseItemTemplate,
                TodayFillPlanViewModel today => todayItemTemplate,
                _ => null
            };
        }
    }
}
