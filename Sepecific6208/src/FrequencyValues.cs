/*
 * Holds one candidate frequency plan and fits requested outputs onto its channels. Y0 and Y2 take
 * integer divides of the PSA and PSB loop values. Y4 and Y5 use fractional solvers 1 and 2 on the
 * PSA loop, and Y6 and Y7 use solvers 3 and 4 on the PSB loop. A channel counts as taken once its
 * integer divide is non-null or its solver reports a non-zero TotalDivide, and Reset frees them
 * all. Each accepted fractional fit raises Likability on both the plan and the output.
 * PlannerOutputs keeps the requested outputs with their one-letter sort keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sepecific6208
{
    public class FrequencyValues
    {
        public double PriInput { get; set; }
        /// <summary>
        /// The primary input divided by PriInputDivide, or 0 when PriInput is not positive.
        /// </summary>
        public double Input { get { return _Input; } }
        public int PriInputDivide { get; set; }
        public int? InputDivide { get; set; }
        public int? PLLFeedbackDivide { get; set; }
        /// <summary>
        /// Computes Input / InputDivide * PSADivide * PLLFeedbackDivide, and .Value throws when any
        /// of the three is null. Example: input 25, InputDivide 1, PSADivide 4 and feedback 24 give
        /// 2400.
        /// </summary>
        public double VCOValue { get { return _Input / InputDivide.Value * PSADivide.Value * PLLFeedbackDivide.Value; } }
        public int? PSADivide { get; set; }
        public int? PSBDivide { get; set; }


        /// <summary>
        /// Integer divides for Y0 (PSA loop) and Y2 (PSB loop); null means the channel is free.
        /// </summary>
        public int? IntegerDivide1 { get; set; }
        public int? IntegerDivide2 { get; set; }

        /// <summary>
        /// Record the desired frequency of the output placed on each channel; Reset leaves them as
        /// they are.
        /// </summary>
        private double DesiredY01;
        private double DesiredY23;

        private double DesiredY4;
        private double DesiredY5;
        private double DesiredY6;
        private double DesiredY7;

        /// <summary>
        /// Null when solver 1 reports a TotalDivide of 0; SolveforY4 treats a non-null value as the
        /// channel being taken. The other three follow the same rule.
        /// </summary>
        public double? FractionalDivide1
        {
            get
            {
                if (Solver1.TotalDivide == 0)
                { return null; }

                return Solver1.TotalDivide;
            }
        }
        public double? FractionalDivide2
        {
            get
            {
                if (Solver2.TotalDivide == 0)
                { return null; }

                return Solver2.TotalDivide;
            }
        }
        public double? FractionalDivide3
        {
            get
            {
                if (Solver3.TotalDivide == 0)
                { return null; }

                return Solver3.TotalDivide;
            }
        }
        public double? FractionalDivide4
        {
            get
            {
                if (Solver4.TotalDivide == 0)
                { return null; }

                return Solver4.TotalDivide;
            }
        }

        /// <summary>
        /// Reset and the Solvefor methods replace these with fresh instances, and FractionalDivide1
        /// to 4 always read whichever instance is current.
        /// </summary>
        public Common.FractionalDividerSolver Solver1 = new Common.FractionalDividerSolver();
        public Common.FractionalDividerSolver Solver2 = new Common.FractionalDividerSolver();
        public Common.FractionalDividerSolver Solver3 = new Common.FractionalDividerSolver();
        public Common.FractionalDividerSolver Solver4 = new Common.FractionalDividerSolver();

        /// <summary>
        /// SolveVariousFrac adds to this score for each accepted fractional fit, and Copy carries
        /// it over.
        /// </summary>
        public int Likability;

        /// <summary>
        /// PSADivide starts at 4 and PriInputDivide at 1; InputDivide, PLLFeedbackDivide and
        /// PSBDivide stay null until set.
        /// </summary>
        public FrequencyValues()
        {
            _Fractionless = false;
            PSADivide = 4;// byDefault
            PriInputDivide = 1;
        }

        private double _Input
        {
            get
            {
                double i = 0;
                if (PriInput > 0.0)
                {
                    i = PriInput;
                    i /= PriInputDivide;
                }

                return i;
            }
        }

        /// <summary>
        /// While true, SolveVariousFrac rejects any ratio that is not a whole number; only
        /// AddFractionless sets it.
        /// </summary>
        private bool _Fractionless;

        /// <summary>
        /// Places each output on a channel and returns true only when every output got one. The
        /// first pass takes exact integer divides only, the second accepts any in-tolerance result,
        /// and the third clears every channel and places all outputs again.
        /// </summary>
        public bool AddOutputs(List<Common.FreqPlannerOutput> outputs)
        {
            AddFractionless(outputs);

            if (outputs.Any(x => x.UsedLocation == Common.OutputLocation.None))
            {
                // Where is evaluated lazily, so each output's UsedLocation is checked just before
                // its turn, after earlier outputs in the same pass have been placed.
                foreach (Common.FreqPlannerOutput freqPlannerOutput in outputs.Where(x => x.UsedLocation == Common.OutputLocation.None))
                {
                    AddAnotherOutput(freqPlannerOutput);
                }
            }

            // A leftover output here means the integer channels were taken by earlier outputs.
            // Clearing every channel, and every output's state, before the last pass lets the
            // remaining outputs claim them.
            if (outputs.Any(x => x.UsedLocation == Common.OutputLocation.None))
            {
                Reset();
                outputs.ForEach(x => x.Reset());

                foreach (Common.FreqPlannerOutput freqPlannerOutput in outputs.Where(x => x.UsedLocation == Common.OutputLocation.None))
                {
                    AddAnotherOutput(freqPlannerOutput);
                }
            }

            return !outputs.Any(x => x.UsedLocation == Common.OutputLocation.None);
        }

        /// <summary>
        /// Runs one pass over every output with _Fractionless set, then clears it for the passes
        /// that follow.
        /// </summary>
        private void AddFractionless(IEnumerable<Common.FreqPlannerOutput> noNoneList)
        {
            // force to start with correct integers only.
            _Fractionless = true;

            foreach (Common.FreqPlannerOutput freqPlannerOutput in noNoneList)
            {
                AddAnotherOutput(freqPlannerOutput);
            }

            _Fractionless = false;
        }

        /// <summary>
        /// Tries channels in the fixed order Y0, Y2, Y4, Y5, Y6, Y7. The || short-circuits, so the
        /// first channel that accepts the output ends the search. Integer outputs never reach the
        /// fractional channels, and each attempt returns false at once when its channel is already
        /// taken.
        /// </summary>
        public bool AddAnotherOutput(Common.FreqPlannerOutput output)
        {
             if (!CanAddOutput(output))
            { return false; }

            bool isGood = false;

            isGood = isGood || SolveForY0(output);
            isGood = isGood || SolveForY2(output);

            if (output.IntegerOutput)
            { return isGood; }

            isGood = isGood || SolveforY4(output);
            isGood = isGood || SolveforY5(output);
            isGood = isGood || SolveforY6(output);
            isGood = isGood || SolveforY7(output);

            return isGood;
        }

        /// <summary>
        /// An output is rejected unless the input is positive, InputDivide and PLLFeedbackDivide
        /// are set, and the desired frequency is positive.
        /// </summary>
        private bool CanAddOutput(Common.FreqPlannerOutput output)
        {
            bool canAdd = true;

            canAdd = canAdd && _Input > 0;
            canAdd = canAdd && InputDivide != null;
            canAdd = canAdd && PLLFeedbackDivide != null;
            canAdd = canAdd && output.DesiredOutput > 0;

            return canAdd;
        }

        /// <summary>
        /// Tests whether Y0's current integer divide reproduces desiredOutput to 7 decimals;
        /// IntegerDivide1 must already be set or .Value throws.
        /// </summary>
        public bool CheckOutput(double desiredOutput)
        {
            bool isGood = false;

            double loopPSA = LoopValueA();
            double test = loopPSA / IntegerDivide1.Value;

            if (Math.Round(test, 7) == Math.Round(desiredOutput, 7))
            {
                isGood = true;
            }

            return isGood;
        }

        /// <summary>
        /// Frees all six channels; Likability and the DesiredY fields are left unchanged.
        /// </summary>
        public void Reset()
        {
            IntegerDivide1 = null;
            IntegerDivide2 = null;
            Solver1 = new Common.FractionalDividerSolver();
            Solver2 = new Common.FractionalDividerSolver();
            Solver3 = new Common.FractionalDividerSolver();
            Solver4 = new Common.FractionalDividerSolver();
        }

        private double SolveforPSAFrac(Common.FreqPlannerOutput output,
            Common.FractionalDividerSolver solver)
        {
            return SolveVariousFrac(output, solver, LoopValueA());
        }

        private double SolveforPSBFrac(Common.FreqPlannerOutput output,
            Common.FractionalDividerSolver solver)
        {
            return SolveVariousFrac(output, solver, LoopValueB());
        }

        /// <summary>
        /// The loop-to-desired ratio is rounded to 8 decimals, so floating-point noise does not
        /// hide an integer. Example: loop 600 and desired 25 give 24, which the fractionless pass
        /// accepts; desired 33.3 gives 18.01801802, which that pass rejects. Otherwise the solver
        /// is configured and its Output is checked against the output's PPM tolerance. An accepted
        /// fit adds 1 to both scores, 5 more when the fractional divider is in use and 15 more when
        /// the fraction is not short, so at most 21. Returns the ratio, or -1 on rejection.
        /// </summary>
        private double SolveVariousFrac(Common.FreqPlannerOutput output, 
            Common.FractionalDividerSolver solver, double correctLoopOutput)
        {
            double integerDivide = Math.Round(correctLoopOutput / output.DesiredOutput, 8);

            if (_Fractionless && integerDivide != Math.Floor(integerDivide))
            {
                return -1;
            }

            solver.EightBits = output.EightBits;
            solver.AllowedPPM = output.AllowedPPM;
            solver.InputMegahertz = correctLoopOutput;
            solver.DesiredOutput = output.DesiredOutput;

            if (output.IsPPMFine(solver.Output))
            {
                Likability++; output.Likability++;
                if (!solver.FractionalDividerOff)
                {
                    Likability += 5; output.Likability += 5;
                    if (!solver.IsShortFraction)
                    {
                        Likability += 15; output.Likability += 15;
                    }
                }

                return integerDivide;
            }

            return -1;
        }

        /// <summary>
        /// On rejection, the solver that SolveforPSAFrac configured is replaced with a new
        /// instance, as Reset does, and the output stays unplaced.
        /// </summary>
        private bool SolveforY4(Common.FreqPlannerOutput output)
        {
            if (FractionalDivide1 != null)
            { return false; }

            double divide = SolveforPSAFrac(output, Solver1);

            if (divide == -1)
            {
                Solver1 = new Common.FractionalDividerSolver();
                return false;
            }

            output.UsedLocation = Common.OutputLocation.Y4;
            DesiredY4 = output.DesiredOutput;

            return true;
        }

            private bool SolveforY5(Common.FreqPlannerOutput output)
        {
            if (FractionalDivide2 != null)
            { return false; }

            double divide = SolveforPSAFrac(output, Solver2);

            if (divide == -1)
            {
                Solver2 = new Common.FractionalDividerSolver();
                return false;
            }

            output.UsedLocation = Common.OutputLocation.Y5;
            DesiredY5 = output.DesiredOutput;
                
            return true;
        }
        /// <summary>
        /// Unlike Y4 and Y5, success here also needs FractionalDivide3 to be non-null and positive,
        /// because a null compares as false.
        /// </summary>
        private bool SolveforY6(Common.FreqPlannerOutput output)
        {
            if (FractionalDivide3 != null)
            { return false; }

            double divide = SolveforPSBFrac(output, Solver3);

            if (divide == -1)
            {
                Solver3 = new Common.FractionalDividerSolver();
                return false;
            }

            output.UsedLocation = Common.OutputLocation.Y6;
            DesiredY6 = output.DesiredOutput;

            return FractionalDivide3 > 0;
        }
        /// <summary>
        /// Mirrors SolveforY6, using solver 4 and channel Y7.
        /// </summary>
        private bool SolveforY7(Common.FreqPlannerOutput output)
        {
            if (FractionalDivide4 != null)
            { return false; }

            double divide = SolveforPSBFrac(output, Solver4);

            if (divide == -1)
            {
                Solver4 = new Common.FractionalDividerSolver();
                return false;
            }

            output.UsedLocation = Common.OutputLocation.Y7;
            DesiredY7 = output.DesiredOutput;
            return FractionalDivide4 > 0;
        }

        /// <summary>
        /// Picks the nearest whole divide of the PSB loop and accepts it if the result is within
        /// the output's PPM tolerance. Example: loop 400 and desired 66 give a ratio of 6.06, which
        /// rounds to 6, for 66.6667. A desired value of twice the loop or more rounds to 0 and
        /// gives an infinite result.
        /// </summary>
        private bool SolveForY2(Common.FreqPlannerOutput output)
        {
            if (IntegerDivide2 != null)
            { return false; }

            bool isGood = false;

            double loopPSB = LoopValueB();
            int possibleDivide = (int)Math.Round(loopPSB / output.DesiredOutput);
            double output2 = loopPSB / possibleDivide;

            if (output.IsPPMFine(output2))
            {
                output.UsedLocation = Common.OutputLocation.Y2;
                isGood = true;
                DesiredY23 = output.DesiredOutput;
                IntegerDivide2 = possibleDivide;
            }

            return isGood;
        }

        /// <summary>
        /// Same as SolveForY2, but on the PSA loop and claiming IntegerDivide1.
        /// </summary>
        private bool SolveForY0(Common.FreqPlannerOutput output)
        {
            if (IntegerDivide1 != null)
            { return false; }

            bool isGood = false;

            double loopPSA = LoopValueA();
            int possibleDivide = (int)Math.Round(loopPSA / output.DesiredOutput);
            double output2 = loopPSA / possibleDivide;

            if (output.IsPPMFine(output2))
            {
                output.UsedLocation = Common.OutputLocation.Y0;
                isGood = true;
                DesiredY01 = output.DesiredOutput;
                IntegerDivide1 = possibleDivide;
            }

            return isGood;
        }

        /// <summary>
        /// The VCOValue example gives 2400 / 4 = 600; PSBDivide must be set before LoopValueB is
        /// used.
        /// </summary>
        public double LoopValueA()
        {
            return VCOValue / PSADivide.Value;
        }

        public double LoopValueB()
        {
            return VCOValue / PSBDivide.Value;
        }

        /// <summary>
        /// Lists the achieved frequencies in channel order Y0, Y2, Y4, Y5, Y6, Y7, skipping free
        /// channels. Division binds tighter than ??, so ?? only unwraps a nullable result that the
        /// null checks have already made non-null.
        /// </summary>
        public List<double> Outputs()
        {
            List<double> x = new List<double>();

            if (IntegerDivide1 != null)
            { x.Add(Math.Round(LoopValueA() / IntegerDivide1 ?? 0.0, 7)); }
            if (IntegerDivide2 != null)
            { x.Add(Math.Round(LoopValueB() / IntegerDivide2 ?? 0.0, 7)); }

            if (FractionalDivide1 != null)
            { x.Add(Math.Round(LoopValueA() / FractionalDivide1 ?? 0.0, 7)); }
            if (FractionalDivide2 != null)
            { x.Add(Math.Round(LoopValueA() / FractionalDivide2 ?? 0.0, 7)); }
            if (FractionalDivide3 != null)
            { x.Add(Math.Round(LoopValueB() / FractionalDivide3 ?? 0.0, 7)); }
            if (FractionalDivide4 != null)
            { x.Add(Math.Round(LoopValueB() / FractionalDivide4 ?? 0.0, 7)); }

            return x;
        }

        /// <summary>
        /// Builds a fresh plan with its own new solvers and copies settings into them, so
        /// re-solving the copy leaves this plan's solvers untouched. PriInputDivide and the
        /// DesiredY fields keep the new instance's defaults.
        /// </summary>
        public FrequencyValues Copy()
        {
            FrequencyValues fv = new FrequencyValues();

            fv.PriInput = PriInput;
            fv.PSADivide = PSADivide;
            fv.PSBDivide = PSBDivide;
            fv.IntegerDivide1 = IntegerDivide1;
            fv.IntegerDivide2 = IntegerDivide2;

            fv.Likability = Likability;

            fv.Solver1.EightBits = Solver1.EightBits;
            fv.Solver1.AllowedPPM = Solver1.AllowedPPM;
            fv.Solver2.EightBits = Solver2.EightBits;
            fv.Solver2.AllowedPPM = Solver2.AllowedPPM;
            fv.Solver3.EightBits = Solver3.EightBits;
            fv.Solver3.AllowedPPM = Solver3.AllowedPPM;
            fv.Solver4.EightBits = Solver4.EightBits;
            fv.Solver4.AllowedPPM = Solver4.AllowedPPM;

            fv.Solver1.DesiredOutput = Solver1.DesiredOutput;
            fv.Solver1.InputMegahertz = Solver1.InputMegahertz;
            fv.Solver2.DesiredOutput = Solver2.DesiredOutput;
            fv.Solver2.InputMegahertz = Solver2.InputMegahertz;
            fv.Solver3.DesiredOutput = Solver3.DesiredOutput;
            fv.Solver3.InputMegahertz = Solver3.InputMegahertz;
            fv.Solver4.DesiredOutput = Solver4.DesiredOutput;
            fv.Solver4.InputMegahertz = Solver4.InputMegahertz;

            fv.InputDivide = InputDivide;
            fv.PLLFeedbackDivide = PLLFeedbackDivide;

            return fv;
        }
    }

    /// <summary>
    /// Holds up to six requested outputs, each stamped with a one-letter SortingKey from a through
    /// f in the order added.
    /// </summary>
    public class PlannerOutputs : List<Common.FreqPlannerOutput>
    {
        private string _Keys = "abcdef";

        /// <summary>
        /// Sorts integer outputs first, largest frequency first, then the rest smallest first; a
        /// value of 0 counts as 3000, so non-integer outputs at 0 go last. Example: integer 100
        /// maps to -100, integer 50 to -50, a fractional 25 stays 25 and 0 becomes 3000, which
        /// gives that order.
        /// </summary>
        private static int CompareFreqPlannerOutputs(Common.FreqPlannerOutput x, Common.FreqPlannerOutput y)
        {
            double valueX = x.DesiredOutput;
            double valueY = y.DesiredOutput;

            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }

                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            if (valueY == 0)
            { valueY = 3000.0; }

            if (valueX == 0)
            { valueX = 3000.0; }

            if (x.IntegerOutput)
            { valueX = 0 - valueX; }
            if (y.IntegerOutput)
            { valueY = 0 - valueY; }

            return valueX.CompareTo(valueY);
        }

        /// <summary>
        /// Clears only each output's UsedLocation; sort keys and desired values stay.
        /// </summary>
        public void Reset()
        {
            ForEach(x => x.UsedLocation = Common.OutputLocation.None);
        }

        public void SortByOutputs()
        {
            Sort(CompareFreqPlannerOutputs);
        }

        /// <summary>
        /// Each character of sorter picks the first output with that key and adds a copy, so the
        /// result follows sorter's order, and First throws when a key is missing. AddFPO rekeys the
        /// copies in their new order, so sorter "cab" yields keys a, b, c.
        /// </summary>
        public PlannerOutputs SortByArranged(string sorter)
        {
            PlannerOutputs pOs = new PlannerOutputs();

            foreach (char key in sorter)
            {
                pOs.AddFPO(this.First(x => x.SortingKey == key).Copy());
            }

            return pOs;
        }

        /// <summary>
        /// New outputs start with a desired value of 0 and carry IntegersFunction as their
        /// IntegerFunction.
        /// </summary>
        public void AddNewOutput()
        {
            Common.FreqPlannerOutput newFreqOutput = new Common.FreqPlannerOutput(0);
            newFreqOutput.IntegerFunction = IntegersFunction;

            AddFPO(newFreqOutput);
        }

        /// <summary>
        /// Ignored once six outputs are held; each added output consumes the next unused letter,
        /// and letters are never returned to the pool.
        /// </summary>
        public void AddFPO(Common.FreqPlannerOutput fpo)
        {
            if (Count == 6)
            {
                return;
            }

            Add(fpo);
            fpo.SortingKey = _Keys[0];
            _Keys = _Keys.Substring(1);
        }

        /// <summary>
        /// With exactly two integer outputs, only those two get IntegersUsed set to true; any other
        /// count sets it true on every output. Example: three outputs with one integer flag leave
        /// all three true.
        /// </summary>
        public void IntegersFunction()
        {
            int totalUsed = 0;
            ForEach(x =>
            {
                if (x.IntegerOutput)
                {
                    totalUsed++;
                }
            });

            if (totalUsed == 2)
            {
                ForEach(x => x.IntegersUsed = x.IntegerOutput);
            }
            else
            {
                ForEach(x => x.IntegersUsed = true);
            }
        }
    }
}
