/*
 * Validates text from a binding as a floating-point number within an inclusive range, for use as a
 * WPF ValidationRule. Validate checks the type first, then null, then the empty string, then
 * parsing with the caller's culture, then the bounds. Every result carries ErrorMessage, even a
 * passing one.
 */
using System;
using System.Windows.Controls;
using System.Globalization;

namespace DRALAVEX.SharedUI
{
    public class DoubleRangeValidationRule : System.Windows.Controls.ValidationRule
    {
        private bool allowNull = false;
        private bool allowEmptyString = false;
        /// <summary>
        /// Both bounds start at zero, so unless MinimumValue and MaximumValue are set only the
        /// value 0 passes.
        /// </summary>
        private double minimumValue = 0;
        private double maximumValue = 0;
        private string _errorMessage;

        public bool AllowNull
        {
            get { return allowNull; }
            set { allowNull = value; }
        }

        public bool AllowEmptyString
        {
            get { return allowEmptyString; }
            set { allowEmptyString = value; }
        }

        public double MinimumValue
        {
            get { return minimumValue; }
            set { minimumValue = value; }
        }

        public double MaximumValue
        {
            get { return maximumValue; }
            set { maximumValue = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        /// Only string values and null are handled. Any other value throws instead of returning a
        /// failed result.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value != null && !(value is string)) {
                throw new NotSupportedException(
                    string.Format("Validation rule expected 'string' got '{0}'", value.GetType().ToString()));
            }
            // Null passes only when AllowNull is set; otherwise it fails at the next check.
            if (AllowNull && value == null)
                return new ValidationResult(true, _errorMessage);
            if (value == null)
                return new ValidationResult(false, _errorMessage);
            // An empty string that is not allowed falls through to parsing, which fails.
            if (AllowEmptyString && value.ToString() == "")
                return new ValidationResult(true, _errorMessage);
            double v;
            // Float with AllowThousands accepts a sign, decimal point, exponent and group
            // separators as defined by the given culture; with en-US, "1,250.5" parses to 1250.5.
            if (!double.TryParse(value.ToString(), NumberStyles.Float | NumberStyles.AllowThousands, cultureInfo, out v)) {
                return new ValidationResult(false, _errorMessage);
            }
            // Example: with MinimumValue 0 and MaximumValue 100, "100" passes and "100.01" fails.
            if (v > maximumValue || v < minimumValue)
                return new ValidationResult(false, _errorMessage);
            return new ValidationResult(true, _errorMessage);
        }
    }
}
