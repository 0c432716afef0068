/*
 * Builds a list of chart points from interpolated noise curves, one point per frequency held by an
 * internal interpolator, then integrates jitter across neighbouring points. DoWork must run before
 * the dictionary properties are read, since those only map over the points the list currently
 * holds. Each rebuild clears the previous points first.
 */
using System;
using System.Collections.Generic;

namespace PhaseNoise
{
    /// <summary>
    /// For charting and binding all properties needed for calculations and charting
    /// </summary>
    public class DataPointList : List<DataPoint>
    {
        /// <summary>
        /// For interpolating all the charted values
        /// </summary>
        private InterpolateList _Lists = new InterpolateList();

        /// <summary>
        /// Constructor of DataPointList
        /// Which is also replacing the default noise with the non interpolate version 
        /// </summary>
        public DataPointList()
        {
            // Loads the noise curves into the interpolator before any DoWork call reads them.
            _Lists.AddNoise();
        }

        /// <summary>
        /// Adding a non default noise
        /// </summary>
        /// <param name="dictionary">Noise as a dictionary for the frequency and the dbc value</param>
        public void AddNewInputNoise(Dictionary<double, double> dictionary)
        {
            _Lists.NewInputNoise(dictionary);
        }

        /// <summary>
        /// Check if crystal noise is in the equations
        /// </summary>
        /// <returns>Is crystal noise</returns>
        public bool UseCrystalNoise()
        {
            return _Lists.UseCrystalNoise();
        }

        /// <summary>
        /// Main function that figures out the values for the charting properties
        /// </summary>
        public void DoWork(double freq)
        {
            // Clearing first keeps repeated calls from stacking old points onto the new set.
            Clear();

            foreach (double currentFreq in _Lists.Frequencies)
            {
                // A freq of zero means no cutoff. Otherwise the loop stops at the first frequency
                // above freq, so every frequency after it is skipped too, even lower ones.
                if (freq != 0)
                {
                    if (currentFreq > freq)
                    {
                        break;
                    }
                }
                DataPoint point = new DataPoint();
                point.Hertz = currentFreq;
                point.NDKXTAL = _Lists.NDKXTALInterpolate(currentFreq);
                point.VCONoise = _Lists.VCONoiseInterpolate(currentFreq);
                point.PFDCPNoise = _Lists.PFDNoiseInterpolate(currentFreq);
                point.MDivNoise = _Lists.MDivNoiseInterpolate(currentFreq);
                point.NDivNoise = _Lists.NDivNoiseInterpolate(currentFreq);
                point.RDivNoise = _Lists.RDivNoiseInterpolate(currentFreq);
                point.LFAMPInputNoise = _Lists.LFAMPNoiseInterpolate(currentFreq);
                point.BufM = _Lists.OutBufNoiseInterpolate(currentFreq);
                // SolveAll runs only once every noise input above is assigned.
                point.SolveAll();
                Add(point);
            }

            // The returned total is dropped here; the call matters for the per-point HtotInt and
            // SpecInt values it stores.
            FigureJitter();
        }

        public Double FigureJitter()
        {
            double total = 0;

            // Trapezoid rule over neighbouring points: for Hertz 100 and 200 with JitterNumber 2
            // and 4, halfStep is 50 and HtotInt is 50 * (2 + 4) = 300. The first point is only
            // remembered, so its HtotInt and SpecInt keep their prior values.
            DataPoint previous = null;
            foreach (DataPoint point in this)
            {
                if (previous == null)
                {
                    previous = point;
                }
                else
                {
                    // Frequencies are expected to rise from point to point; a falling step makes
                    // halfStep negative and subtracts from the total.
                    double halfStep = 0.5 * (point.Hertz - previous.Hertz);
                    point.HtotInt = halfStep * (point.JitterNumber + previous.JitterNumber);
                    point.SpecInt = (halfStep * (point.SpecJitterNumber + previous.SpecJitterNumber));
                    // Only HtotInt feeds the returned total; SpecInt is stored per point but never
                    // summed.
                    total += point.HtotInt;
                    previous = point;
                }
            }

            return total;
        }

        /// <summary>
        /// Each dictionary property builds a fresh dictionary on every read, keyed by Hertz;
        /// Dictionary.Add throws if two points share a frequency.
        /// </summary>
        public Dictionary<double, double> CustomerSpec
        {
            get
            {
                Dictionary<double, double> dict = new Dictionary<double, double>();
                foreach (DataPoint point in this)
                {
                    dict.Add(point.Hertz, point.CustSpec);
                }
                return dict;
            }
        }
        public Dictionary<double, double> HotM
        {
            get
            {
                Dictionary<double, double> dict = new Dictionary<double, double>();
                foreach (DataPoint point in this)
                {
                    dict.Add(point.Hertz, point.HtotmFunction);
                }
                return dict;
            }
        }
        public Dictionary<double, double> NDivNoise
        {
            get
            {
                Dictionary<double, double> dict = new Dictionary<double, double>();
                foreach (DataPoint point in this)
                {
                    dict.Add(point.Hertz, point.NdivmFunction);
                }
                return dict;
            }
        }
        public Dictionary<double, double> VCONoise
        {
            get
            {
                Dictionary<double, double> dict = new Dictionary<double, double>();
                foreach (DataPoint point in this)
                {
                    dict.Add(point.Hertz, point.VCOmFunction);
                }
                return dict;
            }
        }

        /// <summary>
        /// Maps each frequency to BufM, the value DoWork filled from the output-buffer
        /// interpolation.
        /// </summary>
        public Dictionary<double, double> InputBufferNoise
        {
            get
            {
                Dictionary<double, double> dict = new Dictionary<double, double>();
                foreach (DataPoint point in this)
                {
                    dict.Add(point.Hertz, point.BufM);
                }
                return dict;
            }
        }

        public Dictionary<double, double> ScpmNoise
        {
            get
            {
                Dictionary<double, double> dict = new Dictionary<double, double>();
                foreach (DataPoint point in this)
                {
                    dict.Add(point.Hertz, point.ScpmFunction);
                }
                return dict;
            }
        }
    }
}
