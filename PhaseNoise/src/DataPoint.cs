/*
 * Computes, for one offset frequency, the complex transfer functions of a feedback loop and the dB
 * level that each noise input reaches at the output, then power-sums them. Setting Hertz fixes
 * j*omega. SolveAll then runs every Solve step in a fixed order, and each step reads properties
 * written by earlier steps plus loop constants from PhaseNoiseConstants.Instance. Noise inputs are
 * set on the public properties before solving. Results stay on the object: HtotmFunction is the
 * total in dB and JitterNumber is its linear power.
 */
using System;

namespace PhaseNoise
{
    /// <summary>
    /// One frequency point. Instances share only the static constants object, so changing a
    /// constant affects every point at its next solve.
    /// </summary>
    public class DataPoint
    {
        //####################### Hidden elements ####################### 

        #region Hertz
        private double _Hertz;
        private Complex _JOmega;

        public double Hertz 
        { 
            get
            {
                return _Hertz;
            }
            set
            {
                _Hertz = value;
                // _JOmega is j*omega and is refreshed only here, so every Solve method must run
                // after Hertz is set; a default DataPoint has _JOmega zero and the divisions by it
                // give non-finite results.
                _JOmega = new Complex(0, Radians);
            }
        }

        /// <summary>
        /// Derived on each read from _Hertz, so it never goes stale. For example, Hertz 1000 gives
        /// about 6283.19.
        /// </summary>
        public double Radians { get { return _Hertz * 2 * Math.PI; } }
        #region Variables

        // Variables
        private PhaseNoiseConstants _PNC { get { return PhaseNoiseConstants.Instance; } }
        // noise sources
        public double NDKXTAL { get; set; }
        /// <summary>
        /// VCONoise is shifted by a frequency-ratio term in SolveVCO_SIM_PNFunction before it is
        /// turned into linear power.
        /// </summary>
        public double VCONoise { get; set; }
        public double PFDCPNoise { get; set; }
        public double NDivNoise { get; set; }
        public double MDivNoise { get; set; }
        public double RDivNoise { get; set; }
        public double LFAMPInputNoise { get; set; }
        /// <summary>
        /// BufM is added as-is in the power sum of SolveHtotmFunction, with no transfer gain
        /// applied.
        /// </summary>
        public double BufM { get; set; }
        /// <summary>
        /// CustSpec is only converted to linear power in SolveJitterNumberFunction; it is never
        /// summed into the total.
        /// </summary>
        public double CustSpec { get; set; }
        #endregion Variables
        #endregion Hertz

        //####################### Constructors ####################### 
        public DataPoint() {}


        //####################### Methods ####################### 
        public double ILog10(double value) { return Math.Pow(10, value); }
 
        /// <summary>
        /// The order is a dependency chain. For example, Gfwd needs H and VCO, T needs Gfwd, and
        /// the Gxxx gains need T. Moving a call earlier makes it read values left over from the
        /// previous Hertz, or default zeros on a new object.
        /// </summary>
        public void SolveAll()
        {
            SolveHFunction();
            SolveVCOFunction();
            SolveGfwdFunction();
            SolveTFunction();
            SolveTclFunction();
            SolveTclnFunction();
            SolveGrefFunction();
            SolveGinFunction();
            SolveGdetFunction();
            SolveGfdpFunction();
            SolveGfdnFunction();
            SolveGvcoFunction();
            SolveGfdmFunction();
            SolveSrefFunction();
            SolveRefmFunction();
            SolveVCO_SIM_PNFunction();
            Solven0mFunction();
            SolveVCOmFunction();
            SolvePFDCP_SIM_PNFunction();
            SolveGpfdcpFunction();
            SolveScpmFunction();
            SolveNdivmFunction();
            SolveMdivmFunction();
            SolveRdivmFunction();
            SolveZR2_1Function();
            SolveZR2_2Function();
            SolveZR2_3Function();
            SolveZR2_4Function();
            SolveZR2_5Function();            
            SolveVnoise_R2Function();
            SolveZR3_1Function();
            SolveZR3_2Function();
            SolveVnoise_R3Function();
            SolveVnoise_ampFunction();
            SolvemR2Function();
            SolvemR3Function();
            SolvemampFunction();
            SolveLR2Function();
            SolveNR2Function();
            SolveNR3Function();
            SolveNampFunction();
            SolveR2mFunction();
            SolveR3mFunction();
            SolveAmpmFunction();
            SolveAmp1mFunction();
            SolveHresFunction();
            SolveHtotmFunction();
            SolveJitterNumberFunction();
            SolveHtotJitterNumberFunction();
        }

        /// <summary>
        /// Loop filter transfer (1 + s*C2*R2) / (s*(A2*s^2 + A1*s + A0)) with s = _JOmega; at Hertz
        /// zero both b and the result are undefined.
        /// </summary>
        public void SolveHFunction()
        {
            // The denominator s*(A2*s^2 + A1*s + A0), built with the same _JOmega as the
            // numerator.
            Complex b = _JOmega * ((Complex)_PNC.A2 * _JOmega * _JOmega + (Complex)_PNC.A1 * _JOmega + _PNC.A0);
            Complex c = _JOmega * (_PNC.C2 * _PNC.R2) + 1;
            HFunction = c / b;
        }

        public void SolveVCOFunction()
        {
            // An integrator term Ko/(j*omega): its magnitude halves when Hertz doubles.
            VCOFunction = _PNC.Ko / _JOmega;
        }

        public void SolveGfwdFunction()
        {
            // Forward gain as a product of phase detector gain, filter, prescaler and VCO. It
            // needs HFunction and VCOFunction already solved.
            GfwdFunction = (Complex)_PNC.Kd * HFunction  * _PNC.Prescaler * VCOFunction;
        }

        public void SolveTFunction()
        {
            // Open-loop gain: the forward path times the feedback divider. It is reused as 1 +
            // TFunction in most closed-loop gains below.
            TFunction = GfwdFunction * _PNC.FeedbackDivider;
        }

        public void SolveTclFunction()
        {
            TclFunction = GfwdFunction / (1 + TFunction);
        }

        public void SolveTclnFunction()
        {
            TclnFunction = TFunction / (1 + TFunction);
        }

        public void SolveGrefFunction()
        {
            // Closed-loop gain from the reference side, scaled by PostDivider.
            GrefFunction = GfwdFunction * _PNC.PostDivider / (1 + TFunction);
        }

        public void SolveGinFunction()
        {
            // The reference input sits before the R divider, so its gain is GrefFunction divided
            // by RDivide.
            GinFunction = GrefFunction / _PNC.RDivide;
        }

        public void SolveGdetFunction()
        {
            GdetFunction = GrefFunction;
        }

        public void SolveGfdpFunction()
        {
            GfdpFunction = _PNC.PostDivider / (1 + TFunction);
        }

        public void SolveGfdnFunction()
        {
            // Only the sign differs from GrefFunction, so the N divider noise later sees the same
            // magnitude.
            GfdnFunction = GrefFunction * -1;
        }

        public void SolveGvcoFunction()
        {
            // Gain from VCO noise to the output: the error term PostDivider/(1+T) times Prescaler.
            GvcoFunction = GfdpFunction * _PNC.Prescaler;
        }

        public void SolveGfdmFunction()
        {
            GfdmFunction = GvcoFunction * _PNC.PostDivider;
        }

        public void SolveSrefFunction()
        {
            SrefFunction = NDKXTAL;
        }

        public void SolveRefmFunction()
        {
            // Equal to NDKXTAL + 20*log10|Gin|. For example, -140 dB with |Gin| = 100 gives -100
            // dB.
            RefmFunction = 10 * Math.Log10(Math.Pow(10, NDKXTAL / 10) * Math.Pow(GinFunction.Abs(), 2));
        }

        public void SolveVCO_SIM_PNFunction()
        {
            double vcorelfreqMHz = _PNC.VCOfc / 1000000;

            // For example, VCOfc 2e9 gives 2000; with MeasuredMegahertz 1000 the ratio 2 adds
            // about 6.02 dB to VCONoise.
            VCO_SIM_PNFunction = VCONoise + 20 * Math.Log10(vcorelfreqMHz / _PNC.MeasuredMegahertz);
        }

        public void Solven0mFunction()
        {
            // Linear power of the shifted VCO noise, which SolveVCOmFunction scales by |Gvco|^2.
            n0mFunction = Math.Pow(10, VCO_SIM_PNFunction / 10);
        }

        public void SolveVCOmFunction()
        {
            // 10*log10 of linear noise times the squared gain, which equals VCO_SIM_PNFunction +
            // 20*log10|Gvco|.
            VCOmFunction = 10 * Math.Log10(Square(GvcoFunction.Abs()) * n0mFunction);
        }

        public void SolvePFDCP_SIM_PNFunction()
        {
            PFDCP_SIM_PNFunction = PFDCPNoise / 10;
        }

        public void SolveGpfdcpFunction()
        {
            // GrevFunction returns FeedbackDivider, so the denominator works out to 1 + TFunction.
            // This step needs HFunction and GfwdFunction already solved.
            GpfdcpFunction = (Complex)(_PNC.Prescaler * _PNC.PostDivider) * (_PNC.Ko / _JOmega) * HFunction / (1 + GfwdFunction * GrevFunction);
        }

        public void SolveScpmFunction()
        {
            // 20*log10 of the product of the two magnitudes, written as 10*log10 of their squares.
            ScpmFunction = 10 * Math.Log10(Square(Math.Abs(PFDCP_SIM_PNFunction)) * Square(GpfdcpFunction.Abs()));
        }

        public void SolveNdivmFunction()
        {
            // Each divider pairs its own noise input with the gain from its position in the loop:
            // N uses Gfdn, M uses Gfdm, and R uses Gref.
            NdivmFunction = SolveDivider(NDivNoise, GfdnFunction);
        }

        public void SolveMdivmFunction()
        {
            MdivmFunction = SolveDivider(MDivNoise, GfdmFunction);
        }

        public void SolveRdivmFunction()
        {
            RdivmFunction = SolveDivider(RDivNoise, GrefFunction);
        }

        public double SolveDivider(double divNoise, Complex divideFunction)
        {
            // Equal to divNoise + 20*log10|G|. For example, -150 dB with |G| = 10 gives -130 dB.
            return  10 * Math.Log10(Math.Pow(10, divNoise / 10) * Square(divideFunction.Abs()));
        }

        public void SolveZR2_1Function()
        {
            // Branch impedance of R2 in series with C2, with the capacitor as 1/(j*2*pi*f*C2). At
            // Hertz zero the divisor is zero.
            ZR2_1Function = (Complex)_PNC.R2 + (Complex)1 / new Complex(0, 2 * Math.PI * _PNC.C2 * Hertz);
        }

        public void SolveZR2_2Function()
        {
            ZR2_2Function = (Complex)1 / new Complex(0, 2 * Math.PI * _PNC.C1 * Hertz);
        }

        public void SolveZR2_3Function()
        {
            ZR2_3Function = _PNC.R3;
        }

        public void SolveZR2_4Function()
        {
            ZR2_4Function = (Complex)1 / new Complex(0, 2 * Math.PI * _PNC.C3 * Hertz);
        }

        public void SolveZR2_5Function()
        {            
            // C1 in parallel with the R3 plus C3 branch, using a*b/(a+b). Both ZR2_2 and ZR2_4
            // must be solved first.
            ZR2_5Function = ZR2_2Function * ((Complex)ZR2_3Function + ZR2_4Function) / (ZR2_2Function + ((Complex)ZR2_3Function + ZR2_4Function));
        }
                
        public void SolveVnoise_R2Function()
        {
            // Share of the voltage across the R3/C3 branch that appears on C3.
            Complex Vnoise_returnCurrent = ZR2_4Function / ((Complex)ZR2_3Function + ZR2_4Function);
            // Share of R2's noise voltage that reaches the node, dividing the R2 branch against
            // the parallel load ZR2_5.
            Complex Vnoise_ratio_2and1 = ZR2_5Function / (ZR2_1Function + ZR2_5Function);
            this.Vnoise_R2Function = (Complex)_PNC.Vnr2 * Vnoise_ratio_2and1 * Vnoise_returnCurrent;
        }

        public void SolveZR3_1Function()
        {
            // The R2/C2 branch in parallel with C1, as seen looking back from R3, plus R3 itself.
            this.ZR3_1Function = this.ZR2_2Function * this.ZR2_1Function / (this.ZR2_2Function + this.ZR2_1Function) + _PNC.R3;
        }

        public void SolveZR3_2Function()
        {
            this.ZR3_2Function = (Complex)1 / new Complex(0, 2 * Math.PI * _PNC.C3 * Hertz);
        }

        public void SolveVnoise_R3Function()
        {
            // ZR3_1Function is R3 plus the source impedance behind it, so this is the R3 noise
            // divided across that and C3.
            this.Vnoise_R3Function = (Complex)_PNC.Vnr3 * (ZR3_2Function / (ZR3_1Function + ZR3_2Function));
        }

        public void SolveVnoise_ampFunction()
        {
            // Amplifier input noise times the gain Ao, divided between C3 and R3.
            this.Vnoise_ampFunction = (Complex)(_PNC.Ao * this.LFAMPInputNoise) * (ZR3_2Function / (ZR3_2Function + ZR2_3Function));
        }

        public void SolvemR2Function()
        {
            // Dividing by Hertz scales the term as 1/f. For example, halving Hertz doubles mR2 and
            // adds about 6 dB to R2mFunction.
            this.mR2Function = (Complex)(Math.Sqrt(2) * Vnoise_R2Function) * _PNC.KVCO / Hertz;
        }
        public void SolvemR3Function()
        {
            this.mR3Function = (Complex)(Math.Sqrt(2) * Vnoise_R3Function) * _PNC.KVCO / Hertz;
        }

        public void SolvemampFunction()
        {
            this.mampFunction = (Complex)(Math.Sqrt(2) * Vnoise_ampFunction) * _PNC.KVCO / Hertz;
        }

        public void SolveLR2Function()
        {
            // 0.25*|x|^2 in dB equals 20*log10(|x|/2), with x = Gvco*mR2.
            this.LR2Function = 10 * Math.Log10(0.250 * (GvcoFunction * mR2Function).Abs() * (GvcoFunction * mR2Function).Abs());
        }

        public void SolveNR2Function()
        {
            // The half factor matches the one in LR2Function, so R2mFunction comes out
            // mathematically equal to LR2Function.
            this.NR2Function = mR2Function / 2 * GvcoFunction.Abs();
        }

        public void SolveNR3Function()
        {
            this.NR3Function = mR3Function / 2 * GvcoFunction.Abs();
        }

        public void SolveNampFunction()
        {
            this.NampFunction = mampFunction / 2 * GvcoFunction.Abs();
        }

        public void SolveR2mFunction()
        {
            // The R3 and amplifier versions below use the same form on their own N terms.
            this.R2mFunction = 20 * Math.Log10(NR2Function.Abs());
        }

        public void SolveR3mFunction()
        {
            this.R3mFunction = 20 * Math.Log10(NR3Function.Abs());
        }

        public void SolveAmpmFunction()
        {
            this.AmpmFunction = 20 * Math.Log10(NampFunction.Abs());
        }

        public void SolveAmp1mFunction()
        {
            // Level of the filtered amplifier noise voltage alone, before the 1/f scaling and loop
            // gain.
            this.Amp1mFunction = 20 * Math.Log10(Vnoise_ampFunction.Abs());
        }

        public void SolveHresFunction()
        {
            // Combines the three filter noise levels as powers: each dB value goes to linear, the
            // values are added, and the sum goes back to dB.
            this.HresFunction =  10 * Math.Log10(ILog10(R2mFunction / 10) + ILog10(R3mFunction / 10) + ILog10(AmpmFunction / 10));
        }

        public void SolveHtotmFunction()
        {
            // Power sum of eight dB contributions. For example, two terms at -100 dB and the rest
            // far lower give about 10*log10(2e-10) = -96.99 dB. A single non-finite term makes the
            // whole total non-finite.
            this.HtotmFunction = 10 * Math.Log10(ILog10(VCOmFunction / 10) + ILog10(RefmFunction / 10) + ILog10(ScpmFunction / 10) + ILog10(RdivmFunction / 10) + ILog10(NdivmFunction / 10) + ILog10(MdivmFunction / 10) + ILog10(HresFunction / 10) + ILog10(BufM / 10));
        }

        public void SolveJitterNumberFunction()
        {
            // Converts the spec level from dB to linear power. For example, -90 gives 1e-9.
            this.SpecJitterNumber = ILog10(CustSpec / 10);
        }

        public void SolveHtotJitterNumberFunction()
        {
            // Linear power of the total. It needs SolveHtotmFunction to have run.
            this.JitterNumber = ILog10(HtotmFunction / 10);
        }


        /// <summary>
        /// The feedback path gain, read live from the constants. It is not stored per point.
        /// </summary>
        public double GrevFunction { get { return _PNC.FeedbackDivider; } }
        public Complex TclnFunction { get; set; }
        public Complex TclFunction { get; set; }
        public Complex TFunction { get; set; }
        public Complex HFunction { get; set; }
        public Complex VCOFunction { get; set; }
        public Complex GfwdFunction { get; set; }
        public Complex GrefFunction { get; set; }
        public Complex GinFunction { get; set; }
        public Complex GdetFunction { get; set; }
        public Complex GfdpFunction { get; set; }
        public Complex GfdnFunction { get; set; }
        public Complex GvcoFunction { get; set; }
        public Complex GfdmFunction { get; set; }
        public double SrefFunction { get; set; }
        public double RefmFunction { get; set; }
        public double VCO_SIM_PNFunction { get; set; }
        public double n0mFunction { get; set; }
        public double VCOmFunction { get; set; }
        public double PFDCP_SIM_PNFunction { get; set; }
        public Complex GpfdcpFunction { get; set; }
        public double ScpmFunction { get; set; }
        public double PSD_CMOSDIV_SIM_PNFunction { get; set; }
        public double NdivmFunction { get; set; }
        public double MdivmFunction { get; set; }
        public double RdivmFunction { get; set; }
        public Complex ZR2_1Function { get; set; }
        public Complex ZR2_2Function { get; set; }
        public double ZR2_3Function { get; set; }
        public Complex ZR2_4Function { get; set; }
        public Complex ZR2_5Function { get; set; }
        public Complex Vnoise_R2Function { get; set; }
        public Complex ZR3_1Function { get; set; }
        public Complex ZR3_2Function { get; set; }
        public Complex Vnoise_R3Function { get; set; }
        public Complex Vnoise_ampFunction { get; set; }
        public Complex mR2Function { get; set; }
        public Complex mR3Function { get; set; }
        public Complex mampFunction { get; set; }
        public double LR2Function { get; set; }
        public Complex NR2Function { get; set; }
        public Complex NR3Function { get; set; }
        public Complex NampFunction { get; set; }
        public double R2mFunction { get; set; }
        public double R3mFunction { get; set; }
        public double AmpmFunction { get; set; }
        public double Amp1mFunction { get; set; }
        public double HresFunction { get; set; }
        public double HtotmFunction { get; set; }
        public double SpecJitterNumber { get; set; }
        public double JitterNumber { get; set; }
        public double HtotInt { get; set; }
        public double SpecInt { get; set; }


        //####################### Extra Math Functions ####################### 
        public double Square(double toSquare)
        {
            // Uses Math.Pow with exponent 2, so the result is always non-negative for finite
            // input.
            return Math.Pow(toSquare, 2);
        }
    }
}
