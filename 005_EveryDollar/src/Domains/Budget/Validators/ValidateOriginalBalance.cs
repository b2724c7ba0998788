/*
 * Checks a decimal property against another property of the same object, which is named in the
 * constructor and read by reflection. A null, a zero, or a value at least as large as that other
 * property passes; anything else fails with one fixed message, and so does a non-decimal value.
 */
using System.ComponentModel.DataAnnotations;

namespace EveryDollar.Domains.Budget.Validators;

public class ValidateOriginalBalance : ValidationAttribute
{
    public ValidateOriginalBalance(string currentBalancePropertyName)
    {
        CurrentBalancePropertyName = currentBalancePropertyName;
    }

    private string CurrentBalancePropertyName { get; }

    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (value is null)
        {
            return ValidationResult.Success;
        }

        if (value is decimal decimalValue)
        {
            var objectInstance = validationContext.ObjectInstance;
            // If the named property is missing or doesn't hold a decimal, the bound falls back to
            // 0. Against a missing property, 50 passes and -5 fails.
            var originalBalance = objectInstance.GetType().GetProperty(CurrentBalancePropertyName)?.GetValue(objectInstance) as decimal? ?? 0;

            if (decimalValue == 0 || decimalValue >= originalBalance)
            {
                return ValidationResult.Success;
            }
        }

        return new ValidationResult("Please enter an original balance equal to or greater than the current balance.");
    }
}
