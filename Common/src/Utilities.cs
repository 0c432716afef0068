/*
 * Static helpers for the register tool: permutations, binary fractions, feedback-divider factor
 * search, message boxes, pulsing a register bit, ppm error, least common multiples, decimal
 * separators and continued fractions. No fields are kept; DecimalToBinary rounds with
 * BinaryToDecimal, PossibleFeedbackDivide uses GetFactors, RemoveWorstLCMNumber uses lcm, and
 * CycleBit uses Register.OnWriteBits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Threading;
using GalaSoft.MvvmLight.Command;

namespace Common
{
    public class Utilities
    {
        /// <summary>
        /// Returns every ordering of the characters of the input, each prefixed with start
        /// </summary>
        /// <param name="text"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public static IEnumerable<string> Permutations(string text, string start = "")
        {
            if (text.Length <= 1)
            {
                yield return start + text;
            }
            else
            {
                for (int i = 0; i < text.Length; i++)
                {
                    // Moves character i of the current text to the front and recurses on the rest
                    // with it appended to start; text keeps the new order for the next pass, so
                    // "abc" yields abc, acb, bac, bca, cba, cab.
                    text = text[i] + text.Substring(0, i) + text.Substring(i + 1);
                    foreach (string c in Permutations(text.Substring(1), start + text[0]))
                    {
                        yield return c;
                    }
                }
            }
        }

        public static bool IsShortFraction(double Divide)
        {
            return false;
        }

        #region Conversions

        /// <summary>
        /// Writes base10, expected in [0, 1), as decimalPlaces + 1 fraction digits worth 0.5, 0.25
        /// and so on. For 0.75 with decimalPlaces 1 both digits fit, giving "11".
        /// </summary>
        public static string DecimalToBinary(double base10, int decimalPlaces)
        {
            double inputFractional = base10;
            double multiplyer = 0.5;
            string output = "";

            for (int i = 0; i <= decimalPlaces; i++)
            {

                char currentBit = '0';
                if (base10 >= multiplyer)
                {
                    currentBit = '1';
                    base10 -= multiplyer;
                }
                multiplyer /= 2;

                // The last digit becomes 1 when that lands nearer the input; this check never
                // turns a 1 into 0.
                if (i == decimalPlaces)
                {

                    double errorWithZero = Math.Abs(inputFractional - BinaryToDecimal(output + "0"));
                    double errorWithOne = Math.Abs(inputFractional - BinaryToDecimal(output + "1"));

                    if (errorWithOne < errorWithZero)
                        currentBit = '1';
                }



                output += currentBit;
            }
            return output;
        }

        /// <summary>
        /// Reads the digits as a fraction after the binary point: "11" is 3 / 4 and "011" is 3 / 8.
        /// </summary>
        public static double BinaryToDecimal(string binaryNumber)
        {
            int digits = binaryNumber.Count();
            int temp = Convert.ToInt32(binaryNumber, 2);
        
            double answer = temp / Math.Pow(2, digits);

            return answer;
        }

        #endregion

        #region Clock Solving Methods

        public static IEnumerable<int> GetFactors(int n)
        {
            // Checks divisors up to round(sqrt(n) + 1) and yields each with its cofactor, so a
            // factor can repeat: 12 yields 1, 12, 2, 6, 3, 4, 4, 3.
            var lowFactors =
                from i in Enumerable.Range(1, (int)Math.Round(Math.Sqrt(n) + 1))
                where n % i == 0
                select new { A = i, B = n / i };
            foreach (var pair in lowFactors)
            {
                yield return pair.A;
                yield return pair.B;
            }
        }

        public static void ShowMessage(string message)
        {
            MessageBox.Show(message);
        }

        public static bool ShowAskMessage(string message)
        {

            MessageBoxResult result = MessageBox.Show(message,
                             "",
                              MessageBoxButton.YesNo);

            return result == MessageBoxResult.Yes;

        }

        /// <summary>
        /// With input capped at 800, takes the largest factor of attempt below 257 for which input
        /// / factor is under 200. It returns -1 if none qualifies or attempt / factor exceeds 1024:
        /// attempt 1000 and input 500 give 250.
        /// </summary>
        public static int PossibleFeedbackDivide(int attempt, double input)
        {
            if (input > 800)
            {
                input = 800;
            }
            IEnumerable<int> values = GetFactors(attempt);

            int answer = -1;
            foreach (int i in from x in values
                              orderby x descending
                              where x < 257
                              select x)
            {
                if ((input / i) < 200)
                {
                    answer = i;
                    break;
                }

            }

            if (answer == -1)
            {
                return -1;
            }

            if ((attempt / answer) > 1024)
            {
                return -1;
            }

            return answer;
        }

        #endregion

        /// <summary>
        /// Pulses the chosen bit low, then high again
        /// </summary>
        /// <param name="register"></param>
        /// <param name="registerBit"></param>
        public static void CycleBit(Register register, RegisterBit registerBit)
        {
            // Each OnWriteBits sends the whole register unless BatchWrite is set, so the bit reads
            // low for about 360 ms before going high; a bit that forbids user edits ignores both
            // sets.
            registerBit.Value = false;
            register.OnWriteBits();
            Thread.Sleep(360);
            registerBit.Value = true;
            register.OnWriteBits();
        }

        /// <summary>
        /// Returns the ppm error (rounded to six decimal places), for the given desired and actual values
        /// </summary>
        /// <param name="desired"></param>
        /// <param name="actual"></param>
        /// <returns></returns>
        public static double GetPPMError(double desired, double actual)
        {
            // In case we're getting silly inputs
            if (actual == 0 || desired == 0)
            {
                return 0;
            }
            
            double PPMError = 0;

            // Divided by actual, not desired: desired 100 and actual 100.01 give 99.990001 ppm.
            PPMError = actual - desired;
            PPMError /= actual;
            PPMError = Math.Round((PPMError) * 1000000, 6);
            return PPMError;
        }

        #region LCM solving Methods

        /// <summary>
        /// Euclid's algorithm on doubles: gcd(12, 18) steps through (18, 12), (12, 6), (6, 0) and
        /// returns 6.
        /// </summary>
        private static double gcd(double a, double b)
        {
            while (b > 0) 
            {
                double temp = b;
                b = (a % b);
                a = temp;
            }

            return a;
        }

        private static double lcm(double a, double b)
        {
            // Dividing first keeps the intermediate small: lcm(12, 18) = 12 * (18 / 6) = 36.
            return (a * (b / gcd(a, b)));
        }

        public static double lcm(List<double> input)
        {
            if (input.Count == 0)
            {
                return 0;
            }

            double first = input.First();
            // When every entry equals the first, the result is four times it, so {5, 5} gives 20.
            if (input.Where(x => x == first).Count() == input.Count())
            {
                return first * 4;
            }

            double result = input[0];
            // Folds pairwise: {4, 6, 10} gives 12, then 60.
            for (int i = 1; i < input.Count; i++)
            {
                result = lcm(result, input[i]);
            }
            return result;
        }

        /// <summary>
        /// Drops each entry other than integer1 and integer2 from a copy in turn, keeps the one
        /// whose absence leaves the smallest lcm, the first on a tie, and removes it from input.
        /// Returns false when nothing was picked, as output stays 0.
        /// </summary>
        public static bool RemoveWorstLCMNumber (List<double> input, double integer1, double integer2)
        {
            List<double> list = new List<double>();
            input.ForEach(x => list.Add(x));

        double output = 0;
            double leastLCM = double.MaxValue;
            foreach (double number in input.Where(x => x != integer1 && x != integer2))
            {
                    list.Remove(number);
                    double LCMPart = lcm(list);
                    if (LCMPart < leastLCM)
                    {
                        leastLCM = LCMPart;
                        output = number;
                    }

                    list.Add(number);
            }

            input.Remove(output);

            return output != 0;
        }
        #endregion
        #region Locale Methods
        static public string CheckForLocal(string line)
        {
            // Concatenation formats 1.25 with the current culture, so a comma shows the local
            // decimal separator.
            double val = 1.25;
            string testString = "test" + val;

            // Swaps every separator in line for the local one: "1,5" becomes "1.5" where the
            // separator is a dot.
            if (testString.Contains(','))
            {
                if (line.Contains('.'))
                {
                    return line.Replace('.', ',');
                }
            }
            else
            {
                if (line.Contains(','))
                {
                    return line.Replace(',', '.');
                }
            }

            return line;
        }
        #endregion
        #region Fraction Methods
        /// <summary>
        /// Converts a decimal to a fraction
        /// </summary>
        /// <param name="decimalValue">decimal to convert</param>
        /// <param name="numerator">numerator of the fraction</param>
        /// <param name="denominator">denominator of the fraction</param>
        static public void DecimalToFraction(decimal decimalValue, ref long numerator, ref long denominator)
        {
            // Is decimal integral ?
            int integralValue = (int)Math.Truncate(decimalValue);
            if (integralValue == decimalValue)
            {
                numerator = integralValue;
                denominator = 1;
            }
            else
            {
                decimal preDecNumerator = 0;
                decimal preDenominator = 1;
                decimal currentDecimal = decimalValue;
                decimal currentNumerator;
                bool loopEscape = false;
                while (loopEscape == false)
                {
                    // Each term is the reciprocal of the fractional part, and the denominator
                    // follows new = term * previous + one before. For 0.75 the terms are 1 then 3,
                    // so the denominator goes 1 then 4 and the numerator 3.
                    currentDecimal = 1 / (currentDecimal - Math.Truncate(currentDecimal));

                    currentNumerator = preDenominator;
                    preDenominator = preDenominator * Math.Truncate(currentDecimal) + preDecNumerator;
                    preDecNumerator = currentNumerator;

                    numerator = (long)Math.Truncate(decimalValue * preDenominator + (decimal)0.5);


                    // Stops within 1e-7 of the input or on a whole term; denominator is only
                    // written here.
                    if (Math.Abs((double)(decimalValue - (numerator / preDenominator))) < 0.0000001 || currentDecimal == Math.Floor(currentDecimal))
                    {
                        loopEscape = true;
                        denominator = (long)preDenominator;
                    }
                }
            }


        }
        #endregion

    }
}
