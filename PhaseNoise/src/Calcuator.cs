using System.Collections.Generic;
using System.Linq;

namespace PhaseNoise
{
    /// <summary>
    /// All to use spline to determine previus jitter values
    /// </summary>
    public class Calcuator
    {
        public void DoWork()
        {

        }

        /// <summary>
        /// interpolate function that takes known samples, xitems and y items, along with breaks
        /// </summary>
        /// <param name="xItems">the xitems to interpolate</param>
        /// <param name="yItems">the y items to interpolate along with</param>
        /// <param name="breaks">the breaks to use to interpolate with</param>
        /// <returns>a list of the newly interpolated items</returns>
        public static List<double> Interpolate(IList<double> xItems, IList<double> yItems, IList<double> breaks)
        {
            // yItems needs at least as many entries as xItems.
            double[] xArray = xItems.ToArray();
            double[] yArray = yItems.ToArray();

            int xCount = xArray.Length - 1;
            int yCount = yArray.Length - 1;

            double[] result = new double[breaks.Count];

            // fill results until they start getting interesting: breaks below the first x hold
            // the first y
            int first = 0;
            while (first < breaks.Count && breaks[first]<xArray[0])
            {
                result[first] = yArray[0];
                first++;
            }

            // Both x and breaks must ascend, because m only moves forward. A break equal to a
            // sample lands on that sample's y.
            int m = 1;
            for (int i = first; i < breaks.Count; i++)
            {

                double breakValue = breaks[i];
                while (breakValue>xArray[m])
                {
                    m++;
                    if (m>xCount)
                    {
                        m = xCount;
                        break;
                    }
                }

                // Breaks past the last x hold the last y. Example: with x {1, 3} and y {10, 30},
                // break 2 gives 20 and break 5 gives 30.
                double newY = yArray[yCount];
               
                if (m <= xCount)
                {
                    double upperX = xArray[m];
                    double lowerX = xArray[m - 1];

                    if (!(m == xCount && breakValue > upperX))
                    {
                        var totalX = upperX - lowerX;
                        var location = (breakValue - lowerX) / totalX;
                        newY = yArray[m - 1] + location * (yArray[m] - yArray[m - 1]);
                    }
                }

                result[i] = newY;
            }

            return result.ToList();
        }

        /// <summary>
        /// Spline interpolation
        /// </summary>
        /// <param name="knownSamples"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public static double SpLine(List<KeyValuePair<double, double>> knownSamples, double z)
        {
            int i;
            // Fewer than two samples return 0.
            int n = knownSamples.Count;
            if (n > 1)
            {
                // setup temporary arrays we need
                double[] sub = new double[n];
                double[] diag = new double[n];
                double[] sup = new double[n];
                double[] b = new double[n];
                double[] h = new double[n];

                for (i = 1; i <= n - 1; i++)
                {
                    h[i] = knownSamples[i].Key - knownSamples[i - 1].Key;
                }

                //Determine the spline polynomial coefficents
                if (n > 2)
                {
                    for (i = 1; i <= n - 2; i++)
                    {
                        diag[i] = (h[i] + h[i + 1]) / 3;
                        sup[i] = h[i + 1] / 6;
                        sub[i] = h[i] / 6;
                        b[i] = (knownSamples[i + 1].Value - knownSamples[i].Value) / h[i + 1] -
                            (knownSamples[i].Value - knownSamples[i - 1].Value) / h[i];
                    }
                    SolveTridiag(sub, diag, sup, ref b, n - 2);
                }

                int low = 0;
                double low_x = 0;
                // determine the polynomial that has to be used to calculate our new Y.
                for (i = 0; i < knownSamples.Count; i++)
                {
                    // Keys must ascend and be positive, since low_x starts at zero. z must exceed
                    // the smallest key and not exceed the largest, or low indexes outside the
                    // arrays.
                    if (knownSamples[i].Key < z && knownSamples[i].Key > low_x)
                    {
                        low_x = knownSamples[i].Key;
                        low = i + 1;
                    }
                }

                // calulcate our new Y value 
                double dist = z - low_x, dist2 = h[low] - dist;
                // Cubic on the segment [low-1, low], with b holding second derivatives. Both end
                // values of b stay zero, giving a natural spline. With two samples nothing is
                // solved, so this reduces to straight-line interpolation.
                double result = ((-b[low - 1] / 6 * (dist2 + h[low]) * dist +
                    knownSamples[low - 1].Value) * dist2 +
                    (-b[low] / 6 * (dist + h[low]) * dist2 + knownSamples[low].Value) * dist) / h[low];

                return result;
            }
            return 0.0;
        }

        /// <summary>
        /// The magic spline number crunching
        /// </summary>
        /// <param name="sub"></param>
        /// <param name="diag"></param>
        /// <param name="sup"></param>
        /// <param name="b"></param>
        /// <param name="n"></param>
        static void SolveTridiag(double[] sub, double[] diag, double[] sup, ref double[] b, int n)
        {
            // Thomas algorithm on indices 1 to n only. It overwrites sub and diag and leaves the
            // solution in b.
            int i;
            // Factorize:
            for (i = 2; i <= n; i++)
            {
                sub[i] = sub[i] / diag[i - 1];
                diag[i] = diag[i] - sub[i] * sup[i - 1];
                b[i] = b[i] - sub[i] * b[i - 1];
            }
            // BAck Substitution
            b[n] = b[n] / diag[n];
            for (i = n - 1; i >= 1; i--)
            {
                b[i] = (b[i] - sup[i] * b[i + 1]) / diag[i];
            }
        }
    }
}
