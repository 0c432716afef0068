/*
 * Searches for a VCO frequency and divider values that produce up to six requested output
 * frequencies. Solve collects the nonzero outputs and has GetLCMs build candidate VCO values from
 * their least common multiples, moved into the VCOMin to VCOMax range. It then lets
 * AreIntegersCompatible drop candidates that the integer-divider outputs cannot share, and runs
 * AddValues on every remaining candidate once per ordering from Arrangements. AddValues keeps the
 * FrequencyValues with the lowest Likability in Solution. GetPossibleValues derives the input and
 * feedback divides, and fills DesiredInput from a fixed list while it is zero; every later call
 * reuses that input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace Sepecific6208
{
    public class FrequencyPlannerSolver
    {
        #region Construction

        /// <summary>
        /// Six output slots are created up front; a slot whose DesiredOutput is 0 counts as unused
        /// throughout the solver.
        /// </summary>
        public FrequencyPlannerSolver()
        {
            DesiredOutputs = new PlannerOutputs();
            DesiredOutputs.AddNewOutput();
            DesiredOutputs.AddNewOutput();
            DesiredOutputs.AddNewOutput();
            DesiredOutputs.AddNewOutput();
            DesiredOutputs.AddNewOutput();
            DesiredOutputs.AddNewOutput();
        }

        #endregion Construction

        #region Properties

        public FrequencyValues Favorite { get; set; }

        public double DesiredInput { get; set; }

        public PlannerOutputs DesiredOutputs { get; set; }

        /// <summary>
        /// Stays null until AddValues accepts a FrequencyValues; Solved only tests for that.
        /// </summary>
        public FrequencyValues Solution { get; set; }

        public bool Solved
        {
            get { return (Solution != null); }
        }

        #endregion Properties

        #region Public Methods

        public void AddOutput(double value, bool eightBit = true, bool isInt = false)
        {
            // Takes the first unused slot; First throws InvalidOperationException once all six
            // slots hold values.
            var output = DesiredOutputs.First(x => x.DesiredOutput == 0);
            output.DesiredOutput = value;
            output.EightBits = eightBit;
            output.IntegerOutput = isInt;
            DesiredOutputs.SortByOutputs();
        }

        public void Solve()
        {
            FrequencyValues bestSolution = null;
            // Solution is not cleared here, so a result left from an earlier call competes with
            // the new candidates inside AddValues.
            DesiredOutputs.SortByOutputs();
            var lcmChoices = new List<double>();
            DesiredOutputs.Where(x => x.DesiredOutput != 0).ToList().ForEach(x => lcmChoices.Add(x.DesiredOutput));
            // Candidates come back sorted highest first; AreIntegersCompatible removes entries
            // from this same list in place before the loops below use it.
            var lcms = GetLCMs(lcmChoices);
            if (!AreIntegersCompatible(lcms))
            {
                Utilities.ShowMessage("No VCO frequency found that can handle the outputs marked for Integer Dividers");
                return;
            }
            // One arrangement per string returned by Utilities.Permutations, and the full
            // candidate loop runs again for each one.
            var arrangements = Arrangements();
            foreach (var arrangement in arrangements)
            {
                var list = arrangement.Where(x => x.DesiredOutput != 0).ToList();
                list.ForEach(x=>lcmChoices.Add(x.DesiredOutput));
                foreach (var lcm in lcms)
                {
                    AddValues(lcm);
                    if (Solved)
                    {
                        // AddValues replaces Solution only with a lower Likability, so lower
                        // Likability is treated as better here too.
                        if (bestSolution == null || Solution.Likability < bestSolution.Likability)
                        {
                            bestSolution = Solution.Copy();
                        }
                    }
                }
            }
            if (Solved)
            {
                if (bestSolution != null && bestSolution != Solution)
                {
                    Solution = bestSolution;
                }
                return;
            }
            
            // If nothing fit, Solution stays null; the message is skipped while GlobalValues
            // reports testing.
            if (!GlobalValues.Instance.IsTesting)
            {
                Utilities.ShowMessage("No solution on this version was found that can fit these PPM requirements.  Try adjusting the PPM allowed, changing some values to \"Best PPM\", or using the alternate version");
            }
        }

        /// <summary>
        /// Only the first and last outputs marked IntegerOutput are compared, so with three or more
        /// such outputs the middle ones are not checked; fewer than two place no constraint and
        /// every candidate passes.
        /// </summary>
        public bool AreIntegersCompatible(List<double> lcms)
        {
            if (DesiredOutputs.Count(x => x.IntegerOutput) < 2)
            {
                return true;
            }

            var intOutput1 = DesiredOutputs.FirstOrDefault(x => x.IntegerOutput);
            var intOutput2 = DesiredOutputs.LastOrDefault(x => x.IntegerOutput);
            var outnum1 = 0.0;
            var outnum2 = 0.0;
            if (intOutput1 != null)
            {
                outnum1 = intOutput1.DesiredOutput;
            }
            if (intOutput2 != null)
            {
                outnum2 = intOutput2.DesiredOutput;
            }
            if (outnum1 == 225 || outnum2 == 225)
            {
                return false;
            }

            // An integer slot that is still unused places no constraint.
            if (outnum1 == 0 || outnum2 == 0)
            {
                return true;
            }

            bool compat = false;

            // Walks backwards so that Remove does not shift entries not yet visited. Example: lcms
            // {600, 500} with integer outputs 100 and 150: 500 gives 5 and 3.33, so it is removed;
            // 600 gives 6 and 4, so it is kept; the result is true.
            for (int x = lcms.Count - 1; x >= 0; x--)
            {
                double lcm = lcms[x];
                double check1 = lcm / outnum1;
                double check2 = lcm / outnum2;
                // Once one candidate divides evenly, compat stays true; every candidate that does
                // not divide evenly is removed.
                bool fits = check1 == Math.Floor(check1) && check2 == Math.Floor(check2);
                compat = compat || fits;
                if (!fits)
                {
                    lcms.Remove(lcm);
                }
            }

            return compat;
        }
        #endregion

        #region Private Methods

        #region Solution methods

        /// <summary>
        /// Builds VCO candidates in three steps. It starts with the LCM of all outputs, then
        /// repeatedly drops the number that RemoveWorstLCMNumber picks (given the two integer
        /// outputs) and takes the LCM of the rest. If exactly two numbers are left, each of them is
        /// also used alone. Every value goes through MoveLCM, and duplicates are skipped. The
        /// caller's list is shrunk in place.
        /// </summary>
        private List<double> GetLCMs(List<double> list)
        {
            var lcms = new List<double>();
            var output1 = DesiredOutputs.FirstOrDefault(x=>x.IntegerOutput);
            var output2 = DesiredOutputs.LastOrDefault(x=>x.IntegerOutput);
            double outnum1 = 0.0;
            double outnum2 = 0.0;
            if (output1 != null)
            {
                outnum1 = output1.DesiredOutput;
            }
            if (output2 != null)
            {
                outnum2 = output2.DesiredOutput;
            }
            // -1 marks that no LCM was found; AddValues checks for the same marker.
            var lcm = Utilities.lcm(list);
            if (lcm != -1)
            {
                var tempLCMs = MoveLCM(lcm);
                tempLCMs.ForEach(x =>
                                     {
                                         if (!lcms.Contains(x))
                                         {
                                             lcms.Add(x);
                                         }
                                     });
            }
            // Stops when two or fewer numbers remain, when all remaining numbers are equal, or
            // when nothing more can be removed.
            while (list.Count > 2 && list.Any(x => x != list.First()))
            {
                if (!Utilities.RemoveWorstLCMNumber(list, outnum1, outnum2))
                {
                    break;
                }

                lcm = Utilities.lcm(list);
                if (lcm != -1)
                {
                    var tempLCMs = MoveLCM(lcm);
                    tempLCMs.ForEach(x =>
                                         {
                                             if (!lcms.Contains(x))
                                             {
                                                 lcms.Add(x);
                                             }
                                         });
                }
            }

            if (list.Count == 2)
            {
                foreach (double x in list)
                {
                    var additionsToLcms = MoveLCM(x);
                    additionsToLcms.ForEach(y =>
                                                {
                                                    if (!lcms.Contains(y))
                                                    {
                                                        lcms.Add(y);
                                                    }
                                                });
                }
            }

            lcms.Sort();// order from Hi to Lo.
            lcms.Reverse();

            return lcms;
        }

        private List<PlannerOutputs> Arrangements()
        {
            var anagram = "";
            // Joins the SortingKey of each used output into one string, so its permutations name
            // every ordering for SortByArranged.
            DesiredOutputs.Where(y => y.DesiredOutput != 0).ToList().ForEach(x => anagram += x.SortingKey);
            var sortKeys = Utilities.Permutations(anagram, "");
            var arrangements = new List<PlannerOutputs>();
            foreach (var sortKey in sortKeys)
            {
                arrangements.Add(DesiredOutputs.SortByArranged(sortKey));
            }
            return arrangements;
        }
        #endregion

        #region VCO methods

        /// <summary>
        /// Tries psa and psb each from 4 to 6, nine pairs in all. GetPossibleValues depends only on
        /// vco and psa, so a null result ends the psb loop and moves on to the next psa. Returns
        /// true only when the best pair beats the current Solution.
        /// </summary>
        private bool AddValues(double vco)
        {
            if (vco == -1) //lcm couldn't be found
            {
                return false;
            }

            FrequencyValues temp = null;

            for (var psa = 4; psa < 7; psa++)
            {
                for (var psb = 4; psb < 7; psb++)
                {
                    var tempSolution = GetPossibleValues((decimal)vco, psa);

                    if (tempSolution == null)
                    {
                        break;
                    }

                    tempSolution.PSBDivide = psb;

                    DesiredOutputs.Reset();
                    if (tempSolution.AddOutputs(DesiredOutputs.Where(x => x.DesiredOutput != 0).ToList()))
                    {
                        if (temp == null || tempSolution.Likability < temp.Likability)
                        {
                            temp = tempSolution.Copy();
                        }
                    }
                }
            }

            if (temp != null)
            {
                if (!Solved || temp.Likability < Solution.Likability)
                {
                    Solution = temp;
                    return true;
                }
            }
            return false;
        }

        bool InVCORange(double valueToCheck)
        {
            var inRange = true;

            // Both bounds are inclusive.
            inRange = inRange && valueToCheck <= GlobalValues.Instance.VCOMax;
            inRange = inRange && valueToCheck >= GlobalValues.Instance.VCOMin;

            return inRange;
        }

        /// <summary>
        /// Moves an LCM into the VCO range and returns usable VCO values. Above VCOMax it tries
        /// inputLcm times 1/2, 1/4 and so on. Below VCOMin it steps up to the first multiple at or
        /// above VCOMin, then lists every further multiple up to VCOMax. Example: min 2000, max
        /// 2500, lcm 600 gives 2400, then 3000 is too high, so the result is {2400}. Example: lcm
        /// 9000 gives 4500, then 2250, so the result is {2250}.
        /// </summary>
        private List<double> MoveLCM(double inputLcm)
        {
            var lcms = new List<double>();

            int divideCheck = 0;
            double factor = 1;
            double addon = 0;

            var newLcm = inputLcm;

            var restartLoop = true; //very important!  Obviously, we need to see if the original LCM is usable.

            while (restartLoop)
            {
                restartLoop = false; //once ok's this, this safeguards from an infinite loop

                if (newLcm > GlobalValues.Instance.VCOMax) //you can move the lcm down.
                {
                    restartLoop = true; //still need to keep going

                    factor = factor / 2;

                    divideCheck++;
                    newLcm = inputLcm * factor;
                }
                else if (newLcm < GlobalValues.Instance.VCOMin) //you need to move the lcm up
                {
                    restartLoop = true;

                    addon = newLcm;

                    newLcm = MoveLCMUp(newLcm);
                }
                else // the value is in the range.
                {
                    // Only the first in-range value is checked with GetPossibleValues; the extra
                    // multiples added below are not checked.
                    var temp = GetPossibleValues((decimal)newLcm);

                    if (temp == null)
                    {
                        // divideCheck counts halvings, and only a rejected in-range value tests
                        // the limit, so more than 20 halvings returns an empty list.
                        if (divideCheck > 20)
                        {
                            return lcms;
                        }
                        if (newLcm >= GlobalValues.Instance.VCOMin && newLcm <= GlobalValues.Instance.VCOMax)
                        {
                            factor = factor / 2;
                            divideCheck++;
                            newLcm = inputLcm * factor;
                        }

                        restartLoop = true;
                    }
                    else
                    {
                        // addon is zero only if the value never had to move up, so a single halved
                        // or original value is returned.
                        if (addon == 0)
                        {
                            lcms.Add(newLcm);
                            return lcms;
                        }
                        while (newLcm <= GlobalValues.Instance.VCOMax)
                        {
                            lcms.Add(newLcm);
                            newLcm += addon;
                        }
                    }
                }
            }

            return lcms;
        }

        /// <summary>
        /// Returns the smallest multiple of lcm that is at least VCOMin. The floor gives the
        /// largest multiple not above min, and the loop adds lcm until min is reached. Example: lcm
        /// 600, min 2000 gives 1800, then 2400.
        /// </summary>
        private double MoveLCMUp(double lcm)
        {
            var min = GlobalValues.Instance.VCOMin;

            var temp = lcm * Math.Floor(min / lcm);

            while (temp < min)
            {
                temp += lcm;
            }

            return temp;
        }

        #endregion

        #region GetPossibleValues

        /// <summary>
        /// Returns the result for the first psa from 4 to 6 that works, so a lower psa always wins.
        /// </summary>
        private FrequencyValues GetPossibleValues(decimal potentialVCO)
        {
            for (var psa = 4; psa <= 6; psa++)
            {
                var current = GetPossibleValues(potentialVCO, psa);
                if (current != null)
                {
                    return current;
                }
            }
            return null;
        }


        private FrequencyValues GetPossibleValues(decimal potentialVCO, int psa)
        {
            // Filled only while zero, so the input picked for the first VCO tried is kept for
            // later candidates and later Solve calls.
            if (DesiredInput == 0)
            {
                DesiredInput = GetPotentialInput(potentialVCO, psa);

                if (DesiredInput == 0)
                {
                    return null;
                }
            }

            long newFeedbackDivide = 0;
            long newInputDivide = 0;

            // Example: VCO 2400, input 25, psa 4 gives 24. DecimalToFraction splits the ratio into
            // a numerator, used as the feedback divide, and a denominator, used as the input
            // divide.
            decimal value = (potentialVCO / (decimal)DesiredInput) / psa;

            Utilities.DecimalToFraction(value, ref newFeedbackDivide, ref newInputDivide);

            // Accepted only when the input divide is below 16384 and PossibleFeedbackDivide, given
            // the VCO divided by psa, does not return -1.
            if (newInputDivide < 16384 && Utilities.PossibleFeedbackDivide((int)newFeedbackDivide, (double)potentialVCO / psa) != -1)
            {
                // PriInputDivide is fixed at 1; AddValues sets PSBDivide afterwards.
                return new FrequencyValues
                           {
                                PriInput = DesiredInput,
                                PSADivide = psa,
                                PriInputDivide = 1,
                                InputDivide = (int)newInputDivide,
                                PLLFeedbackDivide = (int)newFeedbackDivide,
                           };
            }
            return null;
        }

        /// <summary>
        /// Chooses the listed input whose VCO/(input × psa) fraction has the smallest numerator ×
        /// denominator product. The strict comparison means a tie keeps the earlier entry. The
        /// result is 0 only if no product falls below the starting bound, which makes
        /// GetPossibleValues return null.
        /// </summary>
        private double GetPotentialInput(decimal potentialVco, int psa)
        {
            var potentSourceInput = new List<decimal>();
            potentSourceInput.Add(10);
            potentSourceInput.Add(19.2M);
            potentSourceInput.Add(25);
            potentSourceInput.Add(25.5M);
            potentSourceInput.Add(25.5625M);
            potentSourceInput.Add(29.44M);
            potentSourceInput.Add(30.72M);
            potentSourceInput.Add(38.82M);

            double lowestProduct = 9.99999999999999E14;
            decimal bestSource = 0;

            foreach (var potentialInput in potentSourceInput)
            {
                decimal value = potentialVco / potentialInput; //feedback divide/ input freq^-1
                value /= psa;

                long numerator = 0;
                long denominator = 0;
                Utilities.DecimalToFraction(value, ref numerator, ref denominator);
                if (denominator * numerator < lowestProduct)
                {
                    lowestProduct = denominator * numerator;
                    bestSource = potentialInput;
                }
            }

            return (double)bestSource;
        }
        #endregion
        #endregion
    }
}
