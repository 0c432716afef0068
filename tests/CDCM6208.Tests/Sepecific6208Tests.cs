/*
 * Tests the CDCM6208 frequency planner on both chip versions: the Solve helper sets the version,
 * gives a FrequencyPlannerSolver one input and some outputs, and runs it. The checks cover each
 * version's VCO range, the PPM of every placed output, plans with no answer, and a fixed
 * FrequencyValues plan that takes five outputs. The constructor and Dispose set and clear the
 * shared GlobalValues flags around each test, since xUnit builds and disposes one instance per
 * test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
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
            // Output slots left at 0 are skipped; every other wanted frequency needs some output
            // within its own AllowedPPM.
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
            // An output of 1,000,000 cannot be reached from a 10 MHz input, and the planner must
            // report it as not solved.
            var planner = Solve(false, 10, 1000000);

            Assert.False(planner.Solved);

            // 3130 is the version 2 VCO maximum, and no divider set reaches it from 25 MHz.
            var onTheLimit = Task.Run(() => Solve(false, 25, 3130));
            Assert.True(onTheLimit.Wait(TimeSpan.FromSeconds(30)));
            Assert.False(onTheLimit.Result.Solved);
        }

        [Fact]
        public void LastPassPlacesEveryOutputOnAFreeChannel()
        {
            // A fixed input and divider set, so that only AddOutputs is under test.
            var plan = new FrequencyValues() { PriInput = 25, PSADivide = 6, PSBDivide = 4, InputDivide = 1, PLLFeedbackDivide = 20 };
            var wanted = new List<FreqPlannerOutput>();
            foreach (double output in new[] { 150, 297, 48, 75, 187.5 })
            {
                wanted.Add(new FreqPlannerOutput(output));
            }

            Assert.True(plan.AddOutputs(wanted));
            var outputs = plan.Outputs();
            // Getting as many outputs as were wanted means each frequency took its own channel.
            Assert.Equal(wanted.Count, outputs.Count);
            foreach (var output in wanted)
            {
                Assert.Contains(outputs, x => output.IsPPMFine(x));
            }
        }
    }
}
