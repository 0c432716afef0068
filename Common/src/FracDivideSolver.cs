/*
 * Finds divider settings that bring an input frequency to a desired output and writes them into
 * the given bit groups. Setting InputMegahertz or DesiredOutput reruns Solve, which takes the
 * integer path in CheckForInt for whole ratios or otherwise fills _PossibleChoices in
 * GetPossibleValues and writes the first entry through SaveValues. _PossibleChoices maps each
 * fractional divide to its predivide, and SelectedPredivide lets a binding pick another entry
 * listed by Predivides. Output, TotalDivide and PPMError are computed on each read.
 */
using Common.ViewModel;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class FracDivideSolver : ViewModelBase
    {
        //These are the actual values from the registerbits
        private int _Predivide = 0;

        private int _IntDivide = 0;

        private double _FracDivide = 0;

        //The BitGroups of the actual values
        private BitGroup PredivideGroup;

        private BitGroup IntegerGroup;

        private BitGroup FractionalGroup;

        //The EnableBit for the fractionalDivide
        private RegisterBit EnableBit;

        /// <summary>
        /// Register writes happen only when fractionalGroup is not null, and then the other groups
        /// and enableBit are used unchecked, so they must be given as well.
        /// </summary>
        public FracDivideSolver(BitGroup integerGroup, BitGroup fractionalGroup, BitGroup preDivideGroup, RegisterBit enableBit)
        {
            IntegerGroup = integerGroup;
            FractionalGroup = fractionalGroup;
            PredivideGroup = preDivideGroup;
            EnableBit = enableBit;
        }

        private bool _FractionalDividerOff = false;

        #region user inputted values

        private double _InputMegahertz;

        public double InputMegahertz
        {
            get
            {
                return _InputMegahertz;
            }
            set
            {
                _InputMegahertz = value;
                Solve();

            }
        }

        private double _DesiredOutput;

        public double DesiredOutput
        {
            get
            {
                return _DesiredOutput;
            }
            set
            {
                _DesiredOutput = value;
                Solve();
            }
        }

        #endregion

        public double Output
        {
            get
            {
                // Before any solve _Predivide is 0 with the divider flagged on, so TotalDivide is
                // 0 and Output reads 0 instead of dividing by zero.
                if (TotalDivide == 0)
                {
                    return 0;
                }
                return _InputMegahertz / TotalDivide;
            }
        }

        public void Refresh()
        {
            Solve();
        }

        public string PPMError
        {
            get
            {
                if (Output == 0 || _DesiredOutput == 0)
                {
                    return "-";
                }

                double PPMError = 0;

                // The error is relative to the achieved output, in parts per million: 100.001
                // against a desired 100 gives about 10, and results beyond ±500 come back as text.
                PPMError = Output - _DesiredOutput;
                PPMError /= Output;
                PPMError = Math.Round((PPMError) * 1000000, 6);
                if (PPMError > 500)
                {
                    return "> 500";
                }
                else if (PPMError < - 500)
                {
                    return "< -500";
                }
                return PPMError.ToString();
            }
        }

        public string Predivide
        {
            get
            {
                if (_FractionalDividerOff)
                {
                    return "";
                }
                return _Predivide.ToString();
            }
        }

        public double Divide
        {
            get
            {
                return _IntDivide + _FracDivide;
            }
        }

        public double TotalDivide
        {
            get
            {
                if (_FractionalDividerOff)
                {
                    return _IntDivide;
                }
                return _Predivide * Divide;
            }
        }

        #region default WPF binding

        private Dictionary<double, int> _PossibleChoices = new Dictionary<double,int>();
        public List<string> Predivides
        {
            get
            {
                List<string> answers = new List<string>();
                foreach(KeyValuePair<double,int> value in _PossibleChoices)
                {
                    answers.Add(value.Value.ToString());
                }

                return answers;
            }
           
        }

        private int _SelectedPredivide;
        public string SelectedPredivide
        {
            get
            {
                if (_FractionalDividerOff)
                {
                    return "";
                }
                return _SelectedPredivide.ToString();
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                // int.Parse throws on non-integer text and First throws if no stored choice has
                // this predivide, so the value must come from Predivides.
                _SelectedPredivide = int.Parse(value);

                SaveValues(_PossibleChoices.First(x => x.Value == _SelectedPredivide));

                RaisePropertyChanged("Divide");
                RaisePropertyChanged("Predivide");
                RaisePropertyChanged("PPMError");

            }
        }

        #endregion

        #region Values to change stuff
        /// <summary>
        /// Methods that solves the possible divides to give the user the desired input
        /// </summary>
        private void Solve()
        {
            if (InputMegahertz == 0 || DesiredOutput == 0)
            {
                return;
            }

            // A ratio of exactly 1 goes on to the integer path; any other ratio below 2 is refused
            // with a message and the registers keep their values.
            double needIntegerAmount = (InputMegahertz / (DesiredOutput));
            if(needIntegerAmount < 2 && needIntegerAmount != 1)
            {
                Utilities.ShowMessage("This DesiredOutput (" + DesiredOutput + ") is not possible with the current settings");
                return;
            }

            _FractionalDividerOff = false;

            if (!CheckForInt(needIntegerAmount))
            {
                GetPossibleValues(needIntegerAmount);
                if (_PossibleChoices.Count == 0)
                {
                    Utilities.ShowMessage("This DesiredOutput (" + DesiredOutput + ") is not possible with the current settings");
                    return;
                }
                // For 1000 MHz in and 150 out the ratio is 6.667; predivides 3, 4 and 5 keep the
                // VCO within 200 to 400 and give 2.222, 1.667 and 1.333, all accepted, and the
                // first enumerated entry is saved.
                SaveValues(_PossibleChoices.FirstOrDefault());
            }

        }

        private bool CheckForInt(double fractionalDivide)
        {
            double truncated = Math.Truncate(fractionalDivide);
            // Only an exact whole ratio matches; for 4.0 the fractional divider is disabled and
            // IntegerGroup is written with 4 minus 1.
            if (truncated == fractionalDivide)
            {
                _FractionalDividerOff = true;
                _Predivide = 0;
                _IntDivide = (int)truncated;
                _FracDivide = 0;
                if (FractionalGroup != null)
                {
                    EnableBit.SetValue(false);
                    IntegerGroup.SetValue((_IntDivide - 1).ToString());
                    FractionalGroup.SetValue("0");
                    PredivideGroup.SetValue("0");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries predivides 2 through 7, dividing the input by each for the VCO check and the ratio
        /// by each for the candidate. From Solve the ratio is at least 2, so distinct predivides
        /// give distinct keys for Add.
        /// </summary>
        public void GetPossibleValues(double potentialDivide)
        {
            // List of best possible values

            _PossibleChoices.Clear();

            // Get values for possible divide
            for (int i = 2; i < 8; i++)
            {
                // Check for legitimate vco
                double vco = _InputMegahertz / i;

                // Both bounds are inclusive: 1000 MHz with predivide 5 gives exactly 200 and is
                // kept.
                if (vco < 200 || vco > 400)
                {
                    continue;
                }

                // Check for legitimate output
                double fractionalPart = potentialDivide / i;

   
                if (IsLegitimateFractionalValue(fractionalPart))
                {
                    _PossibleChoices.Add(fractionalPart, i);
                }
            }
        }

        /// <summary>
        /// Values just under 2 are refused; a fraction below 0.875 passes, and a larger one only
        /// when the integer part minus 3 leaves remainder 1. C# % keeps the sign, so 2.9 gives -1
        /// and fails while 4.9 gives 1 and passes.
        /// </summary>
        private static bool IsLegitimateFractionalValue(double fractionalDivide)
        {
            if (fractionalDivide > 1.9375 && fractionalDivide < 2)
            {
                return false;
            }

            int intPart = (int)Math.Floor(fractionalDivide);
            double decimalPart = fractionalDivide - intPart;

            if (decimalPart < 0.875)
            {
                return true;
            }
            if ((intPart - 3) % 2 == 1)
            {
                return true;
            }
            return false;
        } 
        #endregion

        /// <summary>
        /// For key 2.222 and predivide 3, IntegerGroup gets 1, PredivideGroup gets 1, and the
        /// fraction 0.222 goes to FractionalGroup as converted by Utilities.DecimalToBinary with
        /// 19.
        /// </summary>
        private void SaveValues(KeyValuePair<double,int> chosenChoice)
        {
            _SelectedPredivide = chosenChoice.Value;
            int Predivide = chosenChoice.Value;
            int IntPart = (int)Math.Floor(chosenChoice.Key);
            double FracPart = chosenChoice.Key - IntPart;

            if (FractionalGroup != null)
            {
                // Batching holds each group's register flush until the enable bit and all three
                // values are set; clearing BatchWrite then sends the writes.
                FractionalGroup.BatchWrite = true;
                IntegerGroup.BatchWrite = true;
                PredivideGroup.BatchWrite = true;

                EnableBit.SetValue(true);
                String DecimalToConvert = Utilities.DecimalToBinary(FracPart, 19);
                FractionalGroup.DirectlySetValue(DecimalToConvert);
                IntegerGroup.SetValue((IntPart-1).ToString());
                PredivideGroup.SetValue((Predivide-2).ToString());

                FractionalGroup.BatchWrite = false;
                IntegerGroup.BatchWrite = false;
                PredivideGroup.BatchWrite = false;
            }
        }

        public void OnDoubleClick()
        {
            Utilities.ShowMessage("Hi there");
        }
    }
}
