using System.ComponentModel.DataAnnotations;

namespace EveryDollar.Common.Validators;

/// <summary>
/// Passes when the value is a string with text other than white space.
/// </summary>
public class RequiredString : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (value is string text && !string.IsNullOrWhiteSpace(text))
        {
            return ValidationResult.Success;
        }

        return new ValidationResult("This field is required.");
    }
}
