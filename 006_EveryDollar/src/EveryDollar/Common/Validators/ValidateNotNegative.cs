using System.ComponentModel.DataAnnotations;

namespace EveryDollar.Common.Validators;

/// <summary>
/// Passes when the value is a decimal of zero or more.
/// </summary>
public class ValidateNotNegative : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (value is decimal decimalValue && decimalValue >= 0)
        {
            return ValidationResult.Success;
        }

        return new ValidationResult("Please enter an amount of zero or more.");
    }
}
