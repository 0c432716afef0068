/*
 * Checks one behaviour per test across the shared helpers: the fractional divider solver, how a
 * register bit picks its value, the bit view model's refill, the binary and fraction conversions,
 * the PPM error, a planner output's divides, the pausible collection and lcm. The reserved-bit
 * test writes the shared TI-mode flag and resets it to false in a finally block, so a failed
 * assert cannot leave the mode on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.ViewModel;
using Xunit;

// The tests share the GlobalValues singleton (TI mode, chip version), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CDCM6208.Tests
{
    public class CommonTests
    {
        [Fact]
        public void IntegerRatioTurnsTheFractionalDividerOff()
        {
            var solver = new FractionalDividerSolver();
            // 750 / 150 = 5 exactly, so there is no fractional part and the solver is expected to
            // turn the fractional divider off with a total divide of 5.
            solver.InputMegahertz = 750;
            solver.DesiredOutput = 150;

            Assert.True(solver.FractionalDividerOff);
            Assert.Equal(5, solver.TotalDivide);
            Assert.Equal(150, solver.Output);

            // The predivide list then offers only "off", and choosing it keeps the integer divide.
            solver.SelectedPredivide = solver.Predivides.Single();
            Assert.Equal(150, solver.Output);
        }

        [Fact]
        public void FractionalRatioIsSolvedWithinTheAllowedPPM()
        {
            var solver = new FractionalDividerSolver();
            solver.InputMegahertz = 750;
            // 750 / 122.88 is about 6.1035, so the fractional divider is needed; any divide the
            // solver picks passes as long as its output is within AllowedPPM of 122.88.
            solver.DesiredOutput = 122.88;

            Assert.False(solver.FractionalDividerOff);
            Assert.NotEqual(0, solver.TotalDivide);
            Assert.True(Math.Abs(Utilities.GetPPMError(122.88, solver.Output)) <= solver.AllowedPPM);
        }

        [Fact]
        public void RatioUnderTwoSolvesNothing()
        {
            var solver = new FractionalDividerSolver();
            solver.InputMegahertz = 100;
            // 100 / 60 is about 1.67, below 2, and the solver reports this with a TotalDivide and
            // Output of 0 instead of throwing.
            solver.DesiredOutput = 60;

            Assert.Equal(0, solver.TotalDivide);
            Assert.Equal(0, solver.Output);
        }

        [Fact]
        public void UserValueWinsOverBoardValueWhichWinsOverDefault()
        {
            // Traces the order of sources: the default true, then a board read of false over it,
            // then the user's text "True" over that.
            var bit = new RegisterBit() { DefaultValue = true };
            Assert.True(bit.Value);

            bit.ReadInValue(false);
            Assert.False(bit.Value);

            bit.SetValue("True");
            Assert.True(bit.Value);

            // A board read drops the pending user value.
            bit.ReadInValue(false);
            Assert.False(bit.Value);
        }

        [Fact]
        public void ReservedBitIsEditableOnlyInTIMode()
        {
            // With TI mode off, neither a user set nor a board read of true moves this bit off
            // false; with TI mode on, a user set does.
            var bit = new DefaultBit(3);
            try
            {
                GlobalValues.Instance.IsInTIMode = false;
                bit.SetValue(true);
                bit.ReadInValue(true);
                Assert.False(bit.Value);

                GlobalValues.Instance.IsInTIMode = true;
                bit.SetValue(true);
                Assert.True(bit.Value);
            }
            finally
            {
                GlobalValues.Instance.IsInTIMode = false;
            }
        }

        [Fact]
        public void ChangeBitsRefillsTheBoundCollection()
        {
            var first = new List<IRegisterBitThing> { new RegisterBit() { BitNumber = 1 } };
            var second = new List<IRegisterBitThing> { new RegisterBit() { BitNumber = 7 }, new RegisterBit() { BitNumber = 6 } };
            var viewModel = new RegisterBitsViewModel("5", first, () => { }, () => { });
            // ChangeBits must refill this same collection rather than swap in a new one, since a
            // binding that holds the old reference would keep showing the first list; Same checks
            // identity and Equal checks the new bits in their given order, 7 then 6.
            var bound = viewModel.RegisterBits;

            viewModel.ChangeBits(second);

            Assert.Same(bound, viewModel.RegisterBits);
            Assert.Equal(second, bound);
        }

        [Fact]
        public void NineteenBitFractionRoundTrips()
        {
            string bits = Utilities.DecimalToBinary(0.3, 19);

            // Nineteen fraction bits come back as a 20-character string, one more than the bit
            // count, and reading it back must land within 2^-21 of 0.3.
            Assert.Equal(20, bits.Length);
            Assert.True(Math.Abs(Utilities.BinaryToDecimal(bits) - 0.3) <= Math.Pow(2, -21));
        }

        [Fact]
        public void DecimalToFractionFindsTheSmallestFraction()
        {
            long numerator = 0;
            long denominator = 0;
            // 3.75 is returned in lowest terms as 15/4, and a whole number such as 4 gives the
            // denominator 1.
            Utilities.DecimalToFraction(3.75m, ref numerator, ref denominator);
            Assert.Equal(15, numerator);
            Assert.Equal(4, denominator);

            Utilities.DecimalToFraction(4m, ref numerator, ref denominator);
            Assert.Equal(4, numerator);
            Assert.Equal(1, denominator);
        }

        [Fact]
        public void PPMErrorIsRelativeToTheActualValueAndGuardsZero()
        {
            // With desired 100.01 and actual 100, (100 − 100.01) / 100 × 1e6 = −100; dividing by
            // 100.01 would give about −99.99 and fail at six places. A zero on either side gives
            // 0.
            Assert.Equal(-100, Utilities.GetPPMError(100.01, 100), 6);
            Assert.Equal(0, Utilities.GetPPMError(0, 100));
            Assert.Equal(0, Utilities.GetPPMError(100, 0));
        }

        [Fact]
        public void PotentialDividesKeepTheVCOInRange()
        {
            var output = new FreqPlannerOutput(100);
            var divides = output.GetPotentialDivides();

            // For a 100 MHz output, every pair offered, multiplied together and by 100, must fall
            // inside the VCO range held in GlobalValues.
            Assert.NotEmpty(divides);
            Assert.All(divides, x => Assert.InRange(100.0 * x.Key * x.Value, GlobalValues.Instance.VCOMin, GlobalValues.Instance.VCOMax));
        }

        [Fact]
        public void PausedCollectionReplaysEveryChangeWhenResumed()
        {
            var collection = new PausibleObservableCollection<int>();
            int changes = 0;
            collection.CollectionChanged += (sender, args) => changes++;

            // While paused, the three adds raise no event; unpausing raises one event per held
            // change, not a single reset.
            collection.IsBindingPaused = true;
            collection.Add(1);
            collection.Add(2);
            collection.Add(3);
            Assert.Equal(0, changes);

            collection.IsBindingPaused = false;
            Assert.Equal(3, changes);
        }

        [Fact]
        public void LcmOfTheOutputs()
        {
            // 100 = 2²·5² and 125 = 5³, so the least common multiple is 2²·5³ = 500; an empty list
            // gives 0.
            Assert.Equal(500, Utilities.lcm(new List<double> { 100, 125 }));
            Assert.Equal(0, Utilities.lcm(new List<double>()));
        }
    }
}
