/*
 * Holds a set of noise curves, each a dictionary from frequency to value, and reads any of them at
 * an arbitrary frequency by interpolating against log10 of the frequency. AddNoise fills every
 * curve: the divider curves from formulas over PhaseNoiseConstants.Instance.Comp and FOut, the
 * output-buffer curve as a flat line read off a per-output-type table, and fixed tables for
 * _NDKXTAL, _VCONoise, _PFDNoise and _LFAMPInputNoise. AddNoise must run before the per-curve
 * interpolate methods, because SpLine returns 0 for an empty curve. Each of those methods converts
 * the curve's keys to log10 and fits a natural cubic spline through the points with SpLine and
 * SolveTridiag, while CustSpec and the output-buffer step use straight-line interpolation.
 * NewInputNoise and UseCrystalNoise swap _NDKXTAL for a caller's curve and back, through a backup
 * that is taken once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PhaseNoise
{
    /// <summary>
    /// All curves are instance state read at call time, so a change made by AddNoise, NewInputNoise
    /// or UseCrystalNoise shows up in the next interpolate call without any other refresh.
    /// </summary>
    public class InterpolateList
    {
        #region Members

        /// <summary>
        /// Copy of _NDKXTAL taken by the first NewInputNoise call that finds this backup empty, and
        /// copied back by UseCrystalNoise. AddNoise never clears it, so once filled it keeps that
        /// first saved curve for the life of the instance.
        /// </summary>
        private Dictionary<double, double> _CrystalBackup = new Dictionary<double, double>();

        /// <summary>
        /// Curve read by NDKXTALInterpolate. AddNoise fills it with a fixed table, NewInputNoise
        /// replaces it with a caller's curve, and UseCrystalNoise restores the backup. The spline
        /// path takes its entries in enumeration order, so they must go in with ascending keys.
        /// </summary>
        private Dictionary<double, double> _NDKXTAL = new Dictionary<double, double>();

        /// <summary>
        /// Fixed table added by AddNoise, with values falling from -15.6 at 1e1 to -201 at 1e9 and
        /// read through the spline by VCONoiseInterpolate.
        /// </summary>
        private Dictionary<double, double> _VCONoise = new Dictionary<double, double>();

        /// <summary>
        /// Unlike most curves here, this one holds small positive numbers (4.5e-11 down to
        /// 0.282e-11). The spline fits them on that linear value scale against log10 frequency, the
        /// same way it fits the negative curves.
        /// </summary>
        private Dictionary<double, double> _PFDNoise = new Dictionary<double, double>();

        /// <summary>
        /// Flat at 1e-12 at every decade. Constant values make every right-hand side in SpLine
        /// zero, so all second derivatives solve to zero and the spline returns 1e-12 for any
        /// frequency in range.
        /// </summary>
        private Dictionary<double, double> _LFAMPInputNoise = new Dictionary<double, double>();

        /// <summary>
        /// Filled by AddRDivideNoise from PhaseNoiseConstants.Instance.Comp as it stands when
        /// AddNoise runs. A later change to Comp is not reflected until AddNoise runs again.
        /// </summary>
        private Dictionary<double, double> _RdivideNoise = new Dictionary<double, double>();

        /// <summary>
        /// Filled by AddMDivideNoise from PhaseNoiseConstants.Instance.FOut at AddNoise time. It
        /// goes stale in the same way when FOut changes afterwards.
        /// </summary>
        private Dictionary<double, double> _MdivideNoise = new Dictionary<double, double>();

        /// <summary>
        /// Filled by AddNDivideNoise from PhaseNoiseConstants.Instance.Comp at AddNoise time, with
        /// every entry floored at -162.
        /// </summary>
        private Dictionary<double, double> _NdivideNoise = new Dictionary<double, double>();

        /// <summary>
        /// Holds one value repeated at every decade from 1e1 to 1e9, derived in AddNoise from the
        /// DivideType table and FOut. It is therefore flat across the whole range.
        /// </summary>
        private Dictionary<double, double> _OutputBufferNoise = new Dictionary<double, double>();

        /// <summary>
        /// Public and mutable: callers may replace or edit it. AddFrequencies assigns a fresh list,
        /// and only the constructor calls it.
        /// </summary>
        public List<double> Frequencies;

        #endregion

        #region Constructor

        /// <summary>
        /// Only Frequencies is set here. The noise curves stay empty until AddNoise runs, and until
        /// then every spline-based interpolate method gets 0 from SpLine.
        /// </summary>
        public InterpolateList()
        {
            AddFrequencies();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a new dictionary keyed by log10 of each input key, values unchanged, built in
        /// the input's enumeration order. The input is not modified. For example, {10: -76, 100:
        /// -107} becomes {1: -76, 2: -107}. Every interpolate method calls this on each use, so the
        /// conversion is recomputed per call rather than cached.
        /// </summary>
        public Dictionary<double, double> TurnToLogList(Dictionary<double, double> inputs) {
            Dictionary<double, double> result = new Dictionary<double, double>();

            foreach (KeyValuePair<double, double> kvp in inputs) {
                // Math.Log10 gives -Infinity for a zero key and NaN for a negative one, so curve
                // keys are expected to be positive frequencies.
                result.Add(Math.Log10(kvp.Key), kvp.Value);
            }

            return result;
        }

        /// <summary>
        /// 插值计算
        /// </summary>
        /// <param name="inputsXY">已知点的集合</param>
        /// <param name="x">插值所在的频率</param>
        /// <param name="useSPLine">是否使用SPLine插值方法</param>
        /// <returns></returns>
        public double Interpolate(Dictionary<double, double> inputsXY, double x, bool useSPLine = true)
        {
            // Do curve fitting using cubic splines
            if (useSPLine) {
                // SpLine uses the knots in the order ToList yields them and needs that order
                // ascending. The curves filled by AddNoise are added in ascending key order. The
                // exact-key check below is skipped on this path because SpLine makes its own
                // equality check.
                List<KeyValuePair<double, double>> sampleList = inputsXY.ToList();
                return SpLine(sampleList, x);
            }

            // return the exact value if the frequency is in the sample already.
            if (inputsXY.ContainsKey(x))
                return inputsXY[x];

            // find the adjacent lower end
            KeyValuePair<double, double> lowerEnd = inputsXY.Last(y => y.Key < x);
            // find the adjacent higher end
            KeyValuePair<double, double> higherEnd = inputsXY.First(y => y.Key > x);

            // The two lookups above take the last entry below x and the first entry above it, in
            // enumeration order, so they bracket x only when keys run ascending; CustSpec sorts
            // its input before calling here. If x lies below every key or above every key, Last or
            // First finds no match and throws InvalidOperationException.
            double deltaF = lowerEnd.Key - higherEnd.Key;
            double deltaP = lowerEnd.Value - higherEnd.Value;
            // deltaF and deltaP are both taken lower minus higher, so their signs cancel in deltaP
            // * ratio. The result is the usual lower + (higher - lower) * (x - lowerX) / (higherX
            // - lowerX).
            double ratio = (x - lowerEnd.Key) / deltaF;
            // Example from AddNoise with LVDS and FOut 100e6: x = 2, lower point (1.9645, -157),
            // higher point (2.2656, -157.3). Then ratio = 0.0355 / -0.3010 = -0.1178, offset = 0.3
            // * -0.1178 = -0.0353, and the result is about -157.035.
            double offset = deltaP * ratio;
            double baseValue = lowerEnd.Value;
            return offset + baseValue;
        }

        /// <summary>
        /// Spline value of _NDKXTAL at the given frequency, shifted by a correction in dB derived
        /// from SpecReference and FRef.
        /// </summary>
        public double NDKXTALInterpolate(double frequency) {
            // With SpecReference at 25, as AddNoise sets it, and FRef at 25e6, the ratio is 1 and
            // corr is 0. With FRef at 50e6, corr = 20 * log10(0.5) ≈ -6.02. The shift is also
            // added when _NDKXTAL holds a custom curve from NewInputNoise.
            double corr = 20 * Math.Log10(PhaseNoiseConstants.Instance.SpecReference * 1e6 / PhaseNoiseConstants.Instance.FRef);
            // The frequency must lie within the curve's key range, 10 to 1e9 after AddNoise, or
            // SpLine throws. At a key such as 1e3, both sides are Math.Log10 of the same value, so
            // SpLine returns the table entry -133 exactly before corr is added.
            double result = Interpolate(TurnToLogList(_NDKXTAL), Math.Log10(frequency));

            return result + corr;
        }

        public double VCONoiseInterpolate(double frequency) {
            // Between table points the spline bends smoothly rather than joining the dB values
            // with straight lines. At a decade such as 1e4, the exact-key check returns -87
            // directly.
            return Interpolate(TurnToLogList(_VCONoise),Math.Log10(frequency));
        }

        public double PFDNoiseInterpolate(double frequency) {
            // Interpolates the positive values directly, not in dB. Near the flat tail from 1e7 to
            // 1e9, the natural spline can still curve slightly between knots because of the slope
            // change at 1e6 to 1e7.
            return Interpolate(TurnToLogList(_PFDNoise), Math.Log10(frequency));
        }

        public double NDivNoiseInterpolate(double frequency) {
            // The values reflect PhaseNoiseConstants.Instance.Comp from the last AddNoise call.
            // Results past the point where the -162 floor kicks in come from a flat run of equal
            // knots.
            return Interpolate(TurnToLogList(_NdivideNoise), Math.Log10(frequency));
        }

        public double MDivNoiseInterpolate(double frequency) {
            // Reads the curve that AddMDivideNoise built from FOut at the last AddNoise call. If
            // FOut has changed since, call AddNoise again first.
            return Interpolate(TurnToLogList(_MdivideNoise), Math.Log10(frequency));
        }

        public double LFAMPNoiseInterpolate(double frequency) {
            // Always 1e-12 for frequencies from 10 to 1e9 once AddNoise has run, because the curve
            // is constant; outside that range SpLine throws.
            return Interpolate(TurnToLogList(_LFAMPInputNoise), Math.Log10(frequency));
        }

        public double RDivNoiseInterpolate(double frequency) {
            // Reads the R-divider curve built with the per-entry offsets in AddRDivideNoise. Like
            // the other curves, it needs a frequency within 10 to 1e9.
            return Interpolate(TurnToLogList(_RdivideNoise), Math.Log10(frequency));
        }

        public double OutBufNoiseInterpolate(double frequency) {
            // The curve is flat, so this returns the baseValue computed in AddNoise for any
            // frequency in range.
            return Interpolate(TurnToLogList(_OutputBufferNoise), Math.Log10(frequency));
        }

        /// <summary>
        /// Reads a caller-supplied curve with straight-line interpolation in log10 frequency, not
        /// with the spline. The caller's dictionary is not changed: only the parameter is
        /// reassigned to a new, sorted dictionary.
        /// </summary>
        public double CustSpec(Dictionary<double, double> inputs, double frequency)
        {
            // Rebuilding from OrderBy inserts entries in ascending key order, which the Last/First
            // bracketing in Interpolate relies on whatever order the caller used.
            inputs = inputs.OrderBy(x => x.Key).ToDictionary(x => x.Key, x => x.Value);
            // The frequency must lie between the lowest and highest keys or Interpolate throws,
            // and an exact key returns its value directly. Example: {100: -90, 1000: -110} at
            // 316.23 gives x ≈ 2.5, halfway between 2 and 3, so the result is about -100.
            return Interpolate(TurnToLogList(inputs), Math.Log10(frequency), useSPLine: false);
        }

        /// <summary>
        /// 载入所选的输出类型的分频器数据
        /// </summary>
        /// <param name="outputType"></param>
        /// <returns></returns>
        public Dictionary<double,double> GetDivideData(string outputType)
        {
            // Keys are added in ascending order (1.5, then the five type-specific points, then
            // 790), which the linear lookup in AddNoise depends on.
            Dictionary<double, double> result = new Dictionary<double, double>();

            // The 1.5 end point is added for every outputType, so the table always has a low
            // bracket for FOut/1e6 down to 1.5.
            result.Add(1.5, -169);

            // The string match is exact and case-sensitive. Any other value, null included, adds
            // no middle points and leaves a straight line from -169 at 1.5 to -153.7 at 790.
            if (outputType == "LVDS")
            {
                result.Add(46.08, -154);
                result.Add(92.16, -157);
                result.Add(184.32, -157.3);
                result.Add(368.64, -161.2);
                result.Add(737.28, -162.2);
            }
            else if (outputType == "LVPECL")
            {
                result.Add(46.08, -154.8);
                result.Add(92.16, -155.8);
                result.Add(184.32, -158.6);
                result.Add(368.64, -161.6);
                result.Add(737.28, -165);
            }
            else if (outputType == "CML")
            {
                result.Add(46.08, -154.4);
                result.Add(92.16, -156.4);
                result.Add(184.32, -158.1);
                result.Add(368.64, -161.4);
                result.Add(737.28, -163);
            }
            else if (outputType == "HSCL")
            {
                // Here 92.16 and 184.32 share the value -147, so the linear read is flat between
                // them.
                result.Add(46.08, -144);
                result.Add(92.16, -147);
                result.Add(184.32, -147);
                result.Add(368.64, -151);
                result.Add(737.28, -153.1);
            }
            else if (outputType == "LVCMOS")
            {
                result.Add(46.08, -154);
                result.Add(92.16, -155.2);
                result.Add(184.32, -154.7);
                result.Add(368.64, -153.9);
                result.Add(737.28, -162.8);
            }


            // Added last so it stays the highest key. An FOut/1e6 above 790 leaves Interpolate's
            // First lookup with no match, and it throws.
            result.Add(790, -153.7);

            return result;
        }

        /// <summary>
        /// Rebuilds every noise curve from the current PhaseNoiseConstants values (Comp, FOut,
        /// DivideType) and sets SpecReference to 25. Curves are not recomputed on their own, so
        /// call this again whenever those constants change. _CrystalBackup is left alone.
        /// </summary>
        public void AddNoise() {
            // The clears are needed because every fill step uses Dictionary.Add, which throws
            // ArgumentException on a key already present. Without them, a second AddNoise call
            // would fail on the first repeated key.
            _NDKXTAL.Clear();
            _VCONoise.Clear();
            _PFDNoise.Clear();
            _LFAMPInputNoise.Clear();
            _RdivideNoise.Clear();

            // Clearing _NDKXTAL also drops any curve set by NewInputNoise. A curve saved in
            // _CrystalBackup is not touched.
            _NdivideNoise.Clear();
            _MdivideNoise.Clear();
            _OutputBufferNoise.Clear();

            // The three divider fills read Comp and FOut as they are at this moment, and each adds
            // keys 10 to 1e9 in ascending order.
            AddNDivideNoise();
            AddMDivideNoise();
            AddRDivideNoise();

            // DivideType picks the table; an unrecognised type yields only the two end points.
            Dictionary<double, double> divideData = GetDivideData(PhaseNoiseConstants.Instance.DivideType);
            // Dividing FOut by 1e6 puts it on the same scale as the table keys (1.5 to 790) before
            // the log is taken. For example, FOut 100e6 gives log = 2.
            double log = Math.Log10(PhaseNoiseConstants.Instance.FOut / 1e6);
            // Straight-line interpolation (useSPLine false), then 0.5 lower. With LVDS and FOut
            // 100e6 this is about -157.035 - 0.5 = -157.535. An FOut/1e6 outside 1.5 to 790 makes
            // the lookup throw.
            double baseValue = Interpolate(TurnToLogList(divideData), log, false) - 0.5;

            // Writing the same baseValue at every decade makes the output-buffer curve flat. The
            // spline through equal values then returns baseValue for any frequency from 10 to 1e9.
            _OutputBufferNoise.Add(1e1, baseValue);
            _OutputBufferNoise.Add(1e2, baseValue);
            _OutputBufferNoise.Add(1e3, baseValue);
            _OutputBufferNoise.Add(1e4, baseValue);
            _OutputBufferNoise.Add(1e5, baseValue);
            _OutputBufferNoise.Add(1e6, baseValue);
            _OutputBufferNoise.Add(1e7, baseValue);
            _OutputBufferNoise.Add(1e8, baseValue);
            _OutputBufferNoise.Add(1e9, baseValue);

            //Noise curve for OUT+NDK CXO|TCXO 04.850.xxxx
            PhaseNoiseConstants.Instance.SpecReference = 25;
            // SpecReference is set to 25 just above, overwriting any value set elsewhere;
            // NDKXTALInterpolate reads it on every later call. The nine points below run from 1e1
            // to 1e9 and level off at -151 from 1e4 up.
            _NDKXTAL.Add(1e1, -76);
            _NDKXTAL.Add(1e2, -107);
            _NDKXTAL.Add(1e3, -133);
            _NDKXTAL.Add(1e4, -151);
            _NDKXTAL.Add(1e5, -151);
            _NDKXTAL.Add(1e6, -151);
            _NDKXTAL.Add(1e7, -151);
            _NDKXTAL.Add(1e8, -151);
            _NDKXTAL.Add(1e9, -151);

            // Values fall steadily per decade. The spline therefore has small second derivatives
            // here and stays close to straight lines between points.
            _VCONoise.Add(1e1, -15.6);
            _VCONoise.Add(1e2, -25.8);
            _VCONoise.Add(1e3, -54.1);
            _VCONoise.Add(1e4, -87);
            _VCONoise.Add(1e5, -112.5);
            _VCONoise.Add(1e6, -134);
            _VCONoise.Add(1e7, -155.5);
            _VCONoise.Add(1e8, -178);
            _VCONoise.Add(1e9, -201);

            // Stored as plain positive magnitudes, so results from PFDNoiseInterpolate are on that
            // scale, not in dB like most other curves.
            _PFDNoise.Add(1e1, 4.5e-11);
            _PFDNoise.Add(1e2, 3.0e-11);
            _PFDNoise.Add(1e3, 2.0e-11);
            _PFDNoise.Add(1e4, 1.0e-11);
            _PFDNoise.Add(1e5, 0.5640e-11);
            _PFDNoise.Add(1e6, 0.3102e-11);
            _PFDNoise.Add(1e7, 0.2820E-11);
            _PFDNoise.Add(1e8, 0.2820E-11);
            _PFDNoise.Add(1e9, 0.2820E-11);

            // A constant curve; see the field note on why the spline returns exactly this value
            // everywhere in range.
            _LFAMPInputNoise.Add(1e1, 1e-12);
            _LFAMPInputNoise.Add(1e2, 1e-12);
            _LFAMPInputNoise.Add(1e3, 1e-12);
            _LFAMPInputNoise.Add(1e4, 1e-12);
            _LFAMPInputNoise.Add(1e5, 1e-12);
            _LFAMPInputNoise.Add(1e6, 1e-12);
            _LFAMPInputNoise.Add(1e7, 1e-12);
            _LFAMPInputNoise.Add(1e8, 1e-12);
            _LFAMPInputNoise.Add(1e9, 1e-12);
        }

        #endregion

        #region Private Methods
        

        /// <summary>
        /// Spline插值方法
        /// </summary>
        /// <param name="knownSamples">已知的数据点</param>
        /// <param name="z">插值所在频率</param>
        /// <returns></returns>
        public double SpLine(List<KeyValuePair<double, double>> knownSamples, double z)
        {
            // Natural cubic spline through knots taken in list order, evaluated at z. Keys must be
            // strictly ascending so every gap is positive. With zero or one sample the method
            // returns 0, even when that one sample has a value.
            int sampleCount = knownSamples.Count;
            if (sampleCount > 1)
            {
                // Starts as the right-hand side of the spline system and, after SolveTridiag,
                // holds each knot's second derivative. l[0] and l[sampleCount - 1] are never
                // written and stay 0, which is the natural-spline end condition.
                double[] l = new double[sampleCount];
                double distLeft;
                double distRight;
                double x;
                // ms[i] is the gap from knot i - 1 to knot i. ms[0] stays 0 and is not a real gap.
                double[] ms = new double[sampleCount];
                for (int i = 1; i <= sampleCount - 1; i++)
                {
                    // Dictionary keys are distinct, so gaps are nonzero. They are positive only if
                    // the list is ascending, and later steps divide by them.
                    ms[i] = knownSamples[i].Key - knownSamples[i - 1].Key;
                }

                double[] a;
                double[] c;
                double[] b;
                // With exactly two samples there are no interior knots, so the system is skipped.
                // l stays all zero, and the evaluation below reduces to plain linear
                // interpolation. Example: knots (1, -100) and (2, -120) at z = 1.25 give (-100 *
                // 0.75 + -120 * 0.25) / 1 = -105.
                if (sampleCount > 2)
                {
                    // The arrays are sized sampleCount - 1 so that indices 1 to sampleCount - 2
                    // line up with the interior knots; index 0 is unused.
                    a = new double[sampleCount - 1];
                    c = new double[sampleCount - 1];
                    b = new double[sampleCount - 1];
                    for (int i = 1; i <= sampleCount - 2; i++)
                    {
                        // Row i reads ms[i]/6 * M[i-1] + (ms[i] + ms[i+1])/3 * M[i] + ms[i+1]/6 *
                        // M[i+1] = change in chord slope at knot i. The end terms M[0] and M[n-1]
                        // are zero and drop out.
                        c[i] = (ms[i] + ms[i + 1]) / 3;
                        b[i] = ms[i + 1] / 6;
                        a[i] = ms[i] / 6;
                        // Example with knots (1, -100), (2, -120), (3, -130): the chord slopes are
                        // -20 and -10, so l[1] = -10 - (-20) = 10. c[1] = (1 + 1)/3 = 2/3, and the
                        // one-row system gives M[1] = 10 / (2/3) = 15.
                        l[i] = (knownSamples[i + 1].Value - knownSamples[i].Value) / ms[i + 1] -
                               (knownSamples[i].Value - knownSamples[i - 1].Value) / ms[i];
                    }
                    // Passes sampleCount - 2, the number of interior unknowns. SolveTridiag
                    // overwrites a and c and leaves the second derivatives in l.
                    SolveTridiag(a, c, b, ref l, sampleCount - 2);
                }
                // r ends as the index of the first knot above z. lowerKey starts at 0 and keeps
                // that value only if no knot lies below z.
                int r = 0;
                double lowerKey = 0;
                // Walks the knots in order. lowerKey tracks the last key below z, an exact key
                // returns its value at once, and the first key above z stops the walk.
                for (int i = 0; i < knownSamples.Count; i++)
                {
                    var item = knownSamples[i];
                    if (item.Key < z)
                    {
                        lowerKey = item.Key;
                        continue;
                    }
                    if (item.Key == z)
                        return knownSamples[i].Value;
                    r = i;
                    break;
                }
                // z must lie strictly inside the knot range here. Below the first key, r is 0;
                // above the last key, the loop ends with r still 0. Either way, l[r - 1] reads
                // index -1 and throws IndexOutOfRangeException.
                distLeft = z - lowerKey;
                distRight = ms[r] - distLeft;
                // The cubic segment between knots r - 1 and r is written in factored form: a
                // linear blend of the two values, weighted by distRight and distLeft over ms[r],
                // plus second-derivative terms that vanish at both knots. With the three-knot
                // example at z = 1.5: ((0 - 100) * 0.5 + (-2.5 * 1.5 * 0.5 - 120) * 0.5) / 1 = -50
                // - 60.9375 = -110.9375, which sits 0.9375 below the straight line.
                x = ((-l[r - 1] / 6 * (distRight + ms[r]) * distLeft + knownSamples[r - 1].Value) * distRight +
                     (-l[r] / 6 * (distLeft + ms[r]) * distRight + knownSamples[r].Value) * distLeft) / ms[r];
                return x;
            }
            // Reached for an empty list or a single sample. This is how an interpolate method
            // called before AddNoise gets 0.
            return 0;
        }


        /// <summary>
        /// Thomas algorithm with 1-based indices 1 to n: sub[i] multiplies unknown i - 1, diag[i]
        /// unknown i, and sup[i] unknown i + 1. sub[1] and sup[n] are never read. sub, diag and b
        /// are overwritten, and b ends holding the solution. There is no pivoting. With the
        /// positive gaps SpLine supplies, each diagonal (ms[i] + ms[i+1])/3 is twice the sum of its
        /// off-diagonals, which keeps the divisors nonzero.
        /// </summary>
        private static void SolveTridiag(double[] sub, double[] diag, double[] sup, ref double[] b, int n)
        {
            for (int i = 2; i <= n; i++)
            {
                // sub[i] becomes the multiplier that removes unknown i - 1 from row i. Row i's
                // diagonal and right-hand side are then reduced by that multiple of row i - 1.
                sub[i] = sub[i] / diag[i - 1];
                diag[i] = diag[i] - sub[i] * sup[i - 1];
                b[i] = b[i] - sub[i] * b[i - 1];
            }
            // After elimination, the last row has a single unknown. For n = 1 the forward loop
            // does not run, and this line alone solves the system (10 / (2/3) = 15 in the SpLine
            // example).
            b[n] = b[n] / diag[n];
            // Back substitution from n - 1 down to 1, each step using the unknown just solved
            // above it.
            for (int i = n - 1; i >= 1; i--)
            {
                b[i] = (b[i] - sup[i] * b[i + 1]) / diag[i];
            }
        }

        /// <summary>
        /// 动态输入自定义噪声
        /// </summary>
        /// <param name="newInput"></param>
        public void NewInputNoise(Dictionary<double, double> newInput) {
            // Only the first call backs up the crystal curve; a later call would back up the
            // previous user curve instead.
            if (_CrystalBackup.Count == 0)
            {
                // This runs only while the backup is empty. If _NDKXTAL is also empty, for example
                // before AddNoise has run, nothing is copied and the backup stays empty, so
                // UseCrystalNoise will return false.
                foreach (KeyValuePair<double, double> kvp in _NDKXTAL) {
                    _CrystalBackup.Add(kvp.Key, kvp.Value);
                }
            }

            // The caller's pairs are copied into _NDKXTAL, so later changes to newInput do not
            // reach it. Keys go in newInput's enumeration order and are not sorted, while the
            // spline path in NDKXTALInterpolate needs them ascending. Keys must also be positive
            // frequencies, since they are turned into log10 when read.
            _NDKXTAL.Clear();

            foreach (KeyValuePair<double, double> kvp in newInput) {
                _NDKXTAL.Add(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Returns false and leaves _NDKXTAL unchanged when no backup exists. Otherwise it replaces
        /// _NDKXTAL with a copy of the backup and returns true. The backup is kept, so
        /// NewInputNoise and UseCrystalNoise can alternate any number of times, and each restore
        /// yields the same curve.
        /// </summary>
        public bool UseCrystalNoise() {

            if (_CrystalBackup.Count == 0)
                return false;

            _NDKXTAL.Clear();

            foreach (KeyValuePair<double, double> kvp in _CrystalBackup) {
                _NDKXTAL.Add(kvp.Key, kvp.Value);
            }

            return true;
        }

        /// <summary>
        /// 给N分频器添加噪声数据
        /// </summary>
        private void AddNDivideNoise()
        {
            // Each entry is a base level lowered by 20 * log10(1.2288e8 / Comp) and floored at
            // -162 by Math.Max. Example Comp = 30.72e6: the ratio is 4 and the shift about 12.04,
            // so the 10 entry is -112.04 and the 1e4 entry -157.04, while from 1e5 on the floor
            // gives -162. With Comp = 1.2288e8 the shift is 0, and only 1e7 to 1e9 hit the floor.
            _NdivideNoise.Add(10, Math.Max(-100 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp), -162));
            _NdivideNoise.Add(100, Math.Max(-113 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp), -162));
            _NdivideNoise.Add(1000, Math.Max(-133 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp), -162));
            _NdivideNoise.Add(10000, Math.Max(-145 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp), -162));
            _NdivideNoise.Add(100000, Math.Max(-154 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp), -162));
            _NdivideNoise.Add(1e6, Math.Max(-160 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp), -162));
            _NdivideNoise.Add(1e7, Math.Max(-165 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp), -162));
            _NdivideNoise.Add(1e8, Math.Max(-170 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp), -162));
            _NdivideNoise.Add(1e9, Math.Max(-176 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp), -162));

        }

        /// <summary>
        /// 给M分频器添加噪声数据
        /// </summary>
        private void AddMDivideNoise()
        {
            // About 13.83, subtracted from every entry on top of the FOut-dependent term.
            double correction = 20 * Math.Log10(4.9152);

            // Example FOut = 100e6: 20 * log10(1.2288) ≈ 1.79, so each base level drops by about
            // 15.62. The 10 entry becomes -123.62 and the 1e3 entry -148.62, while the 1e4 entry
            // (-161.62) and everything above are raised to the -160 floor.
            _MdivideNoise.Add(10, Math.Max(-108 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.FOut) - correction, -160));
            _MdivideNoise.Add(100, Math.Max(-120 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.FOut) - correction, -160));
            _MdivideNoise.Add(1000, Math.Max(-133 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.FOut) - correction, -160));
            _MdivideNoise.Add(10000, Math.Max(-146 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.FOut) - correction, -160));
            _MdivideNoise.Add(100000, Math.Max(-158 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.FOut) - correction, -160));
            _MdivideNoise.Add(1e6, Math.Max(-170 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.FOut) - correction, -160));
            _MdivideNoise.Add(1e7, Math.Max(-180 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.FOut) - correction, -160));
            _MdivideNoise.Add(1e8, Math.Max(-189 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.FOut) - correction, -160));
            _MdivideNoise.Add(1e9, Math.Max(-197 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.FOut) - correction, -160));
        }

        /// <summary>
        /// 给R分频器添加噪声数据
        /// </summary>
        private void AddRDivideNoise()
        {
            // Same shape as the N divider but with a per-entry extra offset: -5, except -7 at 1e5
            // and -4 at 1e6, before the -162 floor. Example Comp = 1.2288e8: 10 gives -107, 1e5
            // gives -159, and 1e6 gives -164, which is raised to -162.
            _RdivideNoise.Add(10, Math.Max(-102 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp) - 5, -162));
            _RdivideNoise.Add(100, Math.Max(-125 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp) - 5, -162));
            _RdivideNoise.Add(1000, Math.Max(-138 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp) - 5, -162));
            _RdivideNoise.Add(10000, Math.Max(-145 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp) - 5, -162));
            _RdivideNoise.Add(100000, Math.Max(-152 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp) - 7, -162));
            _RdivideNoise.Add(1e6, Math.Max(-160 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp) - 4, -162));
            _RdivideNoise.Add(1e7, Math.Max(-164 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp) - 5, -162));
            _RdivideNoise.Add(1e8, Math.Max(-170 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp) - 5, -162));
            _RdivideNoise.Add(1e9, Math.Max(-176 - 20 * Math.Log10(1.2288E+8 / PhaseNoiseConstants.Instance.Comp) - 5, -162));
        }

        /// <summary>
        /// 添加频率集合
        /// </summary>
        private void AddFrequencies()
        {
            // A new list is created on each call. Values ascend from 10 to 1e9, the same span as
            // the curve keys AddNoise adds, so each entry stays inside the spline's knot range. At
            // the decade values (100, 1000 and so on), the spline returns the table entry itself.
            Frequencies = new List<double>();
            Frequencies.Add(10);
            Frequencies.Add(10.18009751);
            Frequencies.Add(10.36343854);
            Frequencies.Add(10.55008148);
            Frequencies.Add(10.74008583);
            Frequencies.Add(10.9335121);
            Frequencies.Add(11.13042193);
            Frequencies.Add(11.33087806);
            Frequencies.Add(11.53494436);
            Frequencies.Add(11.74268583);
            Frequencies.Add(11.95416868);
            Frequencies.Add(12.16946029);
            Frequencies.Add(12.38862924);
            Frequencies.Add(12.61174537);
            Frequencies.Add(12.83887977);
            Frequencies.Add(13.0701048);
            Frequencies.Add(13.30549413);
            Frequencies.Add(13.54512277);
            Frequencies.Add(13.78906706);
            Frequencies.Add(14.03740473);
            Frequencies.Add(14.29021489);
            Frequencies.Add(14.54757811);
            Frequencies.Add(14.80957637);
            Frequencies.Add(15.07629316);
            Frequencies.Add(15.34781344);
            Frequencies.Add(15.62422375);
            Frequencies.Add(15.90561213);
            Frequencies.Add(16.19206824);
            Frequencies.Add(16.48368336);
            Frequencies.Add(16.7805504);
            Frequencies.Add(17.08276394);
            Frequencies.Add(17.39042027);
            Frequencies.Add(17.70361741);
            Frequencies.Add(18.02245515);
            Frequencies.Add(18.34703509);
            Frequencies.Add(18.67746062);
            Frequencies.Add(19.01383704);
            Frequencies.Add(19.35627151);
            Frequencies.Add(19.70487315);
            Frequencies.Add(20.05975301);
            Frequencies.Add(20.42102417);
            Frequencies.Add(20.78880174);
            Frequencies.Add(21.16320288);
            Frequencies.Add(21.5443469);
            Frequencies.Add(21.93235523);
            Frequencies.Add(22.32735149);
            Frequencies.Add(22.72946153);
            Frequencies.Add(23.13881348);
            Frequencies.Add(23.55553775);
            Frequencies.Add(23.97976713);
            Frequencies.Add(24.41163677);
            Frequencies.Add(24.85128427);
            Frequencies.Add(25.29884972);
            Frequencies.Add(25.7544757);
            Frequencies.Add(26.2183074);
            Frequencies.Add(26.6904926);
            Frequencies.Add(27.17118173);
            Frequencies.Add(27.66052795);
            Frequencies.Add(28.15868718);
            Frequencies.Add(28.66581812);
            Frequencies.Add(29.18208238);
            Frequencies.Add(29.70764442);
            Frequencies.Add(30.2426717);
            Frequencies.Add(30.7873347);
            Frequencies.Add(31.34180693);
            Frequencies.Add(31.90626508);
            Frequencies.Add(32.48088897);
            Frequencies.Add(33.0658617);
            Frequencies.Add(33.66136964);
            Frequencies.Add(34.26760253);
            Frequencies.Add(34.88475353);
            Frequencies.Add(35.51301926);
            Frequencies.Add(36.1525999);
            Frequencies.Add(36.80369923);
            Frequencies.Add(37.4665247);
            Frequencies.Add(38.14128748);
            Frequencies.Add(38.82820258);
            Frequencies.Add(39.52748885);
            Frequencies.Add(40.23936909);
            Frequencies.Add(40.96407011);
            Frequencies.Add(41.70182282);
            Frequencies.Add(42.45286227);
            Frequencies.Add(43.21742776);
            Frequencies.Add(43.99576288);
            Frequencies.Add(44.78811562);
            Frequencies.Add(45.59473844);
            Frequencies.Add(46.41588834);
            Frequencies.Add(47.25182694);
            Frequencies.Add(48.10282058);
            Frequencies.Add(48.96914041);
            Frequencies.Add(49.85106245);
            Frequencies.Add(50.74886768);
            Frequencies.Add(51.66284216);
            Frequencies.Add(52.59327709);
            Frequencies.Add(53.54046892);
            Frequencies.Add(54.50471945);
            Frequencies.Add(55.48633588);
            Frequencies.Add(56.48563098);
            Frequencies.Add(57.50292314);
            Frequencies.Add(58.53853648);
            Frequencies.Add(59.59280096);
            Frequencies.Add(60.66605248);
            Frequencies.Add(61.75863299);
            Frequencies.Add(62.8708906);
            Frequencies.Add(64.0031797);
            Frequencies.Add(65.15586104);
            Frequencies.Add(66.32930188);
            Frequencies.Add(67.5238761);
            Frequencies.Add(68.73996431);
            Frequencies.Add(69.97795397);
            Frequencies.Add(71.2382395);
            Frequencies.Add(72.52122247);
            Frequencies.Add(73.82731164);
            Frequencies.Add(75.15692316);
            Frequencies.Add(76.51048064);
            Frequencies.Add(77.88841536);
            Frequencies.Add(79.29116634);
            Frequencies.Add(80.71918052);
            Frequencies.Add(82.17291288);
            Frequencies.Add(83.65282659);
            Frequencies.Add(85.15939318);
            Frequencies.Add(86.69309266);
            Frequencies.Add(88.25441369);
            Frequencies.Add(89.84385372);
            Frequencies.Add(91.46191917);
            Frequencies.Add(93.10912558);
            Frequencies.Add(94.78599777);
            Frequencies.Add(96.49307);
            Frequencies.Add(98.23088618);
            Frequencies.Add(100);
            Frequencies.Add(101.8009751);
            Frequencies.Add(103.6343854);
            Frequencies.Add(105.5008148);
            Frequencies.Add(107.4008583);
            Frequencies.Add(109.335121);
            Frequencies.Add(111.3042193);
            Frequencies.Add(113.3087806);
            Frequencies.Add(115.3494436);
            Frequencies.Add(117.4268583);
            Frequencies.Add(119.5416868);
            Frequencies.Add(121.6946029);
            Frequencies.Add(123.8862924);
            Frequencies.Add(126.1174537);
            Frequencies.Add(128.3887977);
            Frequencies.Add(130.701048);
            Frequencies.Add(133.0549413);
            Frequencies.Add(135.4512277);
            Frequencies.Add(137.8906706);
            Frequencies.Add(140.3740473);
            Frequencies.Add(142.9021489);
            Frequencies.Add(145.4757811);
            Frequencies.Add(148.0957637);
            Frequencies.Add(150.7629316);
            Frequencies.Add(153.4781344);
            Frequencies.Add(156.2422375);
            Frequencies.Add(159.0561213);
            Frequencies.Add(161.9206824);
            Frequencies.Add(164.8368336);
            Frequencies.Add(167.805504);
            Frequencies.Add(170.8276394);
            Frequencies.Add(173.9042027);
            Frequencies.Add(177.0361741);
            Frequencies.Add(180.2245515);
            Frequencies.Add(183.4703509);
            Frequencies.Add(186.7746062);
            Frequencies.Add(190.1383704);
            Frequencies.Add(193.5627151);
            Frequencies.Add(197.0487315);
            Frequencies.Add(200.5975301);
            Frequencies.Add(204.2102417);
            Frequencies.Add(207.8880174);
            Frequencies.Add(211.6320288);
            Frequencies.Add(215.443469);
            Frequencies.Add(219.3235523);
            Frequencies.Add(223.2735149);
            Frequencies.Add(227.2946153);
            Frequencies.Add(231.3881348);
            Frequencies.Add(235.5553775);
            Frequencies.Add(239.7976713);
            Frequencies.Add(244.1163677);
            Frequencies.Add(248.5128427);
            Frequencies.Add(252.9884972);
            Frequencies.Add(257.544757);
            Frequencies.Add(262.183074);
            Frequencies.Add(266.904926);
            Frequencies.Add(271.7118173);
            Frequencies.Add(276.6052795);
            Frequencies.Add(281.5868718);
            Frequencies.Add(286.6581812);
            Frequencies.Add(291.8208238);
            Frequencies.Add(297.0764442);
            Frequencies.Add(302.426717);
            Frequencies.Add(307.873347);
            Frequencies.Add(313.4180693);
            Frequencies.Add(319.0626508);
            Frequencies.Add(324.8088897);
            Frequencies.Add(330.658617);
            Frequencies.Add(336.6136964);
            Frequencies.Add(342.6760253);
            Frequencies.Add(348.8475353);
            Frequencies.Add(355.1301926);
            Frequencies.Add(361.525999);
            Frequencies.Add(368.0369923);
            Frequencies.Add(374.665247);
            Frequencies.Add(381.4128748);
            Frequencies.Add(388.2820258);
            Frequencies.Add(395.2748885);
            Frequencies.Add(402.3936909);
            Frequencies.Add(409.6407011);
            Frequencies.Add(417.0182282);
            Frequencies.Add(424.5286227);
            Frequencies.Add(432.1742776);
            Frequencies.Add(439.9576288);
            Frequencies.Add(447.8811562);
            Frequencies.Add(455.9473844);
            Frequencies.Add(464.1588834);
            Frequencies.Add(472.5182694);
            Frequencies.Add(481.0282058);
            Frequencies.Add(489.6914041);
            Frequencies.Add(498.5106245);
            Frequencies.Add(507.4886768);
            Frequencies.Add(516.6284216);
            Frequencies.Add(525.9327709);
            Frequencies.Add(535.4046892);
            Frequencies.Add(545.0471945);
            Frequencies.Add(554.8633588);
            Frequencies.Add(564.8563098);
            Frequencies.Add(575.0292314);
            Frequencies.Add(585.3853648);
            Frequencies.Add(595.9280096);
            Frequencies.Add(606.6605248);
            Frequencies.Add(617.5863299);
            Frequencies.Add(628.708906);
            Frequencies.Add(640.031797);
            Frequencies.Add(651.5586104);
            Frequencies.Add(663.2930188);
            Frequencies.Add(675.238761);
            Frequencies.Add(687.3996431);
            Frequencies.Add(699.7795397);
            Frequencies.Add(712.382395);
            Frequencies.Add(725.2122247);
            Frequencies.Add(738.2731164);
            Frequencies.Add(751.5692316);
            Frequencies.Add(765.1048064);
            Frequencies.Add(778.8841536);
            Frequencies.Add(792.9116634);
            Frequencies.Add(807.1918052);
            Frequencies.Add(821.7291288);
            Frequencies.Add(836.5282659);
            Frequencies.Add(851.5939318);
            Frequencies.Add(866.9309266);
            Frequencies.Add(882.5441369);
            Frequencies.Add(898.4385372);
            Frequencies.Add(914.6191917);
            Frequencies.Add(931.0912558);
            Frequencies.Add(947.8599777);
            Frequencies.Add(964.9307);
            Frequencies.Add(982.3088618);
            Frequencies.Add(1000);
            Frequencies.Add(1018.009751);
            Frequencies.Add(1036.343854);
            Frequencies.Add(1055.008148);
            Frequencies.Add(1074.008583);
            Frequencies.Add(1093.35121);
            Frequencies.Add(1113.042193);
            Frequencies.Add(1133.087806);
            Frequencies.Add(1153.494436);
            Frequencies.Add(1174.268583);
            Frequencies.Add(1195.416868);
            Frequencies.Add(1216.946029);
            Frequencies.Add(1238.862924);
            Frequencies.Add(1261.174537);
            Frequencies.Add(1283.887977);
            Frequencies.Add(1307.01048);
            Frequencies.Add(1330.549413);
            Frequencies.Add(1354.512277);
            Frequencies.Add(1378.906706);
            Frequencies.Add(1403.740473);
            Frequencies.Add(1429.021489);
            Frequencies.Add(1454.757811);
            Frequencies.Add(1480.957637);
            Frequencies.Add(1507.629316);
            Frequencies.Add(1534.781344);
            Frequencies.Add(1562.422375);
            Frequencies.Add(1590.561213);
            Frequencies.Add(1619.206824);
            Frequencies.Add(1648.368336);
            Frequencies.Add(1678.05504);
            Frequencies.Add(1708.276394);
            Frequencies.Add(1739.042027);
            Frequencies.Add(1770.361741);
            Frequencies.Add(1802.245515);
            Frequencies.Add(1834.703509);
            Frequencies.Add(1867.746062);
            Frequencies.Add(1901.383704);
            Frequencies.Add(1935.627151);
            Frequencies.Add(1970.487315);
            Frequencies.Add(2005.975301);
            Frequencies.Add(2042.102417);
            Frequencies.Add(2078.880174);
            Frequencies.Add(2116.320288);
            Frequencies.Add(2154.43469);
            Frequencies.Add(2193.235523);
            Frequencies.Add(2232.735149);
            Frequencies.Add(2272.946153);
            Frequencies.Add(2313.881348);
            Frequencies.Add(2355.553775);
            Frequencies.Add(2397.976713);
            Frequencies.Add(2441.163677);
            Frequencies.Add(2485.128427);
            Frequencies.Add(2529.884972);
            Frequencies.Add(2575.44757);
            Frequencies.Add(2621.83074);
            Frequencies.Add(2669.04926);
            Frequencies.Add(2717.118173);
            Frequencies.Add(2766.052795);
            Frequencies.Add(2815.868718);
            Frequencies.Add(2866.581812);
            Frequencies.Add(2918.208238);
            Frequencies.Add(2970.764442);
            Frequencies.Add(3024.26717);
            Frequencies.Add(3078.73347);
            Frequencies.Add(3134.180693);
            Frequencies.Add(3190.626508);
            Frequencies.Add(3248.088897);
            Frequencies.Add(3306.58617);
            Frequencies.Add(3366.136964);
            Frequencies.Add(3426.760253);
            Frequencies.Add(3488.475353);
            Frequencies.Add(3551.301926);
            Frequencies.Add(3615.25999);
            Frequencies.Add(3680.369923);
            Frequencies.Add(3746.65247);
            Frequencies.Add(3814.128748);
            Frequencies.Add(3882.820258);
            Frequencies.Add(3952.748885);
            Frequencies.Add(4023.936909);
            Frequencies.Add(4096.407011);
            Frequencies.Add(4170.182282);
            Frequencies.Add(4245.286227);
            Frequencies.Add(4321.742776);
            Frequencies.Add(4399.576288);
            Frequencies.Add(4478.811562);
            Frequencies.Add(4559.473844);
            Frequencies.Add(4641.588834);
            Frequencies.Add(4725.182694);
            Frequencies.Add(4810.282058);
            Frequencies.Add(4896.914041);
            Frequencies.Add(4985.106245);
            Frequencies.Add(5074.886768);
            Frequencies.Add(5166.284216);
            Frequencies.Add(5259.327709);
            Frequencies.Add(5354.046892);
            Frequencies.Add(5450.471945);
            Frequencies.Add(5548.633588);
            Frequencies.Add(5648.563098);
            Frequencies.Add(5750.292314);
            Frequencies.Add(5853.853648);
            Frequencies.Add(5959.280096);
            Frequencies.Add(6066.605248);
            Frequencies.Add(6175.863299);
            Frequencies.Add(6287.08906);
            Frequencies.Add(6400.31797);
            Frequencies.Add(6515.586104);
            Frequencies.Add(6632.930188);
            Frequencies.Add(6752.38761);
            Frequencies.Add(6873.996431);
            Frequencies.Add(6997.795397);
            Frequencies.Add(7123.82395);
            Frequencies.Add(7252.122247);
            Frequencies.Add(7382.731164);
            Frequencies.Add(7515.692316);
            Frequencies.Add(7651.048064);
            Frequencies.Add(7788.841536);
            Frequencies.Add(7929.116634);
            Frequencies.Add(8071.918052);
            Frequencies.Add(8217.291288);
            Frequencies.Add(8365.282659);
            Frequencies.Add(8515.939318);
            Frequencies.Add(8669.309266);
            Frequencies.Add(8825.441369);
            Frequencies.Add(8984.385372);
            Frequencies.Add(9146.191917);
            Frequencies.Add(9310.912558);
            Frequencies.Add(9478.599777);
            Frequencies.Add(9649.307);
            Frequencies.Add(9823.088618);
            // At 10000 the spline-based methods take the exact-key branch, since the curve key 1e4
            // and this entry give the same Math.Log10 result.
            Frequencies.Add(10000);
            Frequencies.Add(10180.09751);
            Frequencies.Add(10363.43854);
            Frequencies.Add(10550.08148);
            Frequencies.Add(10740.08583);
            Frequencies.Add(10933.5121);
            Frequencies.Add(11130.42193);
            Frequencies.Add(11330.87806);
            Frequencies.Add(11534.94436);
            Frequencies.Add(11742.68583);
            Frequencies.Add(11954.16868);
            Frequencies.Add(12169.46029);
            Frequencies.Add(12388.62924);
            Frequencies.Add(12611.74537);
            Frequencies.Add(12838.87977);
            Frequencies.Add(13070.1048);
            Frequencies.Add(13305.49413);
            Frequencies.Add(13545.12277);
            Frequencies.Add(13789.06706);
            Frequencies.Add(14037.40473);
            Frequencies.Add(14290.21489);
            Frequencies.Add(14547.57811);
            Frequencies.Add(14809.57637);
            Frequencies.Add(15076.29316);
            Frequencies.Add(15347.81344);
            Frequencies.Add(15624.22375);
            Frequencies.Add(15905.61213);
            Frequencies.Add(16192.06824);
            Frequencies.Add(16483.68336);
            Frequencies.Add(16780.5504);
            Frequencies.Add(17082.76394);
            Frequencies.Add(17390.42027);
            Frequencies.Add(17703.61741);
            Frequencies.Add(18022.45515);
            Frequencies.Add(18347.03509);
            Frequencies.Add(18677.46062);
            Frequencies.Add(19013.83704);
            Frequencies.Add(19356.27151);
            Frequencies.Add(19704.87315);
            Frequencies.Add(20059.75301);
            Frequencies.Add(20421.02417);
            Frequencies.Add(20788.80174);
            Frequencies.Add(21163.20288);
            Frequencies.Add(21544.3469);
            Frequencies.Add(21932.35523);
            Frequencies.Add(22327.35149);
            Frequencies.Add(22729.46153);
            Frequencies.Add(23138.81348);
            Frequencies.Add(23555.53775);
            Frequencies.Add(23979.76713);
            Frequencies.Add(24411.63677);
            Frequencies.Add(24851.28427);
            Frequencies.Add(25298.84972);
            Frequencies.Add(25754.4757);
            Frequencies.Add(26218.3074);
            Frequencies.Add(26690.4926);
            Frequencies.Add(27171.18173);
            Frequencies.Add(27660.52795);
            Frequencies.Add(28158.68718);
            Frequencies.Add(28665.81812);
            Frequencies.Add(29182.08238);
            Frequencies.Add(29707.64442);
            Frequencies.Add(30242.6717);
            Frequencies.Add(30787.3347);
            Frequencies.Add(31341.80693);
            Frequencies.Add(31906.26508);
            Frequencies.Add(32480.88897);
            Frequencies.Add(33065.8617);
            Frequencies.Add(33661.36964);
            Frequencies.Add(34267.60253);
            Frequencies.Add(34884.75353);
            Frequencies.Add(35513.01926);
            Frequencies.Add(36152.5999);
            Frequencies.Add(36803.69923);
            Frequencies.Add(37466.5247);
            Frequencies.Add(38141.28748);
            Frequencies.Add(38828.20258);
            Frequencies.Add(39527.48885);
            Frequencies.Add(40239.36909);
            Frequencies.Add(40964.07011);
            Frequencies.Add(41701.82282);
            Frequencies.Add(42452.86227);
            Frequencies.Add(43217.42776);
            Frequencies.Add(43995.76288);
            Frequencies.Add(44788.11562);
            Frequencies.Add(45594.73844);
            Frequencies.Add(46415.88834);
            Frequencies.Add(47251.82694);
            Frequencies.Add(48102.82058);
            Frequencies.Add(48969.14041);
            Frequencies.Add(49851.06245);
            Frequencies.Add(50748.86768);
            Frequencies.Add(51662.84216);
            Frequencies.Add(52593.27709);
            Frequencies.Add(53540.46892);
            Frequencies.Add(54504.71945);
            Frequencies.Add(55486.33588);
            Frequencies.Add(56485.63098);
            Frequencies.Add(57502.92314);
            Frequencies.Add(58538.53648);
            Frequencies.Add(59592.80096);
            Frequencies.Add(60666.05248);
            Frequencies.Add(61758.63299);
            Frequencies.Add(62870.8906);
            Frequencies.Add(64003.1797);
            Frequencies.Add(65155.86104);
            Frequencies.Add(66329.30188);
            Frequencies.Add(67523.8761);
            Frequencies.Add(68739.96431);
            Frequencies.Add(69977.95397);
            Frequencies.Add(71238.2395);
            Frequencies.Add(72521.22247);
            Frequencies.Add(73827.31164);
            Frequencies.Add(75156.92316);
            Frequencies.Add(76510.48064);
            Frequencies.Add(77888.41536);
            Frequencies.Add(79291.16634);
            Frequencies.Add(80719.18052);
            Frequencies.Add(82172.91288);
            Frequencies.Add(83652.82659);
            Frequencies.Add(85159.39318);
            Frequencies.Add(86693.09266);
            Frequencies.Add(88254.41369);
            Frequencies.Add(89843.85372);
            Frequencies.Add(91461.91917);
            Frequencies.Add(93109.12558);
            Frequencies.Add(94785.99777);
            Frequencies.Add(96493.07);
            Frequencies.Add(98230.88618);
            Frequencies.Add(100000);
            Frequencies.Add(101800.9751);
            Frequencies.Add(103634.3854);
            Frequencies.Add(105500.8148);
            Frequencies.Add(107400.8583);
            Frequencies.Add(109335.121);
            Frequencies.Add(111304.2193);
            Frequencies.Add(113308.7806);
            Frequencies.Add(115349.4436);
            Frequencies.Add(117426.8583);
            Frequencies.Add(119541.6868);
            Frequencies.Add(121694.6029);
            Frequencies.Add(123886.2924);
            Frequencies.Add(126117.4537);
            Frequencies.Add(128388.7977);
            Frequencies.Add(130701.048);
            Frequencies.Add(133054.9413);
            Frequencies.Add(135451.2277);
            Frequencies.Add(137890.6706);
            Frequencies.Add(140374.0473);
            Frequencies.Add(142902.1489);
            Frequencies.Add(145475.7811);
            Frequencies.Add(148095.7637);
            Frequencies.Add(150762.9316);
            Frequencies.Add(153478.1344);
            Frequencies.Add(156242.2375);
            Frequencies.Add(159056.1213);
            Frequencies.Add(161920.6824);
            Frequencies.Add(164836.8336);
            Frequencies.Add(167805.504);
            Frequencies.Add(170827.6394);
            Frequencies.Add(173904.2027);
            Frequencies.Add(177036.1741);
            Frequencies.Add(180224.5515);
            Frequencies.Add(183470.3509);
            Frequencies.Add(186774.6062);
            Frequencies.Add(190138.3704);
            Frequencies.Add(193562.7151);
            Frequencies.Add(197048.7315);
            Frequencies.Add(200597.5301);
            Frequencies.Add(204210.2417);
            Frequencies.Add(207888.0174);
            Frequencies.Add(211632.0288);
            Frequencies.Add(215443.469);
            Frequencies.Add(219323.5523);
            Frequencies.Add(223273.5149);
            Frequencies.Add(227294.6153);
            Frequencies.Add(231388.1348);
            Frequencies.Add(235555.3775);
            Frequencies.Add(239797.6713);
            Frequencies.Add(244116.3677);
            Frequencies.Add(248512.8427);
            Frequencies.Add(252988.4972);
            Frequencies.Add(257544.757);
            Frequencies.Add(262183.074);
            Frequencies.Add(266904.926);
            Frequencies.Add(271711.8173);
            Frequencies.Add(276605.2795);
            Frequencies.Add(281586.8718);
            Frequencies.Add(286658.1812);
            Frequencies.Add(291820.8238);
            Frequencies.Add(297076.4442);
            Frequencies.Add(302426.717);
            Frequencies.Add(307873.347);
            Frequencies.Add(313418.0693);
            Frequencies.Add(319062.6508);
            Frequencies.Add(324808.8897);
            Frequencies.Add(330658.617);
            Frequencies.Add(336613.6964);
            Frequencies.Add(342676.0253);
            Frequencies.Add(348847.5353);
            Frequencies.Add(355130.1926);
            Frequencies.Add(361525.999);
            Frequencies.Add(368036.9923);
            Frequencies.Add(374665.247);
            Frequencies.Add(381412.8748);
            Frequencies.Add(388282.0258);
            Frequencies.Add(395274.8885);
            Frequencies.Add(402393.6909);
            Frequencies.Add(409640.7011);
            Frequencies.Add(417018.2282);
            Frequencies.Add(424528.6227);
            Frequencies.Add(432174.2776);
            Frequencies.Add(439957.6288);
            Frequencies.Add(447881.1562);
            Frequencies.Add(455947.3844);
            Frequencies.Add(464158.8834);
            Frequencies.Add(472518.2694);
            Frequencies.Add(481028.2058);
            Frequencies.Add(489691.4041);
            Frequencies.Add(498510.6245);
            Frequencies.Add(507488.6768);
            Frequencies.Add(516628.4216);
            Frequencies.Add(525932.7709);
            Frequencies.Add(535404.6892);
            Frequencies.Add(545047.1945);
            Frequencies.Add(554863.3588);
            Frequencies.Add(564856.3098);
            Frequencies.Add(575029.2314);
            Frequencies.Add(585385.3648);
            Frequencies.Add(595928.0096);
            Frequencies.Add(606660.5248);
            Frequencies.Add(617586.3299);
            Frequencies.Add(628708.906);
            Frequencies.Add(640031.797);
            Frequencies.Add(651558.6104);
            Frequencies.Add(663293.0188);
            Frequencies.Add(675238.761);
            Frequencies.Add(687399.6431);
            Frequencies.Add(699779.5397);
            Frequencies.Add(712382.395);
            Frequencies.Add(725212.2247);
            Frequencies.Add(738273.1164);
            Frequencies.Add(751569.2316);
            Frequencies.Add(765104.8064);
            Frequencies.Add(778884.1536);
            Frequencies.Add(792911.6634);
            Frequencies.Add(807191.8052);
            Frequencies.Add(821729.1288);
            Frequencies.Add(836528.2659);
            Frequencies.Add(851593.9318);
            Frequencies.Add(866930.9266);
            Frequencies.Add(882544.1369);
            Frequencies.Add(898438.5372);
            Frequencies.Add(914619.1917);
            Frequencies.Add(931091.2558);
            Frequencies.Add(947859.9777);
            Frequencies.Add(964930.7);
            Frequencies.Add(982308.8618);
            // At 1e6 each curve's own table value is returned unchanged. For _NdivideNoise,
            // _RdivideNoise and _MdivideNoise that value already includes the floor.
            Frequencies.Add(1000000);
            Frequencies.Add(1018009.751);
            Frequencies.Add(1036343.854);
            Frequencies.Add(1055008.148);
            Frequencies.Add(1074008.583);
            Frequencies.Add(1093351.21);
            Frequencies.Add(1113042.193);
            Frequencies.Add(1133087.806);
            Frequencies.Add(1153494.436);
            Frequencies.Add(1174268.583);
            Frequencies.Add(1195416.868);
            Frequencies.Add(1216946.029);
            Frequencies.Add(1238862.924);
            Frequencies.Add(1261174.537);
            Frequencies.Add(1283887.977);
            Frequencies.Add(1307010.48);
            Frequencies.Add(1330549.413);
            Frequencies.Add(1354512.277);
            Frequencies.Add(1378906.706);
            Frequencies.Add(1403740.473);
            Frequencies.Add(1429021.489);
            Frequencies.Add(1454757.811);
            Frequencies.Add(1480957.637);
            Frequencies.Add(1507629.316);
            Frequencies.Add(1534781.344);
            Frequencies.Add(1562422.375);
            Frequencies.Add(1590561.213);
            Frequencies.Add(1619206.824);
            Frequencies.Add(1648368.336);
            Frequencies.Add(1678055.04);
            Frequencies.Add(1708276.394);
            Frequencies.Add(1739042.027);
            Frequencies.Add(1770361.741);
            Frequencies.Add(1802245.515);
            Frequencies.Add(1834703.509);
            Frequencies.Add(1867746.062);
            Frequencies.Add(1901383.704);
            Frequencies.Add(1935627.151);
            Frequencies.Add(1970487.315);
            Frequencies.Add(2005975.301);
            Frequencies.Add(2042102.417);
            Frequencies.Add(2078880.174);
            Frequencies.Add(2116320.288);
            Frequencies.Add(2154434.69);
            Frequencies.Add(2193235.523);
            Frequencies.Add(2232735.149);
            Frequencies.Add(2272946.153);
            Frequencies.Add(2313881.348);
            Frequencies.Add(2355553.775);
            Frequencies.Add(2397976.713);
            Frequencies.Add(2441163.677);
            Frequencies.Add(2485128.427);
            Frequencies.Add(2529884.972);
            Frequencies.Add(2575447.57);
            Frequencies.Add(2621830.74);
            Frequencies.Add(2669049.26);
            Frequencies.Add(2717118.173);
            Frequencies.Add(2766052.795);
            Frequencies.Add(2815868.718);
            Frequencies.Add(2866581.812);
            Frequencies.Add(2918208.238);
            Frequencies.Add(2970764.442);
            Frequencies.Add(3024267.17);
            Frequencies.Add(3078733.47);
            Frequencies.Add(3134180.693);
            Frequencies.Add(3190626.508);
            Frequencies.Add(3248088.897);
            Frequencies.Add(3306586.17);
            Frequencies.Add(3366136.964);
            Frequencies.Add(3426760.253);
            Frequencies.Add(3488475.353);
            Frequencies.Add(3551301.926);
            Frequencies.Add(3615259.99);
            Frequencies.Add(3680369.923);
            Frequencies.Add(3746652.47);
            Frequencies.Add(3814128.748);
            Frequencies.Add(3882820.258);
            Frequencies.Add(3952748.885);
            Frequencies.Add(4023936.909);
            Frequencies.Add(4096407.011);
            Frequencies.Add(4170182.282);
            Frequencies.Add(4245286.227);
            Frequencies.Add(4321742.776);
            Frequencies.Add(4399576.288);
            Frequencies.Add(4478811.562);
            Frequencies.Add(4559473.844);
            Frequencies.Add(4641588.834);
            Frequencies.Add(4725182.694);
            Frequencies.Add(4810282.058);
            Frequencies.Add(4896914.041);
            Frequencies.Add(4985106.245);
            Frequencies.Add(5074886.768);
            Frequencies.Add(5166284.216);
            Frequencies.Add(5259327.709);
            Frequencies.Add(5354046.892);
            Frequencies.Add(5450471.945);
            Frequencies.Add(5548633.588);
            Frequencies.Add(5648563.098);
            Frequencies.Add(5750292.314);
            Frequencies.Add(5853853.648);
            Frequencies.Add(5959280.096);
            Frequencies.Add(6066605.248);
            Frequencies.Add(6175863.299);
            Frequencies.Add(6287089.06);
            Frequencies.Add(6400317.97);
            Frequencies.Add(6515586.104);
            Frequencies.Add(6632930.188);
            Frequencies.Add(6752387.61);
            Frequencies.Add(6873996.431);
            Frequencies.Add(6997795.397);
            Frequencies.Add(7123823.95);
            Frequencies.Add(7252122.247);
            Frequencies.Add(7382731.164);
            Frequencies.Add(7515692.316);
            Frequencies.Add(7651048.064);
            Frequencies.Add(7788841.536);
            Frequencies.Add(7929116.634);
            Frequencies.Add(8071918.052);
            Frequencies.Add(8217291.288);
            Frequencies.Add(8365282.659);
            Frequencies.Add(8515939.318);
            Frequencies.Add(8669309.266);
            Frequencies.Add(8825441.369);
            Frequencies.Add(8984385.372);
            Frequencies.Add(9146191.917);
            Frequencies.Add(9310912.558);
            Frequencies.Add(9478599.777);
            Frequencies.Add(9649307);
            Frequencies.Add(9823088.618);
            Frequencies.Add(10000000);
            Frequencies.Add(10180097.51);
            Frequencies.Add(10363438.54);
            Frequencies.Add(10550081.48);
            Frequencies.Add(10740085.83);
            Frequencies.Add(10933512.1);
            Frequencies.Add(11130421.93);
            Frequencies.Add(11330878.06);
            Frequencies.Add(11534944.36);
            Frequencies.Add(11742685.83);
            Frequencies.Add(11954168.68);
            Frequencies.Add(12169460.29);
            Frequencies.Add(12388629.24);
            Frequencies.Add(12611745.37);
            Frequencies.Add(12838879.77);
            Frequencies.Add(13070104.8);
            Frequencies.Add(13305494.13);
            Frequencies.Add(13545122.77);
            Frequencies.Add(13789067.06);
            Frequencies.Add(14037404.73);
            Frequencies.Add(14290214.89);
            Frequencies.Add(14547578.11);
            Frequencies.Add(14809576.37);
            Frequencies.Add(15076293.16);
            Frequencies.Add(15347813.44);
            Frequencies.Add(15624223.75);
            Frequencies.Add(15905612.13);
            Frequencies.Add(16192068.24);
            Frequencies.Add(16483683.36);
            Frequencies.Add(16780550.4);
            Frequencies.Add(17082763.94);
            Frequencies.Add(17390420.27);
            Frequencies.Add(17703617.41);
            Frequencies.Add(18022455.15);
            Frequencies.Add(18347035.09);
            Frequencies.Add(18677460.62);
            Frequencies.Add(19013837.04);
            Frequencies.Add(19356271.51);
            Frequencies.Add(19704873.15);
            Frequencies.Add(20059753.01);
            Frequencies.Add(20421024.17);
            Frequencies.Add(20788801.74);
            Frequencies.Add(21163202.88);
            Frequencies.Add(21544346.9);
            Frequencies.Add(21932355.23);
            Frequencies.Add(22327351.49);
            Frequencies.Add(22729461.53);
            Frequencies.Add(23138813.48);
            Frequencies.Add(23555537.75);
            Frequencies.Add(23979767.13);
            Frequencies.Add(24411636.77);
            Frequencies.Add(24851284.27);
            Frequencies.Add(25298849.72);
            Frequencies.Add(25754475.7);
            Frequencies.Add(26218307.4);
            Frequencies.Add(26690492.6);
            Frequencies.Add(27171181.73);
            Frequencies.Add(27660527.95);
            Frequencies.Add(28158687.18);
            Frequencies.Add(28665818.12);
            Frequencies.Add(29182082.38);
            Frequencies.Add(29707644.42);
            Frequencies.Add(30242671.7);
            Frequencies.Add(30787334.7);
            Frequencies.Add(31341806.93);
            Frequencies.Add(31906265.08);
            Frequencies.Add(32480888.97);
            Frequencies.Add(33065861.7);
            Frequencies.Add(33661369.64);
            Frequencies.Add(34267602.53);
            Frequencies.Add(34884753.53);
            Frequencies.Add(35513019.26);
            Frequencies.Add(36152599.9);
            Frequencies.Add(36803699.23);
            Frequencies.Add(37466524.7);
            Frequencies.Add(38141287.48);
            Frequencies.Add(38828202.58);
            Frequencies.Add(39527488.85);
            Frequencies.Add(40000000);
            Frequencies.Add(40964070.11);
            Frequencies.Add(41701822.82);
            Frequencies.Add(42452862.27);
            Frequencies.Add(43217427.76);
            Frequencies.Add(43995762.88);
            Frequencies.Add(44788115.62);
            Frequencies.Add(45594738.44);
            Frequencies.Add(46415888.34);
            Frequencies.Add(47251826.94);
            Frequencies.Add(48102820.58);
            Frequencies.Add(48969140.41);
            Frequencies.Add(49851062.45);
            Frequencies.Add(50748867.68);
            Frequencies.Add(51662842.16);
            Frequencies.Add(52593277.09);
            Frequencies.Add(53540468.92);
            Frequencies.Add(54504719.45);
            Frequencies.Add(55486335.88);
            Frequencies.Add(56485630.98);
            Frequencies.Add(57502923.14);
            Frequencies.Add(58538536.48);
            Frequencies.Add(59592800.96);
            Frequencies.Add(60666052.48);
            Frequencies.Add(61758632.99);
            Frequencies.Add(62870890.6);
            Frequencies.Add(64003179.7);
            Frequencies.Add(65155861.04);
            Frequencies.Add(66329301.88);
            Frequencies.Add(67523876.1);
            Frequencies.Add(68739964.31);
            Frequencies.Add(69977953.97);
            Frequencies.Add(71238239.5);
            Frequencies.Add(72521222.47);
            Frequencies.Add(73827311.64);
            Frequencies.Add(75156923.16);
            Frequencies.Add(76510480.64);
            Frequencies.Add(77888415.36);
            Frequencies.Add(79291166.34);
            Frequencies.Add(80719180.52);
            Frequencies.Add(82172912.88);
            Frequencies.Add(83652826.59);
            Frequencies.Add(85159393.18);
            Frequencies.Add(86693092.66);
            Frequencies.Add(88254413.69);
            Frequencies.Add(89843853.72);
            Frequencies.Add(91461919.17);
            Frequencies.Add(93109125.58);
            Frequencies.Add(94785997.77);
            Frequencies.Add(96493070);
            Frequencies.Add(98230886.18);
            Frequencies.Add(100000000);
            Frequencies.Add(101800975.1);
            Frequencies.Add(103634385.4);
            Frequencies.Add(105500814.8);
            Frequencies.Add(107400858.3);
            Frequencies.Add(109335121);
            Frequencies.Add(111304219.3);
            Frequencies.Add(113308780.6);
            Frequencies.Add(115349443.6);
            Frequencies.Add(117426858.3);
            Frequencies.Add(119541686.8);
            Frequencies.Add(121694602.9);
            Frequencies.Add(123886292.4);
            Frequencies.Add(126117453.7);
            Frequencies.Add(128388797.7);
            Frequencies.Add(130701048);
            Frequencies.Add(133054941.3);
            Frequencies.Add(135451227.7);
            Frequencies.Add(137890670.6);
            Frequencies.Add(140374047.3);
            Frequencies.Add(142902148.9);
            Frequencies.Add(145475781.1);
            Frequencies.Add(148095763.7);
            Frequencies.Add(150762931.6);
            Frequencies.Add(153478134.4);
            Frequencies.Add(156242237.5);
            Frequencies.Add(159056121.3);
            Frequencies.Add(161920682.4);
            Frequencies.Add(164836833.6);
            Frequencies.Add(167805504);
            Frequencies.Add(170827639.4);
            Frequencies.Add(173904202.7);
            Frequencies.Add(177036174.1);
            Frequencies.Add(180224551.5);
            Frequencies.Add(183470350.9);
            Frequencies.Add(186774606.2);
            Frequencies.Add(190138370.4);
            Frequencies.Add(193562715.1);
            Frequencies.Add(197048731.5);
            Frequencies.Add(200597530.1);
            Frequencies.Add(204210241.7);
            Frequencies.Add(207888017.4);
            Frequencies.Add(211632028.8);
            Frequencies.Add(215443469);
            Frequencies.Add(219323552.3);
            Frequencies.Add(223273514.9);
            Frequencies.Add(227294615.3);
            Frequencies.Add(231388134.8);
            Frequencies.Add(235555377.5);
            Frequencies.Add(239797671.3);
            Frequencies.Add(244116367.7);
            Frequencies.Add(248512842.7);
            Frequencies.Add(252988497.2);
            Frequencies.Add(257544757);
            Frequencies.Add(262183074);
            Frequencies.Add(266904926);
            Frequencies.Add(271711817.3);
            Frequencies.Add(276605279.5);
            Frequencies.Add(281586871.8);
            Frequencies.Add(286658181.2);
            Frequencies.Add(291820823.8);
            Frequencies.Add(297076444.2);
            Frequencies.Add(302426717);
            Frequencies.Add(307873347);
            Frequencies.Add(313418069.3);
            Frequencies.Add(319062650.8);
            Frequencies.Add(324808889.7);
            Frequencies.Add(330658617);
            Frequencies.Add(336613696.4);
            Frequencies.Add(342676025.3);
            Frequencies.Add(348847535.3);
            Frequencies.Add(355130192.6);
            Frequencies.Add(361525999);
            Frequencies.Add(368036992.3);
            Frequencies.Add(374665247);
            Frequencies.Add(381412874.8);
            Frequencies.Add(388282025.8);
            Frequencies.Add(395274888.5);
            Frequencies.Add(400000000);
            Frequencies.Add(409640701.1);
            Frequencies.Add(417018228.2);
            Frequencies.Add(424528622.7);
            Frequencies.Add(432174277.6);
            Frequencies.Add(439957628.8);
            Frequencies.Add(447881156.2);
            Frequencies.Add(455947384.4);
            Frequencies.Add(464158883.4);
            Frequencies.Add(472518269.4);
            Frequencies.Add(481028205.8);
            Frequencies.Add(489691404.1);
            Frequencies.Add(498510624.5);
            Frequencies.Add(507488676.8);
            Frequencies.Add(516628421.6);
            Frequencies.Add(525932770.9);
            Frequencies.Add(535404689.2);
            Frequencies.Add(545047194.5);
            Frequencies.Add(554863358.8);
            Frequencies.Add(564856309.8);
            Frequencies.Add(575029231.4);
            Frequencies.Add(585385364.8);
            Frequencies.Add(595928009.6);
            Frequencies.Add(606660524.8);
            Frequencies.Add(617586329.9);
            Frequencies.Add(628708906);
            Frequencies.Add(640031797);
            Frequencies.Add(651558610.4);
            Frequencies.Add(663293018.8);
            Frequencies.Add(675238761);
            Frequencies.Add(687399643.1);
            Frequencies.Add(699779539.7);
            Frequencies.Add(712382395);
            Frequencies.Add(725212224.7);
            Frequencies.Add(738273116.4);
            Frequencies.Add(751569231.6);
            Frequencies.Add(765104806.4);
            Frequencies.Add(778884153.6);
            Frequencies.Add(792911663.4);
            Frequencies.Add(807191805.2);
            Frequencies.Add(821729128.8);
            Frequencies.Add(836528265.9);
            Frequencies.Add(851593931.8);
            Frequencies.Add(866930926.6);
            Frequencies.Add(882544136.9);
            Frequencies.Add(898438537.2);
            Frequencies.Add(914619191.7);
            Frequencies.Add(931091255.8);
            Frequencies.Add(947859977.7);
            Frequencies.Add(964930700);
            Frequencies.Add(982308861.8);
            // The top entry equals the highest key of every AddNoise curve. SpLine returns that
            // key's value through its exact-match check instead of passing the last knot and
            // throwing.
            Frequencies.Add(1000000000);
        }
        #endregion

    }
}
