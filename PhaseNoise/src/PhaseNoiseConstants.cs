/*
 * Holds one shared set of loop parameters for the noise calculations. It combines settable
 * loop-filter and charge-pump values with figures read live from the global frequency calculator
 * on every access. The remaining properties derive loop gains, divider ratios, frequencies and
 * filter coefficients from these.
 */
using System;
using System.Collections.Generic;
using Common;

namespace PhaseNoise
{
    public class PhaseNoiseConstants
    {
        /// <summary>
        /// Created eagerly in the static initializer; the private constructor makes Instance the
        /// only access.
        /// </summary>
        private static PhaseNoiseConstants _Instance = new PhaseNoiseConstants();
        public static PhaseNoiseConstants Instance { get { return _Instance; } }

        // a constuctor for a singleton
        private PhaseNoiseConstants()
        {
            PreviousJitter = new PausibleObservableCollection<KeyValuePair<double, double>>();
        }

        public Double Temperature { get { return 300; } }
        public double Boltz { get { return 1.380e-023; } }
        public double ICP { get; set; }
        /// <summary>
        /// Reads the calculator's used input on each call and scales it by 1e6, so these getters
        /// reflect current calculator state rather than a stored copy.
        /// </summary>
        public double FRef { get { return GlobalValues.Instance.FrequencyCalculator.UsedInput * 1e+6; } }
        public double SpecReference { get; set; }
        public double KVCO { get; set; }
        public double MDivide { get; set; }
        public double NDivide { get { return GlobalValues.Instance.FrequencyCalculator.NDivider; } }
        public double PDivide { get { return GlobalValues.Instance.FrequencyCalculator.PSADivide; } }
        /// <summary>
        /// RDivide multiplies the calculator's input divide by its M divider, while the MDivide
        /// property is set separately and does not come from the calculator.
        /// </summary>
        public double RDivide { get { return GlobalValues.Instance.FrequencyCalculator.InputDivide * GlobalValues.Instance.FrequencyCalculator.MDivider; } }
        public double C1 { get; set; }
        public double C2 { get; set; }
        public double C3 { get; set; }
        public double R2 { get; set; }
        public double R3 { get; set; }
        public double Ao { get; set; }
        public double MeasuredMegahertz { get; set; }
        public double FOM { get; set; }
        public string DivideType { get; set; }
       
        public PausibleObservableCollection<KeyValuePair<double, double>> PreviousJitter { get; set; }

        /// <summary>
        /// PDivide cancels between the two 20·log10 terms, leaving FOM + 10·log10(Comp) +
        /// 20·log10(N/M); for example, N 100 and M 10 add 20 dB.
        /// </summary>
        public double ObservableFOM
        {
            get
            {
                return FOM + 10 * Math.Log10(FRef / RDivide)
                    + 20 * Math.Log10(NDivide * PDivide)
                    - 20 * Math.Log10(PDivide * MDivide);
            }
        }
        public double Comp
        {
            get
            {
                return FRef / RDivide;
            }
        }
        public double Kd
        {
            get
            {
                return ICP / (Math.PI * 2);
            }
        }
        public double Ko
        {
            get
            {
                return KVCO * 2 * Math.PI;
            }
        }
        public double Prescaler
        {
            get
            {
                // A zero divider gives infinity here rather than an exception, since this is
                // double division.
                return 1 / PDivide;
            }
        }
        public double FeedbackDivider
        {
            get
            {
                return 1 / NDivide;
            }
        }
        public double PostDivider
        {
            get
            {
                return 1 / MDivide;
            }
        }
        public double FOut
        {
            get
            {
                // With FRef 10e6, R 1, N 100, P 2 and M 4, VCOfc is 2e9 and FOut is 250e6.
                return VCOfc / PDivide / MDivide;
            }
        }
        public double VCOfc
        {
            get
            {
                return FRef * PDivide * NDivide / RDivide;
            }
        }
        public double A0
        {
            // A0 sums the three capacitors and is distinct from the settable Ao above.
            get
            {
                return C1 + C2 + C3;
            }
        }
        public double A1
        {
            get
            {
                return (C2 * C3 * R2 + C1 * C2 * R2 + C1 * C3 * R3 + C2 * C3 * R3);
            }
        }
        public double A2
        {
            get
            {
                return (C1 * C2 * R2 * C3 * R3);
            }
        }
        public double Vnr3
        {
            get
            {
                // Thermal noise density sqrt(4kTR) of R3 at the fixed 300 K.
                return Math.Sqrt(Boltz * Temperature * R3 *4);
            }
        }
        public double Vnr2
        {
            get
            {
                return Math.Sqrt(Boltz * Temperature * R2 * 4 );
            }
        }
    }
}
