/*
 * Backs the frequency planner screen, where the input frequency and desired outputs live in one
 * solver instance. The commands run that solver and write a successful solution into the shared
 * Registers singleton. The V1 and V2 commands first set the global version flag and then solve,
 * while the optimize command uses whatever flag is already set. Nothing is written when the solver
 * reports no solution, and an applied solution is set to null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Common;

namespace CDCM6208.ViewModel
{
    public class FrequencyPlannerVM: ViewModelBase
    {
        public const string HelpText = "There are two versions of the CDCM6208 chip.\n" +
            "V1 has a VCO frequency range from 2390 MHz to 2550 MHz.\n" +
            "V2 has a VCO frequency range from 2940 MHz to 3130 MHz.\n" +
            "Some frequency plans will have a more optimal solution on one version or \n" +
            "the other and some frequency plans work only on one device version";

        /// <summary>
        /// Reads and writes straight through to the solver, so the view and the solver never hold
        /// separate copies.
        /// </summary>
        public double DesiredInput
        {
            get
            {
                return _Solutions.DesiredInput;
            }
            set
            {
                _Solutions.DesiredInput = value;
                RaisePropertyChanged("DesiredInput");
            }
        }

        public List<FreqPlannerOutput> DesiredOutputs
        {
            get
            {
                return _Solutions.DesiredOutputs;
            }
        }

        public RelayCommand SolveCommandV1 { get; set; }

        public RelayCommand SolveCommandV2 { get; set; }

        public RelayCommand HelpSolveCommand { get; set; }

        public RelayCommand OptimizeFractionalsCommand { get; set; }

        private Sepecific6208.FrequencyPlannerSolver _Solutions = new Sepecific6208.FrequencyPlannerSolver();

        public Sepecific6208.Registers Registers
        {
            get
            {
                return Sepecific6208.Registers.Instance;
            }
        }

        public FrequencyPlannerVM()
        {
            SolveCommandV1 = new RelayCommand(OnSolveV1);
            SolveCommandV2 = new RelayCommand(OnSolveV2);
            HelpSolveCommand = new RelayCommand(() => { MessageBox.Show(FrequencyPlannerVM.HelpText); });
            OptimizeFractionalsCommand = new RelayCommand(OnOptimize);
        }

        /// <summary>
        /// Unlike OnSolve, this leaves the version flag alone and does not refresh DesiredInput.
        /// </summary>
        public void OnOptimize()
        {
            _Solutions.Solve();
            if (!_Solutions.Solved)
            {
                return;
            }
            Sepecific6208.Registers.Instance.FillFromFrequencyValues(_Solutions.Solution);
            _Solutions.Solution = null;
        }

        public void OnSolveV1()
        {
            // The flag is global and stays set after this command, so later optimize runs leave it
            // at version 1.
            Common.GlobalValues.Instance.IsVersion1 = true;
            OnSolve();
        }

        public void OnSolveV2()
        {
            Common.GlobalValues.Instance.IsVersion1 = false;
            OnSolve();
        }

        public void OnSolve()
        {
            _Solutions.DesiredInput = DesiredInput;
            _Solutions.Solve();
            if (!_Solutions.Solved)
            {
                return;
            }
            Sepecific6208.Registers.Instance.FillFromFrequencyValues(_Solutions.Solution);
            _Solutions.Solution = null;
            // Setting through the property raises PropertyChanged, so the view re-reads the input
            // value the solver holds after solving.
            DesiredInput = _Solutions.DesiredInput;
        }
    }
}
