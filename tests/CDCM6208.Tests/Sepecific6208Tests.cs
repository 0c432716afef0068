using System;
using System.Linq;
using Common;
using Sepecific6208;
using Xunit;

namespace CDCM6208.Tests
{
    public class Sepecific6208Tests : IDisposable
    {
        public Sepecific6208Tests()
        {
            GlobalValues.Instance.IsTesting = true;
        }

        public void Dispose()
        {
            GlobalValues.Instance.IsTesting = false;
            GlobalValues.Instance.IsVersion1 = false;
        }

        private static FrequencyPlannerSolver Solve(bool version1, double input, params double[] outputs)
        {
            GlobalValues.Instance.IsVersion1 = version1;
            var planner = new FrequencyPlannerSolver();
            planner.DesiredInput = input;
            foreach (double output in outputs)
            {
                planner.AddOutput(output);
            }
            planner.Solve();
            return planner;
        }

        [Fact]
        public void PlanOnVersion2PlacesEveryOutputWithinItsPPM()
        {
            var planner = Solve(false, 25, 100, 122.88, 156.25);

            Assert.True(planner.Solved);
            double vco = planner.Solution.VCOValue;
            Assert.InRange(vco, 2940, 3130);
            var outputs = planner.Solution.Outputs();
            foreach (var wanted in planner.DesiredOutputs.Where(x => x.DesiredOutput != 0))
            {
                Assert.Contains(outputs, x => Math.Abs(Utilities.GetPPMError(wanted.DesiredOutput, x)) <= wanted.AllowedPPM);
            }
        }

        [Fact]
        public void PlanOnVersion1KeepsTheVCOInVersion1Range()
        {
            var planner = Solve(true, 25, 100);

            Assert.True(planner.Solved);
            Assert.InRange(planner.Solution.VCOValue, 2390, 2550);
        }

        [Fact]
        public void ImpossiblePlanIsNotSolved()
        {
            var planner = Solve(false, 10, 1000000);

            Assert.False(planner.Solved);
        }
    }
}
