/*
 * Drives a phase-noise chart for one selected output. Choosing an output writes its divider and
 * type into the shared PhaseNoiseConstants.Instance, then Recalculate asks _DataPointList to redo
 * its work and copies each point's values into pausable collections that the chart binds to. In TI
 * mode eight component curves are rebuilt; otherwise only the total curve. TotalJitter integrates
 * HtotInt over the user's band. CSV imports go through InputParser: one path resamples the data
 * onto InterpolateList frequencies as a customer spec, the other feeds it to _DataPointList as
 * reference input noise after asking for a reference frequency.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using GalaSoft.MvvmLight;
using System.Text.RegularExpressions;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Input;
using Common;
using GalaSoft.MvvmLight.Command;
using System.IO;

namespace PhaseNoise
{
    public class PhaseNoiseVM : ViewModelBase
    {
        #region Field member and default methods

        /// <summary>
        /// Starts true, so CanImportReference starts false and reference-noise import is disabled
        /// until this is cleared.
        /// </summary>
        private bool _UseStandardCrystal = true; //By default in spec gen mode
        /// <summary>
        /// Total-noise curve as Hertz/value pairs, rebuilt by both recalculation paths; YMax,
        /// OnCopyData and OnRemember all read it.
        /// </summary>
        private PausibleObservableCollection<KeyValuePair<double, Double>> _HTotM = new PausibleObservableCollection<KeyValuePair<double, Double>>();
        private PausibleObservableCollection<KeyValuePair<double, Double>> _InputBufferNoise = new PausibleObservableCollection<KeyValuePair<double, double>>();
        private PausibleObservableCollection<KeyValuePair<double, double>> _VCOmNoise = new PausibleObservableCollection<KeyValuePair<double, double>>();
        private PausibleObservableCollection<KeyValuePair<double, double>> _ScpmNoise = new PausibleObservableCollection<KeyValuePair<double, double>>();
        private PausibleObservableCollection<KeyValuePair<double, double>> _NDivNoise = new PausibleObservableCollection<KeyValuePair<double, double>>();
        private PausibleObservableCollection<KeyValuePair<double, double>> _MDivNoise = new PausibleObservableCollection<KeyValuePair<double, double>>();
        private PausibleObservableCollection<KeyValuePair<double, double>> _RDivNoise = new PausibleObservableCollection<KeyValuePair<double, double>>();
        private PausibleObservableCollection<KeyValuePair<double, double>> _HRes = new PausibleObservableCollection<KeyValuePair<double, double>>();
        private PausibleObservableCollection<KeyValuePair<double, double>> _RefClock = new PausibleObservableCollection<KeyValuePair<double, double>>();
        private PausibleObservableCollection<KeyValuePair<double, double>> _OrangeLine = new PausibleObservableCollection<KeyValuePair<double, double>>();
        /// <summary>
        /// Created in the constructor before the SelectedOutput setter runs, because that setter
        /// calls Recalculate, which calls DoWork on this list.
        /// </summary>
        private DataPointList _DataPointList;
        private string _SelectedOutput;
        private double _OutputFrequency;
        private double _IntegrationBWStart;
        private double _IntegrationBWStop;
        /// <summary>
        /// Filled only by ImportFile, with the data resampled onto InterpolateList frequencies
        /// inside the file's range.
        /// </summary>
        private ObservableCollection<KeyValuePair<double, double>> _CustomerSpec = new PausibleObservableCollection<KeyValuePair<double, double>>();

        #endregion

        #region Property Members

        /// <summary>
        /// Builds a new list of names on every read, in the same order as _PossibleOutputs.
        /// </summary>
        public List<string> PossibleOutputs
        {
            get
            {
                var newOutputs = new List<string>();
                foreach (PhaseNoiseOutput output in _PossibleOutputs)
                {
                    newOutputs.Add(output.OutputName);
                }
                return newOutputs;
            }
        }

        public List<PhaseNoiseOutput> _PossibleOutputs { get; set; }
        public RelayCommand GraphCommand { get; set; }
        public RelayCommand RememberCurve { get; set; }
        public RelayCommand ImportFileCommand { get; set; }
        public RelayCommand ImportReferenceNoise { get; set; }
        public RelayCommand CopyData { get; set; }

        public bool UseStandardCrystal
        {
            get
            {
                return _UseStandardCrystal;
            }
            set
            {
                //Only re-calculate when transitioning into this mode.
                if (value && _DataPointList.UseCrystalNoise())
                {
                    // The recalculation runs before the field below is updated, so it still sees
                    // the old mode value. It only happens when the new value is true and
                    // UseCrystalNoise returns true; setting false never recalculates.
                    Recalculate();
                }
                _UseStandardCrystal = value;
                // CanImportReference is derived from _UseStandardCrystal, so it must be refreshed
                // whenever _UseStandardCrystal changes.
                RaisePropertyChanged("CanImportReference");
            }
        }

        public Visibility IsInTIMode
        {
            get
            {
                return GlobalValues.Instance.IsInTIMode ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public int LegendWidth
        {
            get
            {
                // 145 when in TI mode, otherwise 0, matching the IsInTIMode visibility above.
                return GlobalValues.Instance.IsInTIMode ? 145 : 0;
            }
        }

        public int YMin
        {
            get
            {
                // Fixed lower bound of the chart's Y axis.
                return -165;
            }
        }

        public int YMax
        {
            get
            {
                // Enumerable.Max throws on an empty sequence, so this needs _HTotM filled by a
                // recalculation first. The result is the curve's peak, floored, but never below
                // -85: a peak of -92.3 gives Max(-92.3, -85) = -85, while a peak of -70.4 gives
                // Floor(-70.4) = -71.
                var maxPnio = _HTotM.Max(x => x.Value);
                return (int)Math.Floor(Math.Max(maxPnio, -85));
            }
        }

        public string TotalJitter
        {
            get
            {
                // The bounds are strict, so points exactly at the start or stop frequency are left
                // out of the sum.
                var bandIntegrals = from p in _DataPointList
                                     where p.Hertz > IntegrationBWStart && p.Hertz < IntegrationBWStop
                                     select p.HtotInt;
                var sum = bandIntegrals.Sum();
                // RMS jitter in seconds is sqrt(2·sum) / (2π·FOut), scaled by 1e15 to
                // femtoseconds. Example: sum = 5e-10 gives sqrt(1e-9) ≈ 3.162e-5; with FOut = 100
                // MHz the divisor is ≈ 6.283e8, so the result is ≈ 5.03e-14 s, shown as "50.3 fs".
                // With the "#" format a zero result prints no digits, only " fs".
                return (Math.Sqrt(2 * sum) / (2 * Math.PI * PhaseNoiseConstants.Instance.FOut) * Math.Pow(10, 15)).ToString("###.## " + "fs");
            }
        }

        public string SelectedOutput
        {
            get { return _SelectedOutput; }
            set
            {
                _SelectedOutput = value;
                RaisePropertyChanged("SelectedOutput");
                // First throws InvalidOperationException if no output carries this name. MDivide
                // and DivideType are set before FOut is read on the next line, so the stored
                // frequency is the value FOut returns once the new output's settings are in place.
                PhaseNoiseConstants.Instance.MDivide = _PossibleOutputs.First(x => x.OutputName == value).Divide;
                PhaseNoiseConstants.Instance.DivideType = _PossibleOutputs.First(x => x.OutputName == value).OutputType;
                _OutputFrequency = PhaseNoiseConstants.Instance.FOut;
                RaisePropertyChanged("OutputFrequency");
                Recalculate();
            }
        }


        public double OutputFrequency
        {
            get
            {
                // Stored in Hz and shown in MHz: 245760000 becomes 245.76.
                return _OutputFrequency / 1000000;
            }
        }

        public double IntegrationBWStart
        {
            get { return _IntegrationBWStart; }
            set
            {
                _IntegrationBWStart = value;
                RaisePropertyChanged("IntegrationBWStart");
                // TotalJitter depends on the band edges, so it is refreshed together with them.
                RaisePropertyChanged("TotalJitter");
            }
        }

        public double IntegrationBWStop
        {
            get { return _IntegrationBWStop; }
            set
            {
                _IntegrationBWStop = value;
                RaisePropertyChanged("IntegrationBWStop");
                RaisePropertyChanged("TotalJitter");
            }
        }

        public bool CanImportReference
        {
            get
            {
                return !_UseStandardCrystal;
            }
        }
        public PausibleObservableCollection<KeyValuePair<double, Double>> HTotM
        {
            get { return _HTotM; }
        }
        public PausibleObservableCollection<KeyValuePair<double, Double>> InputBufferNoise
        {
            get { return _InputBufferNoise; }
        }
        public PausibleObservableCollection<KeyValuePair<double, Double>> VCOmNoise
        {
            get { return _VCOmNoise; }
        }
        public PausibleObservableCollection<KeyValuePair<double, Double>> ScpmNoise
        {
            get { return _ScpmNoise; }
        }
        public PausibleObservableCollection<KeyValuePair<double, Double>> NDivNoise
        {
            get { return _NDivNoise; }
        }
        public PausibleObservableCollection<KeyValuePair<double, Double>> MDivNoise
        {
            get { return _MDivNoise; }
        }
        public PausibleObservableCollection<KeyValuePair<double, Double>> RDivNoise
        {
            get { return _RDivNoise; }
        }
        public PausibleObservableCollection<KeyValuePair<double, Double>> HRes
        {
            get { return _HRes; }
        }
        /// <summary>
        /// Returns a new, empty collection on every read, so the bound series has no points.
        /// </summary>
        public PausibleObservableCollection<KeyValuePair<double, Double>> RefClock
        {
            get
            {
                var newValues = new PausibleObservableCollection<KeyValuePair<double, Double>>();
                return newValues;
            }
        }

        public PausibleObservableCollection<KeyValuePair<double, Double>> OrangeLine
        {
            get
            {
                var newValues = new PausibleObservableCollection<KeyValuePair<double, Double>>();
                return newValues;
            }
        }

        /// <summary>
        /// Two-point horizontal line at the constant ObservableFOM level, running from the first to
        /// the last data point's frequency. First and Last throw if _DataPointList is empty.
        /// </summary>
        public PausibleObservableCollection<KeyValuePair<double, Double>> ObservableFOM
        {
            get
            {
                var newValues = new PausibleObservableCollection<KeyValuePair<double, Double>>();
                newValues.Add(new KeyValuePair<double, double>(_DataPointList.First().Hertz, PhaseNoiseConstants.Instance.ObservableFOM));
                newValues.Add(new KeyValuePair<double, double>(_DataPointList.Last().Hertz, PhaseNoiseConstants.Instance.ObservableFOM));
                return newValues;
            }
        }

        /// <summary>
        /// Shared through PhaseNoiseConstants.Instance, so the curve saved by OnRemember outlives
        /// this view model.
        /// </summary>
        public PausibleObservableCollection<KeyValuePair<double, double>> PreviousJitter
        {
            get { return PhaseNoiseConstants.Instance.PreviousJitter; }
        }


        public ObservableCollection<KeyValuePair<double, Double>> CustomerSpec
        {
            get { return _CustomerSpec; }
        }

        #endregion

        /// <summary>
        /// outputs must not be empty, because First throws otherwise. The SelectedOutput setter
        /// already runs one recalculation. FOM is set to -224 after that run, so the final
        /// Recalculate is the first one to use it.
        /// </summary>
        public PhaseNoiseVM(List<PhaseNoiseOutput> outputs)
        {
            _PossibleOutputs = outputs;
            _SelectedOutput = outputs.First().OutputName;
            _DataPointList = new DataPointList();
            SelectedOutput = outputs.First().OutputName;
            RaisePropertyChanged("PossibleOutputs");
            ImportFileCommand = new RelayCommand(ImportFile);
            RememberCurve = new RelayCommand(OnRemember);
            ImportReferenceNoise = new RelayCommand(OnNoiseImport);
            CopyData = new RelayCommand(OnCopyData);
            // Default jitter band is 12 kHz to 20 MHz.
            IntegrationBWStart = 12000;
            IntegrationBWStop = 20000000; //20MHz
            PhaseNoiseConstants.Instance.FOM = -224;
            Recalculate();
        }

        /// <summary>
        /// Loads a CSV as a customer spec line. ParseLine can throw on text double.Parse rejects or
        /// on a repeated frequency (Dictionary.Add), and such an exception leaves this method.
        /// </summary>
        public void ImportFile()
        {
            InputParser parser = new InputParser();
            var dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.DefaultExt = ".csv";
            dialog.Filter = "CSV Files (.csv)|*.csv";

            var dialogResult = dialog.ShowDialog();
            if (dialogResult == true)
            {
                // Closing in finally releases the file even when parsing throws midway.
                var readStream = File.OpenText(dialog.FileName);
                try
                {
                    while (!readStream.EndOfStream)
                    {
                        parser.ParseLine(readStream.ReadLine());
                    }
                }
                finally
                {
                    readStream.Close();
                }
                // The old spec stays in place when nothing parsed, because the Clear below runs
                // only after this check.
                if (parser.Data.Count == 0)
                {
                    MessageBox.Show("Problems parsing the selected file");
                    return;
                }
                //We havve to convert this to a useable format 
                var list = new InterpolateList();
                _CustomerSpec.Clear();
                var maxX = parser.Data.Max(x => x.Key);
                var minX = parser.Data.Min(x => x.Key);
                foreach (var d in list.Frequencies)
                {
                    // The list of frequencies is walked from the file's lowest frequency until the
                    // first one past the largest imported frequency. This keeps the spec curve
                    // within the range of the file's data instead of extending beyond it.
                    if (d < minX)
                    {
                        continue;
                    }
                    // Breaking on the first frequency above maxX assumes Frequencies is ascending.
                    // Example: data spanning 1e3..1e6 Hz with Frequencies 100, 1e3, 1e4, 1e7 keeps
                    // 1e3 and 1e4.
                    if (d > maxX)
                    {
                        break;
                    }
                    _CustomerSpec.Add(new KeyValuePair<double, double>(d,list.CustSpec(parser.Data,d)));
                }
            }
        }

        /// <summary>
        /// Rebuilds only the total curve. The clear and refill are bracketed by IsBindingPaused,
        /// and YMax is raised afterwards because it is derived from _HTotM.
        /// </summary>
        public void RecalculateSmall()
        {
            _HTotM.IsBindingPaused = true;
            _HTotM.Clear();

            foreach (DataPoint dataPoint in _DataPointList)
            {
                var hTotM = dataPoint.HtotmFunction;
                _HTotM.Add(new KeyValuePair<double, double>(dataPoint.Hertz, hTotM));
            }
            _HTotM.IsBindingPaused = false;
            RaisePropertyChanged("YMax");
        }

        /// <summary>
        /// freq is passed straight to DoWork; it is 0 unless OnNoiseImport passes the highest
        /// imported frequency. TotalJitter is raised right after DoWork, because it reads
        /// _DataPointList directly rather than the curves.
        /// </summary>
        public void Recalculate(double freq = 0)
        {
            _DataPointList.DoWork(freq);
            RaisePropertyChanged("TotalJitter");
            if (!GlobalValues.Instance.IsInTIMode)
            {
                RecalculateSmall();
                return;
            }
            // All eight curves are paused before clearing, so each is rebuilt within a single
            // paused span.
            _HRes.IsBindingPaused = true;
            _RDivNoise.IsBindingPaused = true;
            _MDivNoise.IsBindingPaused = true;
            _NDivNoise.IsBindingPaused = true;
            _ScpmNoise.IsBindingPaused = true;
            _VCOmNoise.IsBindingPaused = true;
            _HTotM.IsBindingPaused = true;
            _InputBufferNoise.IsBindingPaused = true;

            _HRes.Clear();
            _RDivNoise.Clear();
            _MDivNoise.Clear();
            _NDivNoise.Clear();
            _ScpmNoise.Clear();
            _VCOmNoise.Clear();
            _HTotM.Clear();
            _InputBufferNoise.Clear();
            // Each point adds one pair to every curve under the same Hertz key, so all eight
            // curves share identical X values in list order.
            foreach (DataPoint dataPoint in _DataPointList)
            {
                var hRes = dataPoint.HresFunction;
                var rDivNoise = dataPoint.RdivmFunction;
                var mDivNoise = dataPoint.MdivmFunction;
                var nDivNoise = dataPoint.NdivmFunction;
                var scpmNoise = dataPoint.ScpmFunction;
                var vcoMNoise = dataPoint.VCOmFunction;
                var hTotM = dataPoint.HtotmFunction;
                var inbuff = dataPoint.BufM;
                
                _HRes.Add(new KeyValuePair<double, double>(dataPoint.Hertz, hRes));
                _RDivNoise.Add(new KeyValuePair<double, double>(dataPoint.Hertz, rDivNoise));
                _MDivNoise.Add(new KeyValuePair<double, double>(dataPoint.Hertz, mDivNoise));
                _NDivNoise.Add(new KeyValuePair<double, double>(dataPoint.Hertz, nDivNoise));
                _ScpmNoise.Add(new KeyValuePair<double, double>(dataPoint.Hertz, scpmNoise));
                _VCOmNoise.Add(new KeyValuePair<double, double>(dataPoint.Hertz, vcoMNoise));
                _HTotM.Add(new KeyValuePair<double, double>(dataPoint.Hertz, hTotM));
                _InputBufferNoise.Add(new KeyValuePair<double, double>(dataPoint.Hertz, inbuff));
            }
            // Execution only reaches this point when IsInTIMode was true at the earlier check.
            // _HTotM is unpaused outside this block either way.
            if (GlobalValues.Instance.IsInTIMode)
            {
                _HRes.IsBindingPaused = false;
                _RDivNoise.IsBindingPaused = false;
                _MDivNoise.IsBindingPaused = false;
                _NDivNoise.IsBindingPaused = false;
                _ScpmNoise.IsBindingPaused = false;
                _VCOmNoise.IsBindingPaused = false;
                _InputBufferNoise.IsBindingPaused = false;
            }
            _HTotM.IsBindingPaused = false;
            RaisePropertyChanged("YMax");
        }

        /// <summary>
        /// Produces one "Hertz&lt;TAB&gt;value" row per point of the total curve, using default
        /// double formatting, for pasting into a spreadsheet.
        /// </summary>
        public void OnCopyData()
        {
            var copierString = "";
            foreach (var kvp in _HTotM)
            {
                copierString += kvp.Key + "\t" + kvp.Value + "\n";
            }
            Clipboard.SetText(copierString);
        }

        /// <summary>
        /// Loads reference input noise with the same parsing as ImportFile, then asks for the
        /// reference frequency before applying it.
        /// </summary>
        public void OnNoiseImport()
        {
            var parser = new InputParser();
           

            var dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.DefaultExt = ".csv";
            dialog.Filter = "CSV Files (.csv)|*.csv";

            var dialogResult = dialog.ShowDialog();
            if (dialogResult == true)
            {
                var readStream = File.OpenText(dialog.FileName);
                try
                {
                    while (!readStream.EndOfStream)
                    {
                        parser.ParseLine(readStream.ReadLine());
                    }
                }
                finally
                {
                    readStream.Close();
                }
                if (parser.Data.Count == 0)
                {
                    MessageBox.Show("Problems parsing the selected file");
                    return;
                }

                // Runs only once the dialog returns text. double.Parse throws FormatException on
                // non-numeric input, and in that case SpecReference and the noise data are left
                // unchanged.
                Action<string> callback = x =>
                {
                    PhaseNoiseConstants.Instance.SpecReference = double.Parse(x);
                    _DataPointList.AddNewInputNoise(parser.Data);
                    // The highest imported frequency is passed so DoWork receives the upper edge
                    // of the imported data.
                    Recalculate(parser.Data.Max(z => z.Key));
                };

                InputDialog.CreateInputDialog(false, callback, "What is the Reference Frequency (MHz) for this data?", "30.72");
            }
        }

        /// <summary>
        /// Replaces the shared PreviousJitter with a copy of the current total curve, so only one
        /// remembered curve exists at a time.
        /// </summary>
        public void OnRemember()
        {
            PhaseNoiseConstants.Instance.PreviousJitter.Clear();
            foreach (var kvp in _HTotM)
            {
                PhaseNoiseConstants.Instance.PreviousJitter.Add(
                    new KeyValuePair<double, double>(kvp.Key, kvp.Value));
            }
        }

    }
    /// <summary>
    /// Collects one x→y pair per usable line. Because Data is a Dictionary, a repeated x value
    /// makes Add throw ArgumentException.
    /// </summary>
    public class InputParser
    {
        public Dictionary<double, double> Data { get; set; }
        public InputParser()
        {
            Data = new Dictionary<double, double>();
        }

        /// <summary>
        /// Finds the index that splits a line into x and the rest. Characters that match the regex
        /// (digits, '.', '-') are skipped. A split index of 0 means the line is ignored, as with a
        /// header line such as "Frequency,Noise", a line with no separator, or an empty line.
        /// </summary>
        public void ParseLine(string line)
        {
            Regex reg = new Regex(@"[0-9\.-]"); //NumbersAndDecimalRegex
            int indexOfFirstTrueFloat = 0;
            foreach (var character in line)
            {
                if (!reg.IsMatch(character.ToString()))
                {
                    if (character == ',')
                    {
                        //possible percision
                        var startIndexOfX = line.Substring(line.IndexOf(character) + 1).IndexOf(',');
                        // With only one comma, the split lands on it: "1000,-120" gives x "1000".
                        if (startIndexOfX == -1)
                        {
                            indexOfFirstTrueFloat = line.IndexOf(character);
                            break;
                        }
                        // Turns the second comma's offset into an absolute index in the line.
                        startIndexOfX = startIndexOfX + line.IndexOf(character) + 1;
                        var foundNextComma = line.Substring(startIndexOfX).IndexOf(',');
                        // The search starts at the second comma itself, so it finds that comma at
                        // offset 0. Any line with two or more commas therefore splits at the
                        // second comma: "1,000,-100" gives x "1,000" and fragment ",-100".
                        if (foundNextComma != -1)
                        {
                            indexOfFirstTrueFloat = startIndexOfX;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    // Exponent characters are treated as part of a number only when the line
                    // holds a digit, an exponent letter of either case, an optional sign and a
                    // digit. Lines such as "1.5E+06,-100" or "1.5e-06,-100" therefore keep their
                    // mantissa and exponent together.
                    if (Regex.IsMatch(line, @"[0-9][eE][+-]?[0-9]") && (character == 'e' || character == 'E' || character == '+'))
                    {
                        continue;
                    }
                    // Any other separator, such as a tab or space, splits at its first occurrence:
                    // "1.5E+06\t-100" gives x "1.5E+06".
                    indexOfFirstTrueFloat = line.IndexOf(character);
                    break;
                }
            }
            if (indexOfFirstTrueFloat == 0)
            {
                //No useable data on this line, skip
                return;
            }
            var x = line.Substring(0, indexOfFirstTrueFloat);
            var fragment = line.Substring(indexOfFirstTrueFloat);

            // A fragment with no digit, '.' or '-' (for example "100,abc") adds nothing.
            if (!fragment.Any(c => reg.IsMatch(c.ToString())))
            {
                return;
            }

            // y runs from the first numeric character to the end of the line, so trailing text
            // such as " dBc" after the value makes double.Parse throw.
            var y = fragment.Substring(fragment.IndexOf(fragment.First(c => reg.IsMatch(c.ToString()))));
            // Both numbers are parsed with the current culture's formats, so commas kept inside x,
            // as in "1,000", are read as that culture interprets them.
            Data.Add(double.Parse(x), double.Parse(y));
        }
    }
}
