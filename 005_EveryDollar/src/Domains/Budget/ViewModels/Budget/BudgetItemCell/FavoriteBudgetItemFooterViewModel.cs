/*
 * Footer row that closes the Favorites group. It shares that group's name and order 30, takes a
 * fixed id through the explicit interface member, and uses a sort order just below int.MaxValue.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace EveryDollar.Domains.Budget.ViewModels.Budget.BudgetItemCell;

public class FavoriteBudgetItemFooterViewModel : ObservableObject, IBudgetItemCellViewModel
{
    public static string Id => "FavoriteBudgetItemCellViewModel";
    
    string IBudgetItemCellViewModel.Id => Id;
    public string GroupName => "Favorites";
    public int SortOrder => int.MaxValue - 10;
    public int GroupOrder => 30;

    public void Dispose()
    {
        GC.SuppressFinalize(this);
    }
}
