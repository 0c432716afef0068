/*
 * Holds one requested output for the frequency planner: its target frequency, PPM tolerance,
 * optimisation mode, integer-output flag, and the location and score assigned to it. IsPPMFine
 * tests a computed frequency against the tolerance. GetPotentialDivides lists divider and
 * multiplier pairs that put a multiple of the target inside the VCO range.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;

namespace Common
{
    public class FreqPlannerOutput : ViewModelBase
    {
        public int AllowedPPM { get; set; }
        public OutputLocation UsedLocation;

        private double _DesiredOutput;
        public double DesiredOutput
        {
            get { return _DesiredOutput; }
            set { _DesiredOutput = value; }
        }

        /// <summary>
        /// Run whenever IntegerOutput is set, including once from the constructor while it is still
        /// null.
        /// </summary>
        public Action IntegerFunction;
        public char SortingKey;
        public string OptimizeType
        {
            get
            {
                if (EightBits)
                    return "Best Jitter";
                else
                    return "Best PPM";
            }
            set
            {
                // "Best Jitter" maps to EightBits; any other string selects PPM optimisation.
                EightBits = value == "Best Jitter";
                RaisePropertyChanged("IsBestJitter");
            }

        }
        public bool EightBits;

        public bool IsBestJitter
        {
            get { return EightBits; }
        }

        private bool _IntegerOutput;
        public bool IntegerOutput
        {
            get { return _IntegerOutput; }
            set
            {
                _IntegerOutput = value;
                if (IntegerFunction != null)
                    IntegerFunction();
            }
        }

        bool _IntegersUsed;
        public bool IntegersUsed
        {
            get { return _IntegersUsed; }
            set
            {
                _IntegersUsed = value;
                RaisePropertyChanged("IntegersUsed");
            }
        }

        public int Likability { get; set; }

        public FreqPlannerOutput(double desiredOutput)
        {
            OptimizeType = "Best Jitter";
            IntegerOutput = false;
            IntegersUsed = true;
            Likability = 0;
            DesiredOutput = desiredOutput;
            AllowedPPM = 50;
            UsedLocation = OutputLocation.None;
        }

        /// <summary>
        /// Private fields are copied directly so the copy raises no change notices and does not
        /// fire IntegerFunction; the callback itself is shared.
        /// </summary>
        public FreqPlannerOutput Copy()
        {
            FreqPlannerOutput f = new FreqPlannerOutput(DesiredOutput);
            f.UsedLocation = UsedLocation;
            f.AllowedPPM = AllowedPPM;
            f._DesiredOutput = _DesiredOutput;
            f.Likability = Likability;
            f.EightBits = EightBits;
            f._IntegerOutput = _IntegerOutput;
            f._IntegersUsed = _IntegersUsed;
            f.IntegerFunction = IntegerFunction;

            return f;
        }

        public bool IsPPMFine(double output)
        {
            if (output == 0)
                return false;
            double PPM = Utilities.GetPPMError(_DesiredOutput, output);
            // A result of -1 from GetPPMError is treated as a failed calculation.
            if (PPM == -1)
                return false;
            if (PPM == 0)
                return true;
            else
                return Math.Abs(PPM) <= Math.Abs(AllowedPPM);
        }

        public List<KeyValuePair<int,int>> GetPotentialDivides()
        {
            List<KeyValuePair<int,int>> possible = new List<KeyValuePair<int,int>>();
            if (DesiredOutput <= 0)
                return possible;
            // Example with a target of 100 and VCO limits 2400 and 3000: multiplier 4 gives freq
            // 400, so dividers 6 and 7 (2400, 2800) are added, and 3200 ends the loop.
            for (int i = 4; i <= 6; i++)
            {
                double freq = DesiredOutput * i;
                int dividerMin =(int) Math.Ceiling(GlobalValues.Instance.VCOMin / freq);
                // Each step advances j by freq while the divider advances by one, so j stays equal
                // to divider times freq and the loop ends at the VCO limit.
                for (double j = dividerMin * freq; j <= GlobalValues.Instance.VCOMax; j += freq)
                {
                    possible.Add(new KeyValuePair<int,int>(dividerMin, i));
                    dividerMin++;
                }
            }

            return possible;
        }

        /// <summary>
        /// Clears the assignment and score but keeps the request settings.
        /// </summary>
        public void Reset()
        {
            UsedLocation = OutputLocation.None;
            Likability = 0;
        }
    }
}
