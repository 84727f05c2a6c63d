/*
 * A validation attribute that makes the decorated property required only when another property of
 * the same object, named by string, holds a given string value. IsValid looks that property up by
 * reflection on every call and fails only on a match combined with a null value.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Bralaria.Express.Sf;


/// <summary>
/// 判断当某个属性值为某个值时，则该属性不可以为空
/// </summary>
public class RequiredIfOtherPropertyEqualsValueAttribute : ValidationAttribute
{
    private readonly string _comparisonProperty;
    private readonly string _desiredValue;

    public RequiredIfOtherPropertyEqualsValueAttribute(string comparisonProperty, string desiredValue)
    {
        _comparisonProperty = comparisonProperty;
        _desiredValue = desiredValue;
    }

    protected override ValidationResult IsValid(object? value, ValidationContext validationContext)
    {
        var type = validationContext.ObjectType;
        var property = type.GetProperty(_comparisonProperty);
        if (property == null)
        {
            throw new ArgumentException("Property with this name not found");
        }

        var comparisonValue = property.GetValue(validationContext.ObjectInstance);

        // The comparison is ordinal and case-sensitive, and non-string values never match. Only
        // null fails, so an empty string counts as present.
        if (comparisonValue is string strValue && strValue == _desiredValue && value == null)
        {
            return new ValidationResult(ErrorMessage);
        }

        return ValidationResult.Success;
    }
}
