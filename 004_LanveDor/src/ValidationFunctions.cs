/*
 * Builds ready-made string validators as Func<string, bool> fields on four private helpers.
 * Required variants fail on empty input, while optional ones accept it and only check content.
 * Numeric checks run the input through CleanPhone first, then apply a length limit and the
 * all-digits pattern.
 */
using LanveDor.Extensions;
using System;

namespace LanveDor
{
    public static class ValidationFunctions
    {
        static bool NumberXChars(string toValidate, int maxLength)
        {
            // CleanPhone's result, not the raw input, is what gets measured and matched.
            toValidate = toValidate?.CleanPhone();

            // AnyStringXChars short-circuits on empty input, so the digit pattern is only tried on
            // non-empty text.
            return AnyStringXChars(toValidate, maxLength) && Regexes.NUMBER.IsMatch(toValidate); 
        }

        static bool NumberXCharsOptional(string toValidate, int maxLength)
        {
            toValidate = toValidate?.CleanPhone();

            // Empty or missing input counts as valid here; only supplied text must fit and be all
            // digits.
            if (!toValidate.IsNotEmpty())
                return true;

            return toValidate.Length <= maxLength && Regexes.NUMBER.IsMatch(toValidate);
        }

        /// <summary>
        /// The length limit is inclusive: 25 characters pass AnyString25Chars and 26 fail.
        /// </summary>
        static bool AnyStringXChars(string toValidate, int maxLength) => toValidate.IsNotEmpty() && toValidate.Length <= maxLength;

        static bool AnyStringXCharsOptional(string toValidate, int maxLength)
        {
            if (!toValidate.IsNotEmpty())
                return true;

            return toValidate.Length <= maxLength;
        }

        public static readonly Func<string, bool> AnyString25Chars = (arg) => AnyStringXChars(arg, 25);
        public static readonly Func<string, bool> AnyString25CharsOptional = (arg) => AnyStringXCharsOptional(arg, 25);
        public static readonly Func<string, bool> AnyString35Chars = (arg) => AnyStringXChars(arg, 35);
        public static readonly Func<string, bool> AnyString35CharsOptional = (arg) => AnyStringXCharsOptional(arg, 35);
        public static readonly Func<string, bool> AnyString100Chars = (arg) => AnyStringXChars(arg, 100);
        public static readonly Func<string, bool> AnyString100CharsOptional = (arg) => AnyStringXCharsOptional(arg, 100);
        public static readonly Func<string, bool> PhoneNumber = (arg) => NumberXChars(arg, 10);
        /// <summary>
        /// A null address passes, but an empty string fails because the pattern needs an @.
        /// </summary>
        public static readonly Func<string, bool> Email = (arg) => arg is null || (AnyStringXCharsOptional(arg, 100) && Regexes.EMAIL.IsMatch(arg));
        /// <summary>
        /// ZipOptional accepts an empty value, and Zip rejects it. Both accept at most five digits
        /// after cleaning.
        /// </summary>
        public static readonly Func<string, bool> Zip = (arg) => NumberXChars(arg, 5);
        public static readonly Func<string, bool> ZipOptional = (arg) => NumberXCharsOptional(arg, 5);
        public static readonly Func<string, bool> PhoneNumberOptional = (arg) => NumberXCharsOptional(arg, 10);
    }
}
