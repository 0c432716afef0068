/*
 * Derives the chip's clock frequencies from two input frequencies held here and from divider
 * values read from the shared Registers singleton. The selected input is divided by M and
 * multiplied by N, and scaling that by the PSA divide value gives VCOValue. The PSA and PSB
 * outputs divide the VCO, and each OutputNHertz getter divides one of them again for display.
 * Setting either input or NDivider marks unsaved changes and calls Recalculate. Recalculate gives
 * the four fractional divider solvers their input frequencies and then invokes the RPC callback,
 * which it shares with those solvers.
 */
using System;
using Common;

namespace Sepecific6208
{
    public class FrequencyCalculator : ICommonClock
    {
        /// <summary>
        /// Invoked at the end of every Recalculate; the constructor hands the same delegate to all
        /// four fractional solvers.
        /// </summary>
        public Action RPC;

        /// <summary>
        /// Exposes the solver that Registers holds for output 4; Recalculate sets its input to
        /// Output4InputValue.
        /// </summary>
        public FractionalDividerSolver FractionalSolver1 { get { return Registers.FractionalDivider1Solver; } }

        public FractionalDividerSolver FractionalSolver2 { get { return Registers.FractionalDivider2Solver; } }

        public FractionalDividerSolver FractionalSolver3 { get { return Registers.FractionalDivider3Solver; } }

        public FractionalDividerSolver FractionalSolver4 { get { return Registers.FractionalDivider4Solver; } }

        /// <summary>
        /// Writes 25 to both backing fields directly, bypassing the setters so HasUnsavedChanges is
        /// left alone, then recalculates once instead of twice.
        /// </summary>
        public void FalseStart()
        {
            _PriInput = 25.0d;
            _SecInput = 25.0d;
            Recalculate();
        }

        /// <summary>
        /// Every register read goes through the process-wide Registers.Instance, so all instances
        /// of this class see the same register values.
        /// </summary>
        Registers Registers
        {
            get
            {
                return Sepecific6208.Registers.Instance;
            }
        }

        double _PriInput;
        public double PriInput
        {
            get { return _PriInput; }
            set
            {
                _PriInput = value;
                GlobalValues.Instance.HasUnsavedChanges = true;
                Recalculate();
            }
        }

        double _SecInput;
        public double SecInput
        {
            get { return _SecInput; }
            set
            {
                _SecInput = value;
                GlobalValues.Instance.HasUnsavedChanges = true;
                Recalculate();
            }
        }

        /// <summary>
        /// Example: input 25, M 1, N 24 and a PSA divide value of 4 give 25 / 1 * 24 * 4 = 2400.
        /// </summary>
        public double VCOValue
        {
            get
            {
                double x = GetInputValue();
                x /= MDivider;
                return x * NDivider * Registers.Register3.PSADivideValue;
            }
        }

        /// <summary>
        /// Outputs 0 and 1 share the PSA output and Register6's integer divide; only their channel
        /// type differs.
        /// </summary>
        public string Output0Hertz { get {
                double outputDivide = Registers.Register6.OutputIntegerDivideValue;
                        double input = PSAOutput;
                        string type = Registers.Register5.OutputChannel0Type;

                        return FormattedOutput(type, outputDivide, input);
                        } }
        public string Output1Hertz { get {
                double outputDivide = Registers.Register6.OutputIntegerDivideValue;
                        double input = PSAOutput;
                        string type = Registers.Register5.OutputChannel1Type;

                        return FormattedOutput(type, outputDivide, input);
                        } }
        /// <summary>
        /// Outputs 2 and 3 mirror 0 and 1 but take the PSB output and Register8's divide.
        /// </summary>
        public string Output2Hertz { get {
                double outputDivide = Registers.Register8.OutputIntegerDivideValue;
                        double input = PSBOutput;
                        string type = Registers.Register7.OutputChannel2Type;

                        return FormattedOutput(type, outputDivide, input);
                        } }
        public string Output3Hertz { get {
                double outputDivide = Registers.Register8.OutputIntegerDivideValue;
                        double input = PSBOutput;
                        string type = Registers.Register7.OutputChannel3Type;

                        return FormattedOutput(type, outputDivide, input);
                        } }
        /// <summary>
        /// Only mux "0", the PSA output, goes through fractional divider 1; int.Parse throws if the
        /// mux text is not a number.
        /// </summary>
        public string Output4Hertz { get {
                double outputDivide = Registers.FractionalDivider1Solver.TotalDivide;
                        double input = Output4InputValue();
                        string type = Registers.Register9.OutputChannelType;

                        // muxed directly to output == /1
                        if (int.Parse(Registers.Instance.Register9.OutputMux.GUIValue) != 0)
                        { return FormattedOutput(type, 1, input); }

                        return FormattedOutput(type, outputDivide, input);
                        } }

        /// <summary>
        /// Same as output 4, using Register12's mux and fractional divider 2.
        /// </summary>
        public string Output5Hertz { get {
                double outputDivide = Registers.FractionalDivider2Solver.TotalDivide;
                        double input = Output5InputValue();
                        string type = Registers.Register12.OutputChannelType;

                        // muxed directly to output == /1
                        if (int.Parse(Registers.Instance.Register12.OutputMux.GUIValue) != 0)
                        { return FormattedOutput(type, 1, input); }

                        return FormattedOutput(type, outputDivide, input);
                        } }

        public double Output4InputValue()
        {
            return OutputInputValue(Registers.Register9.OutputMux.GUIValue);
        }

        public double Output5InputValue()
        {
            return OutputInputValue(Registers.Register12.OutputMux.GUIValue);
        }

        /// <summary>
        /// Text "0" selects the PSA output, "1" the undivided primary input and "2" the secondary
        /// input. Any other text yields 0.0, which FormattedOutput still prints as "0.00 MHz"
        /// unless the channel is disabled.
        /// </summary>
        public double OutputInputValue(string muxValue)
        {
            switch (muxValue)
            {
                case "0" : 
                    return PSAOutput;
                 case "1" :
                    return PriInput;
                 case "2" :
                    return SecInput;                    
                default:
                    return 0.0;
           }
        }

        /// <summary>
        /// Outputs 6 and 7 always take the PSB output, through fractional dividers 3 and 4.
        /// </summary>
        public string Output6Hertz { get {
                double outputDivide = Registers.FractionalDivider3Solver.TotalDivide;
                        double input = PSBOutput;
                        string type = Registers.Register15.OutputChannelType;

                        return FormattedOutput(type, outputDivide, input);
                        } }
        public string Output7Hertz{ get {
                double outputDivide = Registers.FractionalDivider4Solver.TotalDivide;
                        double input = PSBOutput;
                        string type = Registers.Register18.OutputChannelType;

                        return FormattedOutput(type, outputDivide, input);
                        } }

        /// <summary>
        /// Returns an empty string when the type is "Disable" or the divide is 0, which also avoids
        /// dividing by zero. Otherwise the format keeps 2 to 6 decimals: 100 / 4 gives "25.00 MHz"
        /// and 100 / 3 gives "33.333333 MHz".
        /// </summary>
        string FormattedOutput(string type, double divide, double input)
        {
            string output = "";
           if (type != "Disable" && divide != 0)
            { output = (input / divide).ToString("0.00####") + " MHz"; }

            return output;
        }

        /// <summary>
        /// TI mode skips the range check entirely; otherwise both the VCOMin and VCOMax bounds are
        /// inclusive.
        /// </summary>
        public bool IsVCOGood
        {
            get
            {
                if (GlobalValues.Instance.IsInTIMode)
                { return true; }

                double vco = VCOValue;
                return vco <= GlobalValues.Instance.VCOMax && vco >= GlobalValues.Instance.VCOMin;
            }
        }

        /// <summary>
        /// The solvers get the callback before Recalculate runs, because Recalculate calls RPC()
        /// directly; a null rpc makes construction throw.
        /// </summary>
        public FrequencyCalculator(Action rpc)
        {
            RPC = rpc;
            FractionalSolver1.RPC = rpc;
            FractionalSolver2.RPC = rpc;
            FractionalSolver3.RPC = rpc;
            FractionalSolver4.RPC = rpc;

            Recalculate();
        }

        /// <summary>
        /// The register holds the divide minus one, so GUI text "0" means divide by 1 and "1" means
        /// divide by 2.
        /// </summary>
        public int InputDivide
        {
            get
            {
                return 1 + int.Parse(Registers.Register4.PriInputDivider.GUIValue);
            }
        }
        
        /// <summary>
        /// When bit 13 of Register4 reads "0", the divided primary is used unless it is 0, and then
        /// the secondary is used. Otherwise bit 12 decides: "0" selects the divided primary and
        /// anything else the secondary. Example: primary 25 with divider text "1" gives 12.5.
        /// </summary>
        public double GetInputValue()
        {
            double rtn = PriInput / InputDivide;

            if (Registers.Register4.ReadBit(13) == "0")
            {
                return rtn == 0 ? SecInput : rtn;
            }
            else
            {
                return Registers.Register4.ReadBit(12) == "0" ? rtn : SecInput;
            }
        }

        /// <summary>
        /// The source is identified by comparing values, so when the divided primary equals the
        /// secondary input this reports "Sec".
        /// </summary>
        public string WhichInput()
        {
            return _SecInput == GetInputValue() ? "Sec" : "Pri";
        }

        /// <summary>
        /// Uses the same comparison as WhichInput but returns the undivided primary, not the
        /// divided value that GetInputValue computed.
        /// </summary>
        public double UsedInput
        {
            get
            {
                return _SecInput == GetInputValue() ? _SecInput : _PriInput;
            }
        }

        /// <summary>
        /// Solvers 1 and 2 follow the output 4 and 5 muxes, while 3 and 4 always take the PSB
        /// output. RPC runs last, so its handler sees the updated solver inputs.
        /// </summary>
        public void Recalculate()
        {
            Registers.FractionalDivider1Solver.InputMegahertz = Output4InputValue();
            Registers.FractionalDivider2Solver.InputMegahertz = Output5InputValue();
            Registers.FractionalDivider3Solver.InputMegahertz = PSBOutput;
            Registers.FractionalDivider4Solver.InputMegahertz = PSBOutput;
            
            RPC();
        }

        /// <summary>
        /// Fixed at 1; writes are ignored.
        /// </summary>
        public int PostLFDivide
        {
            get { return 1; }
            set { }
        }
        
        /// <summary>
        /// Both divide properties read and write the register field's GUI text; int.Parse throws on
        /// non-numeric text.
        /// </summary>
        public int PSBDivide
        {
            get { return int.Parse(Registers.Instance.Register3.PSBDivide.GUIValue); }
            set { Sepecific6208.Registers.Instance.Register3.PSBDivide.SetValue(value.ToString()); }
        }

        public int PSADivide
        {
            get { return int.Parse(Registers.Instance.Register3.PSADivide.GUIValue); }
            set { Registers.Instance.Register3.PSADivide.SetValue(value.ToString()); }
        }

        /// <summary>
        /// Values below 1 are raised to 1 before being stored; the change is then marked unsaved
        /// and recalculated.
        /// </summary>
        public int NDivider
        {
            get
            {
                return Registers.Register2.PLLFeedbackDivider;
            }
            set
            {
                if (value < 1)
                { value = 1; }

                GlobalValues.Instance.HasUnsavedChanges = true;
                Registers.Register2.PLLFeedbackDivider = value;
                Recalculate();
            }
        }

        /// <summary>
        /// The register stores M minus one. long.TryParse leaves 0 on failure, so the initial 1 is
        /// overwritten and the getter returns 1. The setter clamps to at least 1, so M = 3 is
        /// stored as "2", and both M = 0 and M = 1 are stored as "0".
        /// </summary>
        public long MDivider
        {
            get
            {
                long mDivide = 1;
                long.TryParse(Registers.Instance.Register1.MDivider??"", out mDivide);
                return mDivide + 1;
            }
            set
            {
                long mDivide = value;
                if (mDivide < 1)
                { mDivide = 1; }

                Registers.Instance.Register1.MDivider = (mDivide - 1).ToString();
            }
        }

        /// <summary>
        /// VCOValue already multiplies by the same PSA divide value, so this equals input / M * N;
        /// the VCOValue example gives 2400 / 4 = 600.
        /// </summary>
        public double PSAOutput
        {
            get
            {
                return VCOValue / Registers.Register3.PSADivideValue;
            }
        }

        /// <summary>
        /// Divides the same VCO by Register3's PSB divide value; the VCOValue example with a PSB
        /// value of 6 gives 400.
        /// </summary>
        public double PSBOutput
        {
            get
            {
                return VCOValue / Registers.Register3.PSBDivideValue;
            }
        }

        /// <summary>
        /// The selected input after the M division, without N; the VCOValue example gives 25.
        /// </summary>
        public double LoopValue
        {
            get
            {
                // The MDivider getter treats a null or non-numeric register text as 1.
                return GetInputValue()/ MDivider;
            }
        }
        
    }
}
