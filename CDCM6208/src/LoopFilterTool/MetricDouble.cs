using System;
using System.Globalization;
using GalaSoft.MvvmLight;

namespace LoopFilterTool.Classes
{
    /// <summary>
    /// A number written with an SI prefix, such as "22n", "1.05k" or "205M".
    /// </summary>
    public class MetricDouble : ObservableObject
    {
        /// <summary>
        /// The prefixes from 1e-15 to 1e9, three decades apart; the space stands for no prefix.
        /// </summary>
        private const string Prefixes = "fpnum kMG";

        private double _Value;

        public double Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                RaisePropertyChanged("Value");
                RaisePropertyChanged("TextValue");
            }
        }

        /// <summary>
        /// Written with the prefix that puts the number above 1 and at most 1000, with at most
        /// four significant digits: 0.001 reads "1000u" and 1050 reads "1.05k".
        /// </summary>
        public string TextValue
        {
            get
            {
                if (_Value == 0)
                {
                    return "0";
                }
                int index = Prefixes.Length;
                string number;
                do
                {
                    index--;
                    number = Scale(_Value, 15 - 3 * index).ToString("G4", CultureInfo.InvariantCulture);
                }
                while (index > 0 && Math.Abs(double.Parse(number, CultureInfo.InvariantCulture)) <= 1);
                return (number + Prefixes[index]).Trim();
            }
            set
            {
                Value = GetNumericValue(value);
            }
        }

        /// <summary>
        /// Reads text such as "100p", "500", "2.5m" or "205M"; the prefix is the last character.
        /// </summary>
        public static double GetNumericValue(string text)
        {
            text = text.Trim();
            int index = Prefixes.IndexOf(text[text.Length - 1]);
            if (index < 0)
            {
                return double.Parse(text, CultureInfo.InvariantCulture);
            }
            double number = double.Parse(text.Substring(0, text.Length - 1), CultureInfo.InvariantCulture);
            return Scale(number, 3 * index - 15);
        }

        /// <summary>
        /// Multiplies by ten to the given power, dividing for negative powers so that values such
        /// as 22 / 1e9 come out as the nearest double to 22e-9.
        /// </summary>
        private static double Scale(double number, int exponent)
        {
            if (exponent < 0)
            {
                return number / Math.Pow(10, -exponent);
            }
            return number * Math.Pow(10, exponent);
        }
    }
}
