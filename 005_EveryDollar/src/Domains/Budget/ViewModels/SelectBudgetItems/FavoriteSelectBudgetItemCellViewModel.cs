/*
 * Shows a budget item a second time, in a "Favorites" group, while sharing its selection with the
 * original row. The base copy constructor copies the row's display values. Selection reads and
 * writes go to the wrapped row, and every change notice from it is raised again here under the
 * same name.
 */
namespace EveryDollar.Domains.Budget.ViewModels.SelectBudgetItems
{
    public class FavoriteSelectBudgetItemCellViewModel : SelectBudgetItemCellViewModel
    {
        private readonly SelectBudgetItemCellViewModel _vm;

        public FavoriteSelectBudgetItemCellViewModel(SelectBudgetItemCellViewModel vm) : base(vm)
        {
            _vm = vm;
            _vm.PropertyChanged += VmOnPropertyChanged;
        }

        public override string GroupName => "Favorites";

        public override bool IsSelected
        {
            get => _vm.IsSelected;
            // Writes go to the wrapped row, so selecting either copy selects both, and they share
            // one Id.
            set => _vm.IsSelected = value;
        }

        /// <summary>
        /// Removes the forwarding handler so the wrapped row no longer refers to this wrapper.
        /// </summary>
        public override void Dispose()
        {
            _vm.PropertyChanged -= VmOnPropertyChanged;
            System.GC.SuppressFinalize(this);
        }

        private void VmOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
    }
}
