using System;

namespace QCLibraryTekla
{
    public static class AttributeValuesTools
    {
        /// <summary>
        /// The text of a report value, or "" for a missing one.
        /// </summary>
        public static string StringValueToString(object value)
        {
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// value / divisor rounded to decimals places, or 0 for a missing value.
        /// </summary>
        public static double DoubleValueToDouble(object value, int decimals, double divisor)
        {
            return value == null ? 0 : Math.Round(Convert.ToDouble(value) / divisor, decimals);
        }
    }
}
