/*
 * Finds a divide, made of an integer part plus a 19-bit binary fraction, and a predivide that turn
 * an input frequency into a desired output within an allowed PPM error. When an integer divide is
 * close enough, it uses that instead. Setting the input, the target or EightBits runs Solve. Solve
 * tries the integer path through CheckForInt; otherwise GetPossibleValues collects candidates per
 * predivide, ShortenFraction can trim their fractions, and SaveValues stores the first one. With
 * the register constructor, results are written into the integer, fractional and predivide bit
 * groups and the enable bit, and the read-back properties decode them. With the parameterless
 * constructor, results stay in the candidate dictionary and _TestingSolution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;


namespace Common
{
    /// <summary>
    /// The main brains of the fractional divider. 
    /// Inputs: The Input MHz, whether or not it is 8bits, the desired output
    /// Outputs: The predivide used, the integer value used, the binary fraction used, the output, and PPM error.
    /// Notes on how to use: There are two ways this class can be used. The first way is a backend way that is useful for the frequency planner,
    /// in such that a relay command cannot be set. This is a the most simple way, as it only requires looking at the outputs after the inputs are supplied.
    /// The second way involves passing in the register groups and putting the fraction into a register.
    /// </summary>
    public class FractionalDividerSolver : ViewModelBase
    {
        #region DataMembers

        /// <summary>
        /// Candidates keyed by the divide per predivide (integer plus fraction), each valued by its
        /// predivide; readers treat the first entry as the chosen one.
        /// </summary>
        private Dictionary<double, int> _PossibleChoices = new Dictionary<double, int>();
        bool _EightBits;
        bool _FractionalDividerOff;
        bool _CanWrite;
        /// <summary>
        /// _ClosePPM and _CloseOption hold the best candidate that missed the tolerance and its
        /// error; Solve falls back on it when nothing passes, and a _ClosePPM of 0 means none has
        /// been found.
        /// </summary>
        double _ClosePPM;
        KeyValuePair<double, int> _CloseOption;
        double _AllowedPPM;
        double _DesiredOutput;
        /// <summary>
        /// Total divide (divide times predivide, or the integer divide) kept instead of register
        /// writes when the solver cannot write.
        /// </summary>
        double _TestingSolution;
        double _InputMegahertz;
        /// <summary>
        /// Added to the bit count that NumberOfBits derives from the fraction group.
        /// </summary>
        public int NumberOfBitsOffset = 0;
        int _SelectedPredivide;
        string _BinaryValue;
        IFractionalSettingsRegister _Register;
        /// <summary>
        /// Callback run after EightBits changes, and after AllowedPPM changes on a writable solver.
        /// </summary>
        public Action RPC;

        /// <summary>
        /// Only the register constructor sets these four; the parameterless constructor leaves them
        /// null, so members touching them need the writable mode.
        /// </summary>
        private BitGroup PredivideGroup;
        private BitGroup IntegerGroup;
        private BitGroup FractionalGroup;
        private RegisterBit EnableBit;
        #endregion

        #region SpecialPropertyBearingData

        public int NumberOfBits
        {
            get
            {
                //strip off the end 0s to find out the true number of bits used
                string val = FractionalGroup.BinaryValue;
                // Example: "1010000" has its last 1 at index 2, giving 3 bits plus
                // NumberOfBitsOffset; a fraction with no 1s counts as just the offset.
                int end = val.LastIndexOf('1') +1 + NumberOfBitsOffset;
                return end;
            }
        }

        bool _DontSolve;
        /// <summary>
        /// While true, Solve returns at once; setting DesiredOutput clears it.
        /// </summary>
        public bool DontSolve
        {
            get { return _DontSolve; }
            set { _DontSolve = value; }
        }
        public bool IsEnabled
        {
            get
            {
                return EnableBit.Value;
            }
        }

        public RelayCommand DoubleClickCommand { get; set; }

        public bool FractionalDividerOff
        {
            get
            {
                return _FractionalDividerOff;
            }
        }
        public double InputMegahertz
        {
            get { return _InputMegahertz; }
            set 
            {
                if (_InputMegahertz != value)
                    Reset();
                _InputMegahertz = value;
                // A writable solver re-reads the enable bit, since a cleared enable bit is how
                // SetIntegerDivide marks an integer divide.
                if(_CanWrite)
                    _FractionalDividerOff = !EnableBit.Value; 
                Solve(); 
            }
        }

        /// <summary>
        /// Forgets the best out-of-tolerance candidate so Solve cannot fall back on one found for
        /// an older input or target.
        /// </summary>
        public void Reset()
        {
            _CloseOption = new KeyValuePair<double, int>();
            _ClosePPM = 0;
        }
        public double DesiredOutput
        {
            get
            {
                return _DesiredOutput;
            }
            set
            {
                if (_DesiredOutput != value)
                    Reset();
                _DesiredOutput = value;
                DontSolve = false;
                //gives us a place to stand if we are in YA mode
                if (value != 0 && _Register != null && _Register.OutputChannelType == "Disable")
                    _Register.OutputChannelType = "Enable";
                Solve();
            }
        }
        public double Output
        {
            get
            {
                // Guards the division when nothing has been solved yet.
                if (TotalDivide == 0)
                    return 0;
                
                return _InputMegahertz / this.TotalDivide;
            }
        }

        /// <summary>
        /// Calculates the PPM error based off the last output computed
        /// </summary>
        public double PPMError
        {
            get
            {
                return Utilities.GetPPMError(_DesiredOutput, Output);
            }
        }
        public double Divide
        {
            get
            {
                // In integer mode the integer group holds the divide minus one, so a code of 0
                // reads as 1.
                if (_FractionalDividerOff)
                {
                    if (!_CanWrite)
                        return _TestingSolution;
                    else
                        return int.Parse(IntegerGroup.GUIValue) + 1;
                }
                double finalAnswer;
                if (_CanWrite)
                {
                    finalAnswer = double.Parse(IntegerGroup.GUIValue) + 1;
                    finalAnswer += Utilities.BinaryToDecimal(FractionalGroup.BinaryValue);
                }
                else
                {
                    // An empty dictionary yields a default pair with key 0, which is read as no
                    // result.
                    var tmp = _PossibleChoices.FirstOrDefault();
                    if (tmp.Key == 0)
                        return 0;
                    finalAnswer = tmp.Key;
                }
                return finalAnswer;
            }
        }

        /// <summary>
        /// Returns the total fractional divide
        /// </summary>
        public double TotalDivide
        {
            get
            {
                if (_FractionalDividerOff)
                {
                    if (!_CanWrite)
                        return _TestingSolution;
                    else
                        return int.Parse(IntegerGroup.GUIValue) + 1;
                }
                double finalAnswer;
                int preDivide;
                if (_CanWrite)
                {
                    finalAnswer = double.Parse(IntegerGroup.GUIValue) + 1;
                    finalAnswer += Utilities.BinaryToDecimal(FractionalGroup.BinaryValue);
                    // Predivide code 7 stands for predivide 1 and codes 0 to 4 for predivides 2 to
                    // 6, matching the encoding in SaveValues; e.g. code 1 gives 3.
                    preDivide = int.Parse(PredivideGroup.GUIValue) + 2;
                    if (preDivide == 9)
                        preDivide = 1;
                }
                else
                {
                    if (_PossibleChoices.Count == 0)
                        return 0;
                    var tmp = _PossibleChoices.FirstOrDefault();
                    if (tmp.Key == 0)
                        return 0;
                    preDivide = tmp.Value;
                    finalAnswer = tmp.Key;
                }

                // Example: integer code 4 with fraction bits "1" gives 4+1+0.5 = 5.5, times
                // predivide 3, a total divide of 16.5.
                return preDivide * finalAnswer;
            }
        }

        /// <summary>
        /// Returns all possible predivides, will only return one possible predivide for the GUI
        /// </summary>
        public List<string> Predivides
        {
            get
            {
                List<string> predivides = new List<string>();
                foreach (var v in _PossibleChoices)
                {
                    predivides.Add(v.Value.ToString());
                }
                //because we are taking in input of 0 for the fractional off, it doesnt actually return anything...
                if (_FractionalDividerOff)
                {
                    predivides.Clear();
                    predivides.Add("off");
                }
                return predivides;
            }
        }

        /// <summary>
        /// Gets and sets the current predivides it is SUPPOSED to be using.
        /// </summary>
        public string SelectedPredivide
        {
            get
            {
                if (_FractionalDividerOff)
                    return "off";
                return _SelectedPredivide.ToString();
            }
            set
            {
                // The "off" entry stands for the integer divide, which has no predivide to set.
                if (value == null || value == "off")
                    return;
                _SelectedPredivide = int.Parse(value);
                // First throws if no candidate uses the chosen predivide.
                KeyValuePair<double, int> closestV = _PossibleChoices.First(x => x.Value == _SelectedPredivide);
                SaveValues(closestV.Key, closestV.Value);
                RaisePropertyChanged("Divide");
                RaisePropertyChanged("SelectedPredivide");
                RaisePropertyChanged("PPMError");
            }
        }

        #endregion

        #region Private Methods

        //used to calculate and save the closest frac divide possible with the given parameters
        private void Solve()
        {
            // Nothing is solved until both frequencies are set.
            if (InputMegahertz == 0 || DesiredOutput == 0 || DontSolve)
                return;
            if (DesiredOutput == 0 && Output != 0)
            {
                GetPossibleValues(InputMegahertz / Math.Round(Output, 2));
                return;
            }
            double fractionalDivide = InputMegahertz / DesiredOutput;
            // A divide below 2, other than exactly 1, cannot be built, so the previous result is
            // left in place.
            if (fractionalDivide < 2 && fractionalDivide != 1)
                return;
            _FractionalDividerOff = false;
            // An integer divide that is close enough is used directly; CheckForInt writes it and
            // the fraction search is skipped.
            if(!CheckForInt(fractionalDivide))
            {
                GetPossibleValues(fractionalDivide);
                    // When no predivide is in range or no fraction is tolerable, a writable solver
                    // tells the user and clears the near-miss error.
                    if (_PossibleChoices.Count == 0 && _CanWrite)
                    {
                        string message = "It is not possible to achieve the desired output (" + DesiredOutput + ") with an input of " + InputMegahertz;
                        Utilities.ShowMessage(message);
                        _ClosePPM = 0;
                        return;
                    }
                    KeyValuePair<double, int> selected = _PossibleChoices.FirstOrDefault();
                    // A Value of 0 is the default pair, meaning no candidate met the tolerance;
                    // the closest miss is added so readers of the dictionary see it too.
                    if (selected.Value == 0)
                    {
                        if (_ClosePPM == 0)
                            return;
                        _PossibleChoices.Add(_CloseOption.Key,_CloseOption.Value);
                        selected = _CloseOption;
                    }
                    SaveValues(selected.Key, selected.Value);
            }
            // Trims the stored candidates' fractions only when EightBits is set.
            ShortenFraction();
            RaisePropertyChanged("NumberOfBits");
        }
        
        private bool CheckForInt(double fractionalDivide)
        {
            // Rounding to 12 places absorbs floating-point noise, so 10.0000000000001 counts as
            // 10.
            double cleanedFraction = Math.Round(fractionalDivide, 12);
            double trueFraction = Math.Truncate(cleanedFraction);
            // Also accepts the truncated divide when the output it gives is within AllowedPPM,
            // e.g. 7 for a computed divide of 7.0000001.
            if (trueFraction == cleanedFraction || Utilities.GetPPMError(_DesiredOutput,(InputMegahertz/trueFraction)) < AllowedPPM)
            {
                // Switching to integer mode empties the candidates and marks the divider off,
                // including when called from inside GetPossibleValues.
                _PossibleChoices.Clear();
                _FractionalDividerOff = true;
                if(_CanWrite)
                    SetIntegerDivide(trueFraction-1);
                else
                    _TestingSolution = trueFraction;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The caller passes the divide minus one; the enable bit is cleared and the fraction and
        /// predivide codes are zeroed, which the read-back properties treat as integer mode.
        /// </summary>
        public void SetIntegerDivide(double i)
        {
            EnableBit.SetValue(false);
            IntegerGroup.SetValue(i.ToString());
            FractionalGroup.SetValue("0");
            PredivideGroup.SetValue("0");
        }

        /// <summary>
        /// Finds the potential values for the fractional divide.
        /// </summary>
        /// <param name="potentialDivide"></param>
        public void GetPossibleValues(double potentialDivide)
        {
            _PossibleChoices.Clear();
            // Predivides 2 to 6 (1 to 6 in TI mode) are tried, keeping those that bring the input
            // to between 200 and 400 (800 in TI mode); an input of 1000 leaves 3, 4 and 5.
            int prelimit = 2;
            if (GlobalValues.Instance.IsInTIMode)
                prelimit = 1;
            while (prelimit < 7)
            {
                double tmpDiv = _InputMegahertz / prelimit;
                int low = 400;
                if (GlobalValues.Instance.IsInTIMode)
                    low = 800;
                if (!(tmpDiv < 200 || tmpDiv > low))
                {
                    double preCalc = potentialDivide / prelimit;
                    if (IsLegitimateFractionalValue(preCalc))
                    {
                        int tmp = (int)Math.Floor(preCalc);
                        double value = preCalc - tmp;
                        // The rounding step is 2^-20, one bit finer than FractionLength; e.g. 0.3
                        // becomes round(0.3 × 1048576) / 1048576 = 314573/1048576.
                        double smallest = 1 / (Math.Pow(2, FractionLength + 1));
                        double final = Math.Round(value / smallest) * smallest;
                        final += tmp;

                        double output = _InputMegahertz / prelimit / final;
                        double PPM = Math.Abs(Utilities.GetPPMError(_DesiredOutput, output));
                        if (AllowedPPM >= PPM)
                        {
                            // Rechecks the rounded total as an integer divide, which can switch
                            // the solver to integer mode instead of adding the candidate.
                            if (!CheckForInt(final * prelimit))
                                _PossibleChoices.Add(final, prelimit);
                        }
                        else if (_ClosePPM == 0 || PPM < _ClosePPM)
                        {
                            _ClosePPM = PPM;
                            _CloseOption = new KeyValuePair<double, int>(final, prelimit);
                        }
                    }
                }
                prelimit++;
            }
            ShortenFraction();
        }

        /// <summary>
        /// Sometimes, the highly accurate fracture does not need to use the entire 19 bits and instead can make do with less.
        /// This function will look at existing possible solutions for the fraction divider and determine a new value which
        /// is more suited to the client.
        /// </summary>
        public void ShortenFraction()
        {
            // Only active when optimising for fewer fraction bits.
            if (!EightBits)
                return;
            var tmpDictionary = new Dictionary<double, int>();
            foreach (var v in _PossibleChoices)
            {
                // Tries 0, 1, 2 and more bits and keeps the first length whose output stays within
                // AllowedPPM; a candidate that no length below 19 bits satisfies is left out.
                for(int j = 0; j < FractionLength; j++)
                {
                    double tmp = v.Key;
                    int integerPart = (int)Math.Floor(tmp);
                    tmp -= integerPart;
                    var shorterFrac = Utilities.DecimalToBinary(tmp, j);
                    double cleanedFraction = Utilities.BinaryToDecimal(shorterFrac);
                    double finalV = _InputMegahertz / v.Value / (integerPart + cleanedFraction);
                    double ppmError = Math.Abs(Utilities.GetPPMError(_DesiredOutput, finalV));
                    if (AllowedPPM >= ppmError)
                    {
                        tmpDictionary.Add(cleanedFraction + integerPart, v.Value);
                        break;
                    }
                }
            }
            // The shortened set replaces the candidates.
            _PossibleChoices.Clear();
            foreach (var v in tmpDictionary)
                _PossibleChoices.Add(v.Key, v.Value);
        }

        /// <summary>
        /// Rejects an integer part of 0, values between 1.9375 and 2, and fractions of 0.875 or
        /// more unless the integer part is even: 4.9 passes, while 5.9 and 1.9 fail.
        /// </summary>
        private static bool IsLegitimateFractionalValue(double fractionalDivide)
        {
            if (fractionalDivide > 1.9375 && fractionalDivide < 2)
                return false;
            int integerPart = (int)Math.Floor(fractionalDivide);
            if (integerPart == 0)
                return false;
            double justFrac = fractionalDivide - integerPart;
            if (justFrac < .875)
                return true;
            else
                if (Math.Abs(integerPart - 3) % 2 == 1)
                    return true;
            return false;            
        }

        private void SaveValues(double fractionalDivide, int preDivide)
        { 
            // Set before any writes so SelectedPredivide reports it in both modes.
            _SelectedPredivide = preDivide;
            int integerPart = (int)Math.Floor(fractionalDivide);
            if (_CanWrite)
            {
                // Each group is flagged for batch writing while its value is set and unflagged
                // afterwards.
                FractionalGroup.BatchWrite = true;
                IntegerGroup.BatchWrite = true;
                PredivideGroup.BatchWrite = true;
                EnableBit.SetValue(true);
                // The fraction goes in as FractionLength binary digits, and the integer group gets
                // the integer part minus one.
                _BinaryValue = Utilities.DecimalToBinary(fractionalDivide - integerPart, FractionLength);
                FractionalGroup.DirectlySetValue(_BinaryValue);
                IntegerGroup.SetValue((integerPart - 1).ToString());
                // Reverse of the decoding in TotalDivide: predivide 1 becomes code 7, and 2 to 6
                // become 0 to 4.
                if (preDivide == 1)
                    PredivideGroup.SetValue(7.ToString());
                else
                    PredivideGroup.SetValue((preDivide - 2).ToString());
                FractionalGroup.BatchWrite = false;
                IntegerGroup.BatchWrite = false;
                PredivideGroup.BatchWrite = false;
            }
            else
            {
                _BinaryValue = Utilities.DecimalToBinary(fractionalDivide - integerPart, FractionLength);
                // A non-writable solver keeps the total divide, e.g. 4.5 with predivide 3 gives
                // 13.5.
                _TestingSolution = fractionalDivide * preDivide;
            }
        }

        public void OnDoubleClick()
        {
            Utilities.ShowMessage("Hi there");
        }
        #endregion

        #region Constructors

        //this one is for commonclock register
        public FractionalDividerSolver()
        {
            _CanWrite = false;
            _BinaryValue = "";
            _AllowedPPM = 1;
        }
        //this one is for everything else
        public FractionalDividerSolver(BitGroup integerGroup, BitGroup fractionalGroup, IFractionalSettingsRegister fractionalSettingsRegister)
        {
            IntegerGroup = integerGroup;
            FractionalGroup = fractionalGroup;
            PredivideGroup = fractionalSettingsRegister.OutputChannelPredivide;
            EnableBit = fractionalSettingsRegister.FractionalEnableBit;
            _CanWrite = true; 
            _AllowedPPM = 1;
            _BinaryValue = "";
            DoubleClickCommand = new RelayCommand(OnDoubleClick);
            _Register = fractionalSettingsRegister;
            //at least something set
            int tmpPre = int.Parse(PredivideGroup.GUIValue) + 2;
            if (tmpPre == 9)
                tmpPre = 1;
            // Key -1 is a placeholder so Predivides lists the register's current predivide before
            // any search; a search or a switch to integer mode clears it.
            _PossibleChoices.Add(-1, tmpPre);
            _SelectedPredivide = tmpPre;
        }
        #endregion

        #region NonNatives
        public bool IsShortFraction
        {
            get
            {
                if (_FractionalDividerOff)
                    return true;
                // The binary digits are parsed as a decimal number, so trailing zeros drop out;
                // e.g. bits 0100… give "1.01", within the ten-character limit.
                string full = "1." + _BinaryValue;
                full = double.Parse(full).ToString();
                return full.Length <= 10;
            }
        }

        public bool EightBits
        {
            get
            {
                return _EightBits;
            }
            set
            {
                // Re-solves only on an actual change, then notifies through RPC.
                if (value != _EightBits)
                {
                    _EightBits = value;
                    Solve();
                    if(RPC != null)
                        RPC();
                }
            }
        }

        /// <summary>
        /// Bit width of the fractional register field, used for writes and, plus one, for the
        /// rounding step.
        /// </summary>
        public int FractionLength
        {
            get
            {
                return 19;
            }
        }

        public double AllowedPPM
        {
            get { return _AllowedPPM; }
            set 
            {
                _AllowedPPM = value;
                // Only a writable solver re-solves on a new tolerance.
                if (_CanWrite)
                {
                    Solve();
                    if (RPC != null)
                        RPC();
                }
            }
        }
        #endregion
    }
}
