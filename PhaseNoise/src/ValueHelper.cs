using System;
using System.Globalization;
using System.Windows.Controls.DataVisualization;

namespace PhaseNoise
{
    public static class ValueHelper
    {
        public static double ToDouble(object value)
        {
            // converts from an object, to a double
            return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        public static Range<double> ToDoubleRange(this Range<IComparable> range)
        {
            // converts a range to a double range
            if (!range.HasData)
            {
                return new Range<double>();
            }
            // The casts unbox, so a boxed int or any other non-double throws InvalidCastException.
            return new Range<double>((double)range.Minimum, (double)range.Maximum);
        }

        public static int Compare(IComparable left, IComparable right)
        {
            // if both are null, return 0
            if (left == null && right == null)
            {
                return 0;
            }
            // if left is null and the right isn't then return -1 because they are different
            if (left == null && right != null)
            {
                return -1;
            }
            if (left != null && right == null)
            {
                return 1;
            }
            return left.CompareTo(right);
        }
    }
}
