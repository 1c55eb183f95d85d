/*
 * Validates that a value's text length lies within optional bounds, as a WPF ValidationRule. Both
 * limits start at -1, which switches each check off: every length is at least -1, and the maximum
 * is checked only when positive.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace DRALAVEX.SharedUI
{
    public class StringLengthValidationRule : ValidationRule
    {
        private int _minimumLength = -1;
        private int _maximumLength = -1;
        private string _errorMessage = "String too long or too short";

        public int MinimumLength
        {
            get { return _minimumLength; }
            set { _minimumLength = value; }
        }

        public int MaximumLength
        {
            get { return _maximumLength; }
            set { _maximumLength = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            ValidationResult result = new ValidationResult(true, null);
            // Null is treated as an empty string, so with MinimumLength 1 it fails.
            string inputString = (value ?? string.Empty).ToString();
            // Example: with MinimumLength 2 and MaximumLength 5, "abc" passes while "a" and
            // "abcdef" fail; a MaximumLength of 0 means no upper limit.
            if (inputString.Length < MinimumLength ||
                ((MaximumLength > 0) && (inputString.Length > MaximumLength)))
            {
                result = new ValidationResult(false, ErrorMessage);
            }

            return result;
        }
    }
}
