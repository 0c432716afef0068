using System;
using System.Linq;

namespace PhaseNoise
{
    /// <summary>
    /// a complex class to handle calculations with complex numbers with the new bode plot calcualtions
    /// </summary>
    public class Complex
    {
        /// <summary>
        /// Complex is a reference type whose operators always return new instances and never change
        /// their operands. The properties stay settable, so shared instances can still be changed.
        /// </summary>
        public double Real { get; set; }
        public double Imaginary { get; set; }

        /// <summary>
        /// constructor for setting a new complex class with the specified variables
        /// </summary>
        /// <param name="real">the real component of the complex number</param>
        /// <param name="imaginary">the imaginary component</param>
        public Complex(double real, double imaginary)
        {
            Real = real;
            Imaginary = imaginary;
        }

        /// <summary>
        /// define what to do when summing two complex numbers together
        /// </summary>
        /// <param name="c1">the first complex number</param>
        /// <param name="c2">the second complex number</param>
        /// <returns>a new complex number which is the sum of the input complex numbers</returns>
        public static Complex operator +(Complex c1, Complex c2)
        {
            // A null operand throws NullReferenceException, since Complex is a class.
            Complex one = new Complex(c1.Real + c2.Real, c1.Imaginary + c2.Imaginary);
            return one;
        }

        /// <summary>
        /// define what to do when subtracting two complex numbers
        /// </summary>
        /// <param name="c1">the first complex number</param>
        /// <param name="c2">the second complex number</param>
        /// <returns>a new complex number which is the result of c1 - c2</returns>
        public static Complex operator -(Complex c1, Complex c2)
        {
            Complex one = new Complex(c1.Real - c2.Real, c1.Imaginary - c2.Imaginary);
            return one;
        }

        /// <summary>
        /// set up the conversion of a double to a complex number (real component)
        /// </summary>
        /// <param name="real">the real component to use for the complex number</param>
        /// <returns>a new complex number</returns>
        public static implicit operator Complex(double real)
        {
            // defining the implicit operator for the conversion of a double to a complex number
            return new Complex(real, 0);
        }

        /// <summary>
        /// The rules and procedures for multiplying two complex numbers together
        /// </summary>
        /// <param name="c1">ehh first complex number</param>
        /// <param name="c2">and the other complex number</param>
        /// <returns>the results from multiplying two complex numbers together</returns>
        public static Complex operator *(Complex c1, Complex c2)
        {
            // (1+2i)*(3+4i) = (3-8) + (4+6)i = -5 + 10i.
            Double Realaux = c1.Real * c2.Real;
            Realaux -= c1.Imaginary * c2.Imaginary;
            Double Imagaux = (c1.Real * c2.Imaginary);
            Imagaux += c2.Real * c1.Imaginary;
            return new Complex(Realaux, Imagaux);
        }

        /// <summary>
        /// the rules for adding a complex number and a regular double together
        /// </summary>
        /// <param name="c1">the complex number</param>
        /// <param name="number">the number that is to be added.</param>
        /// <returns>a new complex number that is the sum of the complex number and real number added together</returns>
        public static Complex operator +(Complex c1, double number)
        {
            // Only the real part moves, so 1 + 2i plus 3 gives 4 + 2i.
            Complex newOne = new Complex(c1.Real + number, c1.Imaginary);
            return newOne;
        }

        /// <summary>
        /// The magnitude of the complex number, i.e. the hypoteneuse:
        /// the square root of a * a + b * b
        /// </summary>
        /// <returns></returns>
        public double Abs()
        {
            // do the calcualtion for abs, or hypoteneuse -- x axis is real numbers, y axis is imaginary
            return Math.Sqrt((Real * Real) + (Imaginary * Imaginary));
        }

        /// <summary>
        /// the rules for dividing two complex numbers together
        /// </summary>
        /// <param name="c1">the first number in the calculation</param>
        /// <param name="c2">the second complex number, or the denominator</param>
        /// <returns>a new complex number which is the rsults of c1 / c2</returns>
        public static Complex operator /(Complex c1, Complex c2)
        {
            double newReal = c1.Real * c2.Real;
            newReal += c1.Imaginary * c2.Imaginary;
            // (a+bi)/(c+di) = ((ac+bd) + (bc-ad)i)/(c²+d²). Example: (1+2i)/(3+4i) = (11+2i)/25 =
            // 0.44 + 0.08i. A zero divisor gives NaN or infinite parts, with no exception.
            newReal /= (c2.Real * c2.Real) + (c2.Imaginary * c2.Imaginary);

            double newIm = -c1.Real * c2.Imaginary;
            newIm += c2.Real * c1.Imaginary;
            newIm /= (c2.Real * c2.Real) + (c2.Imaginary * c2.Imaginary);
            return new Complex(newReal, newIm);
        }

        /// <summary>
        /// the rules for dividing two complex numbers together BUT in an odd order because
        /// the numerator is not complex.  So its a number divided by a complex number
        /// </summary>
        /// <param name="numerator">the numerator: number</param>
        /// <param name="c2">the complex number which will act as the </param>
        /// <returns>a new complex number that is the result of numerator divided by c2</returns>
        public static Complex operator /(double numerator, Complex c2)
        {
            Complex copy = new Complex(c2.Real, -c2.Imaginary);
            // The conjugate times c2 is real and equals |c2|², so Abs just returns that value.
            double denominator = (copy * c2).Abs();
            // Multiplies by the conjugate. For 1 / (0 + 1i), copy is 0 - 1i and the denominator is
            // 1, so the result is 0 - 1i.
            return (copy * numerator) / denominator;
        }


        /// <summary>
        /// divide a complex number by a number
        /// </summary>
        /// <param name="c1">the complex number that will be divided</param>
        /// <param name="denominator">the real number denominator</param>
        /// <returns>a new complex number which is the result of dividing a complex number by a real number</returns>
        public static Complex operator /(Complex c1, double denominator)
        {
            // Dividing by zero yields infinite or NaN parts rather than throwing.
            double newReal = c1.Real / denominator;
            double newImaginary = c1.Imaginary / denominator;
            return new Complex(newReal, newImaginary);
        }

        /// <summary>
        /// returns a string version of the complex number
        /// </summary>
        /// <returns>a string of the complex number, which looks like, real + Imaginary i</returns>
        public override string ToString()
        {
            // Uses the current culture, and a negative imaginary part reads as "1 + -2i".
            return string.Format("{0} + {1}i", Real, Imaginary);
        }

        /// <summary>
        /// Multiply a complex number by a real number
        /// </summary>
        /// <param name="c1">the complex number to be multiplied</param>
        /// <param name="number">the real number to multiply by</param>
        /// <returns>a new compleex number which is the result of c1 * number</returns>
        public static Complex operator *(Complex c1, double number)
        {
            // Scales both parts: (1 + 2i) * 3 gives 3 + 6i.
            double newReal = c1.Real * number;
            double newIm = c1.Imaginary * number;
            return new Complex(newReal, newIm);
        }
    }
}
