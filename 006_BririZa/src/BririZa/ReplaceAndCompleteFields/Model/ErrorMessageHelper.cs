/*
 * Carries an error message with a flag marking it as a yes/no question; UserDecideToAcceptWarning
 * starts false and changes only through its setter.
 */
namespace BririZa.ReplaceAndCompleteFields.Model;

public class ErrorMessageHelper
{
    public string ErrorMessage { get; set; }
    public bool IsYesNoErrorMessage { get; set; }
    public bool UserDecideToAcceptWarning { get; set; }

    public ErrorMessageHelper(string errorMessage, bool isYesNoErrorMessage = false)
    { 
        ErrorMessage = errorMessage;
        IsYesNoErrorMessage = isYesNoErrorMessage;
    }
}
