/*
 * Checks that a bound string parses as an integer no greater than MaximumValue. There is no lower
 * bound, so any negative integer passes.
 */
using System.Globalization;
using System.Windows.Controls;

namespace DRALAVEX.SharedUI
{
    public class MaximumIntValueValidationRule
        : ValidationRule
    {
        private int maximumValue = 0;
        private string _errorMessage;

        public int MaximumValue
        {
            get { return this.maximumValue; }
            set { this.maximumValue = value; }
        }

        public string ErrorMessage
        {
            get { return this._errorMessage; }
            set { this._errorMessage = value; }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Null also fails here, with a fixed message instead of ErrorMessage.
            if (!(value is string)) return new ValidationResult(false, "Invalid type");

            int result;
            if (!int.TryParse(value.ToString(), out result)) return new ValidationResult(false, this._errorMessage);
            // The bound is inclusive: with MaximumValue 100, "100" passes and "101" fails. The
            // default of zero rejects every positive number.
            if (result > this.maximumValue) return new ValidationResult(false, this._errorMessage);

            return new ValidationResult(true, this._errorMessage);
        }
    }
}
