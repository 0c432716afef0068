using System;
using System.Collections.Generic;
using PhaseNoise;
using Xunit;

namespace CDCM6208.Tests
{
    public class PhaseNoiseTests
    {
        [Theory]
        [InlineData("100,-90", 100, -90)]
        [InlineData("1.5E+06,-120", 1500000, -120)]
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
            var parser = new InputParser();
            parser.ParseLine(line);

            Assert.Empty(parser.Data);
        }

        [Fact]
        public void CustSpecInterpolatesStraightInLogFrequency()
        {
            var spec = new Dictionary<double, double> { { 100, -90 }, { 1000, -110 }, { 10000, -130 } };
            var list = new InterpolateList();

            Assert.Equal(-110, list.CustSpec(spec, 1000), 9);
            Assert.Equal(-100, list.CustSpec(spec, Math.Sqrt(100 * 1000)), 9);
        }
    }
}
