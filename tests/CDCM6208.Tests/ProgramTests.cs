/*
 * Checks that C3, R3 and charge-pump labels survive a trip into the tool's MetricDouble values and
 * back, and that GetNumericValue reads each SI prefix.
 */
using LoopFilterTool.Classes;
using Xunit;

namespace CDCM6208.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// StartLoopFilter puts the translated register label into the tool's TextValue, and
        /// OnApply translates the tool's TextValue back into the register label.
        /// </summary>
        [Fact]
        public void LoopFilterLabelsSurviveTheRoundTripThroughTheTool()
        {
            // The singleton keeps the values written here after the test ends.
            var tool = LFGlobals.Instance;
            foreach (var label in new[] { "35pF", "112.5pF", "177.5pF", "242.5pF", "310pF", "377.5pF", "445pF", "562.5pF" })
            {
                // The translated text goes through the setter's parse and the getter's four-digit
                // reformat before it is translated back; a value of 112.5e-12, for example, reads
                // back as "112.5p".
                tool.C3Value.TextValue = LFtoGUITranlsator.C3Translate(label, true);
                Assert.Equal(label, LFtoGUITranlsator.C3Translate(tool.C3Value.TextValue, false));
            }
            foreach (var label in new[] { "10Ω", "30Ω", "60Ω", "100Ω", "530Ω", "1050Ω", "2080Ω", "4010Ω" })
            {
                tool.R3Value.TextValue = LFtoGUITranlsator.R3Translate(label, true);
                Assert.Equal(label, LFtoGUITranlsator.R3Translate(tool.R3Value.TextValue, false));
            }
            foreach (var label in new[] { "500uA", "1.0mA", "1.5mA", "2.0mA", "2.5mA", "3.0mA", "3.5mA", "4.0mA" })
            {
                tool.CPCurrent.TextValue = LFtoGUITranlsator.CPTranslate(label, true);
                Assert.Equal(label, LFtoGUITranlsator.CPTranslate(tool.CPCurrent.TextValue, false));
            }
        }

        [Theory]
        [InlineData("100p", 100e-12)]
        [InlineData("22n", 22e-9)]
        [InlineData("500", 500)]
        [InlineData("5u", 5e-6)]
        [InlineData("2.5m", 2.5e-3)]
        [InlineData("205M", 205e6)]
        public void GetNumericValueReadsTheMetricPrefix(string text, double value)
        {
            // The comparison is exact, so "22n" must give the same double as the literal 22e-9.
            Assert.Equal(value, MetricDouble.GetNumericValue(text));
        }
    }
}
