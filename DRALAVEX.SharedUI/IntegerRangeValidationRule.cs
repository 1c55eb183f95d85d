/*
 * Checks that a bound string parses as an integer inside an inclusive range from MinimumValue to
 * MaximumValue. A null value or an empty string fails unless the matching Allow flag is set. A
 * value of any type other than string throws instead of failing. Every result, valid or not,
 * carries ErrorMessage.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace DRALAVEX.SharedUI
{
    public class IntegerRangeValidationRule
        : ValidationRule
    {
        private bool allowNull = false;
        private bool allowEmptyString = false;
        /// <summary>
        /// Both bounds default to zero, so a rule with no bounds set only accepts "0".
        /// </summary>
        private int minimumValue = 0;
        private int maximumValue = 0;
        private string _errorMessage;

        public bool AllowNull
        {
            get { return this.allowNull; }
            set { this.allowNull = value; }
        }

        public bool AllowEmptyString
        {
            get { return this.allowEmptyString; }
            set { this.allowEmptyString = value; }
        }

        public int MinimumValue
        {
            get { return this.minimumValue; }
            set { this.minimumValue = value; }
        }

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
            if (value != null && !(value is string))
            {
                throw new NotSupportedException(string.Format("Validation rule expected 'string' got '{0}'", value.GetType().ToString()));
            }

            // Null must be handled here, before value.ToString() is called below.
            if(this.AllowNull && value == null) return new ValidationResult(true, this._errorMessage);
            if(value == null) return new ValidationResult(false, this._errorMessage);
            // int.TryParse fails on "", so an empty string is rejected unless this flag lets it
            // through first.
            if(this.AllowEmptyString && value.ToString() == "") return new ValidationResult(true, this._errorMessage);

            int result;
            // Values outside the Int32 range also fail to parse and are rejected here.
            if (!int.TryParse(value.ToString(), out result))
            {
                return new ValidationResult(false, this._errorMessage);
            }

            // Both bounds are inclusive: with MinimumValue 1 and MaximumValue 10, "10" passes and
            // "11" fails.
            if (result > this.maximumValue || result < this.minimumValue) return new ValidationResult(false, this._errorMessage);

            return new ValidationResult(true, this._errorMessage);
        }

    }
}
