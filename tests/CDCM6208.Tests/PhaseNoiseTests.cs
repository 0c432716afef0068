/*
 * Tests the phase-noise input parsing, the two interpolation helpers and the loop-filter noise
 * steps of DataPoint. The last test writes component values into the shared PhaseNoiseConstants
 * singleton. It then compares the R2 and R3 noise from DataPoint with a complex-impedance divider
 * worked out here with System.Numerics.
 */
using System;
using System.Collections.Generic;
using PhaseNoise;
using Xunit;
using NumericComplex = System.Numerics.Complex;

namespace CDCM6208.Tests
{
    public class PhaseNoiseTests
    {
        [Theory]
        [InlineData("100,-90", 100, -90)]
        [InlineData("1.5E+06,-120", 1500000, -120)]
        [InlineData("2.5e-03,-120", 0.0025, -120)]
        [InlineData("1,000,-95", 1000, -95)]
        public void ParseLineSplitsFrequencyAndNoise(string line, double frequency, double noise)
        {
            var parser = new InputParser();
            parser.ParseLine(line);

            Assert.Equal(noise, parser.Data[frequency]);
            Assert.Single(parser.Data);
        }

        [Theory]
        [InlineData("Frequency,Noise")]
        [InlineData("")]
        public void ParseLineSkipsLinesWithoutData(string line)
        {
            // A header or an empty line adds nothing to Data and does not throw.
            var parser = new InputParser();
            parser.ParseLine(line);

            Assert.Empty(parser.Data);
        }

        [Fact]
        public void CustSpecInterpolatesStraightInLogFrequency()
        {
            var spec = new Dictionary<double, double> { { 100, -90 }, { 1000, -110 }, { 10000, -130 } };
            var list = new InterpolateList();

            // √(100·1000) ≈ 316.2 sits halfway between 100 and 1000 in log frequency, so the value
            // is halfway between −90 and −110, which is −100. In the unordered case √(1000·10000)
            // is halfway between 1000 and 10000, giving −125.
            Assert.Equal(-110, list.CustSpec(spec, 1000), 9);
            Assert.Equal(-100, list.CustSpec(spec, Math.Sqrt(100 * 1000)), 9);

            // Points entered out of frequency order are joined in frequency order.
            var unordered = new Dictionary<double, double> { { 1000, -120 }, { 100, -90 }, { 10000, -130 } };
            Assert.Equal(-125, list.CustSpec(unordered, Math.Sqrt(1000 * 10000)), 9);
        }

        [Fact]
        public void InterpolateHoldsTheFirstSampleBelowTheSamples()
        {
            var x = new List<double> { 10, 100 };
            var y = new List<double> { 1, 2 };

            // Queries 1, 2 and 3 lie below the first sample 10 and take its value 1; 55 is halfway
            // between 10 and 100 on a straight frequency scale, so it gets 1.5.
            Assert.Equal(new List<double> { 1, 1, 1, 1.5 }, Calcuator.Interpolate(x, y, new List<double> { 1, 2, 3, 55 }));
            Assert.Equal(new List<double> { 1, 1 }, Calcuator.Interpolate(x, y, new List<double> { 1, 2 }));
        }

        /// <summary>
        /// The R2 noise reaches the C3 node through C1 in parallel with R3 and C3, and the R3 noise
        /// sees C1 in parallel with R2 and C2 behind it.
        /// </summary>
        [Fact]
        public void FilterNoiseDividersIncludeTheOtherBranches()
        {
            var constants = PhaseNoiseConstants.Instance;
            // These match the loop-filter tool's starting C1, C2 and R2, and they stay on the
            // singleton after the test.
            constants.C1 = 100e-12;
            constants.C2 = 22e-9;
            constants.R2 = 500;
            constants.C3 = 242.5e-12;
            constants.R3 = 1050;
            var point = new DataPoint() { Hertz = 1e6 };
            point.SolveZR2_1Function();
            point.SolveZR2_2Function();
            point.SolveZR2_3Function();
            point.SolveZR2_4Function();
            point.SolveZR2_5Function();
            point.SolveVnoise_R2Function();
            point.SolveZR3_1Function();
            point.SolveZR3_2Function();
            point.SolveVnoise_R3Function();

            double omega = 2 * Math.PI * 1e6;
            // A capacitor's impedance is −j/(ωC); at 1 MHz, C1 = 100 pF gives about −j1591.5 Ω.
            var c1 = new NumericComplex(0, -1 / (omega * constants.C1));
            var r2Branch = 500 + new NumericComplex(0, -1 / (omega * constants.C2));
            var c3 = new NumericComplex(0, -1 / (omega * constants.C3));
            var r3Branch = 1050 + c3;
            var r2Load = c1 * r3Branch / (c1 + r3Branch);
            var r3Source = c1 * r2Branch / (c1 + r2Branch);
            var r2Noise = constants.Vnr2 * r2Load / (r2Branch + r2Load) * c3 / r3Branch;
            var r3Noise = constants.Vnr3 * c3 / (r3Source + r3Branch);

            // Comparing the ratio of magnitudes with 1 to nine places makes the check relative to
            // the size of the noise and ignores its phase.
            Assert.Equal(1, point.Vnoise_R2Function.Abs() / r2Noise.Magnitude, 9);
            Assert.Equal(1, point.Vnoise_R3Function.Abs() / r3Noise.Magnitude, 9);
        }
    }
}
