/*
 * Holds app-wide selection state (the chosen budget and month), raising change notifications
 * through ObservableObject, plus a user-type label derived from a user model.
 */
using EveryDollar.Common.User;

namespace EveryDollar.Common;

using System;
using CommunityToolkit.Mvvm.ComponentModel;

public class AppData : ObservableObject
{
    private DateTime selectedBudgetMonth;
    private string selectedBudgetId;

    /// <summary>
    /// Plain auto-property: assigning it raises no change notification, unlike the two properties
    /// below.
    /// </summary>
    public string UserType { get; set; }

    public string SelectedBudgetId
    {
        get => selectedBudgetId;
        set => SetProperty(ref this.selectedBudgetId, value);
    }

    public DateTime SelectedBudgetMonth
    {
        get => selectedBudgetMonth;
        // The value passes through Dates.GetStartOfMonth before SetProperty, so both the stored
        // value and the equality check use the converted date.
        set => SetProperty(ref selectedBudgetMonth, Dates.GetStartOfMonth(value));
    }

    /// <summary>
    /// SmartDollar is checked before Premium, so a user flagged as both gets the SmartDollar label.
    /// </summary>
    public void SetUserType(IUserModel userModel)
    {
        if (userModel.IsSmartDollar)
        {
            UserType = AppConstants.EveryDollarSmartDollarUserType;
        }
        else if (userModel.IsPremium)
        {
            UserType = AppConstants.EveryDollarPremiumUserType;
        }
        else
        {
            UserType = AppConstants.EveryDollarFreeUserType;
        }
    }
}
