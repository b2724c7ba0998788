using System.ComponentModel.DataAnnotations;

namespace EveryDollar.Common.Validators;

/// <summary>
/// Passes when the value is a decimal above zero.
/// </summary>
public class ValidateGreaterThanZero : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (value is decimal decimalValue && decimalValue > 0)
        {
            return ValidationResult.Success;
        }

        return new ValidationResult("Please enter an amount greater than zero.");
    }
}
