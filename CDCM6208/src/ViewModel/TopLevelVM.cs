/*
 * Binds the main window of a PLL clock-device evaluation GUI to shared register and calculator
 * state, and drives the USB board behind it. Most properties read and write fields of the
 * Registers singleton or of the calculator held by GlobalValues. A setter usually ends in
 * UserInput, which flags unsaved changes and recalculates, and the calculator's callback then
 * raises RefreshAll so bindings re-read. Board access goes through ZeusIris calls that open and
 * close the device around the transfers made here, and a USB arrival event triggers a probe
 * followed by a full register read. Files, recent files and preset pin-mode tables load through
 * CommonReadWrite, and the loop-filter tool and phase-noise window trade filter values with this
 * class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Common;
using LibUsbDotNet;
using LibUsbDotNet.DeviceNotify;
using Microsoft.Win32;
using Sepecific6208;
using PhaseNoise;
using System.Windows.Controls;
using LoopFilterTool.Classes;

namespace CDCM6208.ViewModel
{
    /// <summary>
    /// Holds little state of its own. Nearly every property getter reads through to the Registers
    /// singleton, the calculator stored in GlobalValues or another GlobalValues flag on each call,
    /// so the view shows current values only when someone raises the matching property name. The
    /// fields below hold the busy flags, the file helper, the preset tables, the USB notifier and
    /// the phase-noise window, which is created only when first needed.
    /// </summary>
    public class TopLevelVM : ViewModelBase
    {
        /// <summary>
        /// Set to true by the current phase-noise window's Closed handler. LFRunPhaseNoise checks
        /// it to decide whether a fresh window must be built around the existing view model, and
        /// clears it when it does so. It stays false until a first window exists and has been
        /// closed.
        /// </summary>
        bool _ViewIsClosed = false;

        /// <summary>
        /// Preset tables for the pin-mode menus, filled once by the static constructor and only
        /// read elsewhere in this class. Row k of v1Modes serves V1Loadk and row k of v2Modes
        /// serves V2Loadk, and each row is a list of text lines handed unchanged to LoadPinMode.
        /// </summary>
        private static string[][] v1Modes;
        private static string[][] v2Modes;
        /// <summary>
        /// Created in SetupRelayCommands together with the registry key, then used by the save,
        /// load, recent-file and pin-mode paths in this class. Any of those paths run before
        /// SetupRelayCommands has finished would find it null.
        /// </summary>
        private CommonReadWrite _CommonIO;
        /// <summary>
        /// Static, so one notifier serves the whole process. The static constructor opens it before
        /// any instance can subscribe, and Cleanup turns it off and detaches that instance's
        /// handler.
        /// </summary>
        public static IDeviceNotifier UsbDeviceNotifier;
        /// <summary>
        /// Backing fields for the two busy flags. Transfers elsewhere report their state through
        /// the GlobalValues delegates wired to OnReading and OnWriting, which assign the public
        /// properties so bindings are notified.
        /// </summary>
        private bool _IsReading;
        private bool _IsWriting;

        /// <summary>
        /// Phase-noise view model and window, both null until the loop-filter tool first asks for a
        /// phase-noise run. After that the view model is kept for the life of this object, while
        /// the window is replaced whenever it has been closed.
        /// </summary>
        private PhaseNoiseVM _LFPNViewModel;
        private PhaseNoiseView _LFPNView;

        #region IdleAndBusyProperties (2)

        /// <summary>
        /// Gets or sets the value of the _IsReadingProperty property.
        /// </summary>
        public bool IsReading
        {
            get { return _IsReading; }
            set
            {
                // The change is raised on every assignment, including one that repeats the current
                // value, so setting the flag twice in a row gives two notifications.
                _IsReading = value;
                RaisePropertyChanged("IsReading");
            }
        }

        /// <summary>
        /// Gets or sets the value of the _IsWritingProperty property.
        /// </summary>
        public bool IsWriting
        {
            get { return _IsWriting; }
            set
            {
                _IsWriting = value;
                RaisePropertyChanged("IsWriting");
            }
        }

        #endregion IdleAndBusyProperties


        #region RecentFiles (4)

        /// <summary>
        /// The four recent-file commands are plain properties with no notification in their
        /// setters. They are built in SetupRelayCommands from registry entries, and
        /// CheckRecentlyOpenedFiles raises their names by hand so menu items bound to them re-read
        /// the objects.
        /// </summary>
        private RecentFileRelayCommand _recent1Command;

        public RecentFileRelayCommand Recent1Command
        {
            get { return _recent1Command; }
            set { _recent1Command = value; }
        }

        private RecentFileRelayCommand _recent2Command;

        public RecentFileRelayCommand Recent2Command
        {
            get { return _recent2Command; }
            set { _recent2Command = value; }
        }

        private RecentFileRelayCommand _recent3Command;

        public RecentFileRelayCommand Recent3Command
        {
            get { return _recent3Command; }
            set { _recent3Command = value; }
        }

        private RecentFileRelayCommand _recent4Command;

        public RecentFileRelayCommand Recent4Command
        {
            get { return _recent4Command; }
            set { _recent4Command = value; }
        }

        #endregion RecentFiles

        /// <summary>
        /// Builds every command object the view binds to, connects the power-refresh callback,
        /// creates the file helper and reads the four recent-file slots. The constructor calls it
        /// once, after the calculator exists and before any board read, because RefreshAll and the
        /// load paths reach into these objects. A command property read before this runs is null.
        /// </summary>
        public void SetupRelayCommands()
        {
            #region Actions (34)

            // Each RelayCommand wraps a parameterless handler of this class. No can-execute
            // delegate is passed, so the commands report that they can always run.
            MainGUI = new RelayCommand(OpenTopLevel);
            InputHex = new RelayCommand(OnHexInput);
            ReadAllRegisters = new RelayCommand(ReadAllFromEVM);
            SyncCommand = new RelayCommand(OnSync);
            ResetCommand = new RelayCommand(OnReset);
            // A lambda is needed because SaveRegistersCommand returns bool while RelayCommand
            // takes an action with no result. The success value is dropped on this path, whereas
            // OnClose calls the method directly so it can use it.
            SaveRegisters = new RelayCommand(() => { SaveRegistersCommand(); });
            LoadRegisters = new RelayCommand(LoadRegistersCommand);
            PlanFrequencies = new RelayCommand(OnPlanFrequencies);
            OutputForWerner = new RelayCommand(OnOutputForWerner);
            GotFocusCommand = new RelayCommand(OnGotFocus);
            // The generic form receives the window's CancelEventArgs, which lets OnClose set
            // Cancel to keep the window open.
            OnClosingCommand = new RelayCommand<CancelEventArgs>(OnClose);
            CalibrateCommand = new RelayCommand(OnCalibrate);
            LoadSpecialOutput = new RelayCommand(OnLoadSpecialOutput);
            AddHiddenRegisters = new RelayCommand(AddHiddenRegistersCommand);
            SaveRegisterChanges = new RelayCommand(OnSaveChanges);
            ConnectWithoutCheckCommand = new RelayCommand(ConnectWithoutCheck);
            LoopFilter = new RelayCommand(StartLoopFilter);
            // The number in each preset command's name is the row index its handler passes to
            // LoadPinMode from v1Modes, and this run continues up to 32.
            V1Load00 = new RelayCommand(V1Load00Command);
            V1Load01 = new RelayCommand(V1Load01Command);
            V1Load02 = new RelayCommand(V1Load02Command);
            V1Load03 = new RelayCommand(V1Load03Command);
            V1Load04 = new RelayCommand(V1Load04Command);
            V1Load05 = new RelayCommand(V1Load05Command);
            V1Load06 = new RelayCommand(V1Load06Command);
            V1Load07 = new RelayCommand(V1Load07Command);
            V1Load08 = new RelayCommand(V1Load08Command);
            V1Load09 = new RelayCommand(V1Load09Command);
            V1Load10 = new RelayCommand(V1Load10Command);
            V1Load11 = new RelayCommand(V1Load11Command);
            V1Load12 = new RelayCommand(V1Load12Command);
            V1Load13 = new RelayCommand(V1Load13Command);
            V1Load14 = new RelayCommand(V1Load14Command);
            V1Load15 = new RelayCommand(V1Load15Command);
            V1Load16 = new RelayCommand(V1Load16Command);
            V1Load17 = new RelayCommand(V1Load17Command);
            V1Load18 = new RelayCommand(V1Load18Command);
            V1Load19 = new RelayCommand(V1Load19Command);
            V1Load20 = new RelayCommand(V1Load20Command);
            V1Load21 = new RelayCommand(V1Load21Command);
            V1Load22 = new RelayCommand(V1Load22Command);
            V1Load23 = new RelayCommand(V1Load23Command);
            V1Load24 = new RelayCommand(V1Load24Command);
            V1Load25 = new RelayCommand(V1Load25Command);
            V1Load26 = new RelayCommand(V1Load26Command);
            V1Load27 = new RelayCommand(V1Load27Command);
            V1Load28 = new RelayCommand(V1Load28Command);
            V1Load29 = new RelayCommand(V1Load29Command);
            V1Load30 = new RelayCommand(V1Load30Command);
            V1Load31 = new RelayCommand(V1Load31Command);
            V1Load32 = new RelayCommand(V1Load32Command);
            // The Version 2 run mirrors the one above against v2Modes, again numbered 00 to 32.
            V2Load00 = new RelayCommand(V2Load00Command);
            V2Load01 = new RelayCommand(V2Load01Command);
            V2Load02 = new RelayCommand(V2Load02Command);
            V2Load03 = new RelayCommand(V2Load03Command);
            V2Load04 = new RelayCommand(V2Load04Command);
            V2Load05 = new RelayCommand(V2Load05Command);
            V2Load06 = new RelayCommand(V2Load06Command);
            V2Load07 = new RelayCommand(V2Load07Command);
            V2Load08 = new RelayCommand(V2Load08Command);
            V2Load09 = new RelayCommand(V2Load09Command);
            V2Load10 = new RelayCommand(V2Load10Command);
            V2Load11 = new RelayCommand(V2Load11Command);
            V2Load12 = new RelayCommand(V2Load12Command);
            V2Load13 = new RelayCommand(V2Load13Command);
            V2Load14 = new RelayCommand(V2Load14Command);
            V2Load15 = new RelayCommand(V2Load15Command);
            V2Load16 = new RelayCommand(V2Load16Command);
            V2Load17 = new RelayCommand(V2Load17Command);
            V2Load18 = new RelayCommand(V2Load18Command);
            V2Load19 = new RelayCommand(V2Load19Command);
            V2Load20 = new RelayCommand(V2Load20Command);
            V2Load21 = new RelayCommand(V2Load21Command);
            V2Load22 = new RelayCommand(V2Load22Command);
            V2Load23 = new RelayCommand(V2Load23Command);
            V2Load24 = new RelayCommand(V2Load24Command);
            V2Load25 = new RelayCommand(V2Load25Command);
            V2Load26 = new RelayCommand(V2Load26Command);
            V2Load27 = new RelayCommand(V2Load27Command);
            V2Load28 = new RelayCommand(V2Load28Command);
            V2Load29 = new RelayCommand(V2Load29Command);
            V2Load30 = new RelayCommand(V2Load30Command);
            V2Load31 = new RelayCommand(V2Load31Command);
            V2Load32 = new RelayCommand(V2Load32Command);
            // Bound straight to a Registers method instead of a handler of this class, so nothing
            // here marks changes or refreshes the view after it runs.
            EFUSEMODEUnlock = new RelayCommand(Registers.Instance.EFUSEMODERegisterWrite);
            HelpFileCommand = new RelayCommand(OpenHelpFile);
            #endregion Actions

            // Register changes ask this view model to refresh the power estimate through this
            // callback.
            Registers.Instance.RefreshPowerCommand = () => { RaisePropertyChanged("EstimatedPower"); };

            // Settings and recent files live under the current user's registry key. It is created
            // if missing and shared with the common read/write helper.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\CalteZa\\CDCM6208");
            // The file helper receives this view model and the key. The recent-file values are
            // read from the same key next, so the key has to be created first.
            _CommonIO = new CommonReadWrite(this, key);

            // A missing registry entry yields an empty path for that recent-file slot.
            Recent1Command = new RecentFileRelayCommand((string)key.GetValue("RecentFile1", ""), _CommonIO, RefreshAll);
            Recent2Command = new RecentFileRelayCommand((string)key.GetValue("RecentFile2", ""), _CommonIO, RefreshAll);
            Recent3Command = new RecentFileRelayCommand((string)key.GetValue("RecentFile3", ""), _CommonIO, RefreshAll);
            Recent4Command = new RecentFileRelayCommand((string)key.GetValue("RecentFile4", ""), _CommonIO, RefreshAll);
        }

        #region Actions (34)

        public RelayCommand OutputForWerner { get; set; }

        public RelayCommand OnSourceInitialized { get; set; }

        public RelayCommand MainGUI { get; set; }

        /// <summary>
        /// LoadRegisters opens a file through the helper and clears the unsaved flag. SaveRegisters
        /// goes through the helper's save-as path, and SaveRegisterChanges writes to the opened
        /// file when there is one.
        /// </summary>
        public RelayCommand LoadRegisters { get; set; }

        public RelayCommand SaveRegisters { get; set; }

        public RelayCommand SaveRegisterChanges { get; set; }

        /// <summary>
        /// Reads every register from the board when the USB probe succeeds, and does nothing
        /// otherwise.
        /// </summary>
        public RelayCommand ReadAllRegisters { get; set; }

        /// <summary>
        /// Asks for a password-style entry before exposing hidden registers.
        /// AddHiddenRegistersCommand decides which entries do what.
        /// </summary>
        public RelayCommand AddHiddenRegisters { get; set; }

        /// <summary>
        /// Lets the user pick a .pat file. Only its path is stored, in GlobalValues.
        /// </summary>
        public RelayCommand LoadSpecialOutput { get; set; }

        /// <summary>
        /// Its handler re-raises every bound property through RefreshAll.
        /// </summary>
        public RelayCommand GotFocusCommand { get; set; }

        /// <summary>
        /// Marks the board connected and starts a read without running the connection probe first.
        /// </summary>
        public RelayCommand ConnectWithoutCheckCommand { get; set; }

        /// <summary>
        /// Opens a separate frequency planner window each time it runs.
        /// </summary>
        public RelayCommand PlanFrequencies { get; set; }

        /// <summary>
        /// Lets the user paste a tab-delimited set of hex register values that replace the current
        /// registers.
        /// </summary>
        public RelayCommand InputHex { get; set; }

        /// <summary>
        /// Calibrate, reset and sync each cycle a single bit of register 3 through
        /// Utilities.CycleBit.
        /// </summary>
        public RelayCommand CalibrateCommand { get; set; }

        public RelayCommand ResetCommand { get; set; }

        public RelayCommand SyncCommand { get; set; }

        /// <summary>
        /// Opens the modal loop-filter tool, seeded with the current divider, frequency and filter
        /// values.
        /// </summary>
        public RelayCommand LoopFilter { get; set; }

        public RelayCommand EFUSEMODEUnlock { get; set; }

        public RelayCommand HelpFileCommand { get; set; }

        /// <summary>
        /// Hands a relative file name to Process.Start. The name is resolved against the process's
        /// current directory, and the shell opens it with the default program for .pdf files.
        /// </summary>
        public void OpenHelpFile()
        {
            Process.Start("CDCM6208 User Guide.pdf");
        }

        #region PinModes (33)

        /// <summary>
        /// Preset commands for the pin-mode menu. Each is assigned in SetupRelayCommands and runs
        /// the handler whose name adds Command to its own.
        /// </summary>
        public RelayCommand V1Load00 { get; set; }
        public RelayCommand V1Load01 { get; set; }
        public RelayCommand V1Load02 { get; set; }
        public RelayCommand V1Load03 { get; set; }
        public RelayCommand V1Load04 { get; set; }
        public RelayCommand V1Load05 { get; set; }
        public RelayCommand V1Load06 { get; set; }
        public RelayCommand V1Load07 { get; set; }
        public RelayCommand V1Load08 { get; set; }
        public RelayCommand V1Load09 { get; set; }
        public RelayCommand V1Load10 { get; set; }
        public RelayCommand V1Load11 { get; set; }
        public RelayCommand V1Load12 { get; set; }
        public RelayCommand V1Load13 { get; set; }
        public RelayCommand V1Load14 { get; set; }
        public RelayCommand V1Load15 { get; set; }
        public RelayCommand V1Load16 { get; set; }
        public RelayCommand V1Load17 { get; set; }
        public RelayCommand V1Load18 { get; set; }
        public RelayCommand V1Load19 { get; set; }
        public RelayCommand V1Load20 { get; set; }
        public RelayCommand V1Load21 { get; set; }
        public RelayCommand V1Load22 { get; set; }
        public RelayCommand V1Load23 { get; set; }
        public RelayCommand V1Load24 { get; set; }
        public RelayCommand V1Load25 { get; set; }
        public RelayCommand V1Load26 { get; set; }
        public RelayCommand V1Load27 { get; set; }
        public RelayCommand V1Load28 { get; set; }
        public RelayCommand V1Load29 { get; set; }
        public RelayCommand V1Load30 { get; set; }
        public RelayCommand V1Load31 { get; set; }
        public RelayCommand V1Load32 { get; set; }
        public RelayCommand V2Load00 { get; set; }
        public RelayCommand V2Load01 { get; set; }
        public RelayCommand V2Load02 { get; set; }
        public RelayCommand V2Load03 { get; set; }
        public RelayCommand V2Load04 { get; set; }
        public RelayCommand V2Load05 { get; set; }
        public RelayCommand V2Load06 { get; set; }
        public RelayCommand V2Load07 { get; set; }
        public RelayCommand V2Load08 { get; set; }
        public RelayCommand V2Load09 { get; set; }
        public RelayCommand V2Load10 { get; set; }
        public RelayCommand V2Load11 { get; set; }
        public RelayCommand V2Load12 { get; set; }
        public RelayCommand V2Load13 { get; set; }
        public RelayCommand V2Load14 { get; set; }
        public RelayCommand V2Load15 { get; set; }
        public RelayCommand V2Load16 { get; set; }
        public RelayCommand V2Load17 { get; set; }
        public RelayCommand V2Load18 { get; set; }
        public RelayCommand V2Load19 { get; set; }
        public RelayCommand V2Load20 { get; set; }
        public RelayCommand V2Load21 { get; set; }
        public RelayCommand V2Load22 { get; set; }
        public RelayCommand V2Load23 { get; set; }
        public RelayCommand V2Load24 { get; set; }
        public RelayCommand V2Load25 { get; set; }
        public RelayCommand V2Load26 { get; set; }
        public RelayCommand V2Load27 { get; set; }
        public RelayCommand V2Load28 { get; set; }
        public RelayCommand V2Load29 { get; set; }
        public RelayCommand V2Load30 { get; set; }
        public RelayCommand V2Load31 { get; set; }

        public RelayCommand V2Load32 { get; set; }

        #endregion PinModes

        private RelayCommand<CancelEventArgs> _OnClosingCommand;

        /// <summary>
        /// Exposes the closing command to the view. Its setter raises no notification, and
        /// SetupRelayCommands assigns it once.
        /// </summary>
        public RelayCommand<CancelEventArgs> OnClosingCommand
        {
            get { return _OnClosingCommand; }
            set { _OnClosingCommand = value; }
        }

        #endregion Actions


        #region Properties (59)

        /// <summary>
        /// Recomputed on each read from GlobalValues: the fixed program title, then the opened
        /// file's name, then a modified marker. For example, an opened path ending in \cfg\a.dat
        /// with unsaved changes adds " a.dat (modified)". ChangeTitle is the only place in this
        /// class that raises it.
        /// </summary>
        public string WindowTitle
        {
            get
            {
                string returnValue = "CDCM6208 EVM Software (v3.24)";
                // Only the file name after the last backslash is shown in the title.
                if (!string.IsNullOrEmpty(GlobalValues.Instance.OpenedFile))
                {
                    string temp = GlobalValues.Instance.OpenedFile;
                    // LastIndexOf returns -1 when the path has no backslash, so adding one starts
                    // the substring at 0 and a bare name is kept whole. A path ending in a
                    // backslash leaves an empty name.
                    temp = temp.Substring(temp.LastIndexOf('\\') + 1);
                    returnValue += " " + temp;
                }
                if (GlobalValues.Instance.HasUnsavedChanges)
                    returnValue += " (modified)";

                
                
                return returnValue;
            }
        }

        /// <summary>
        /// Assigned to GlobalValues.ChangeTitle in the constructor, so other code can make this
        /// view model re-read WindowTitle without holding a reference to it.
        /// </summary>
        public void ChangeTitle()
        {
            RaisePropertyChanged("WindowTitle");
        }

        #region I2C/SPI (1)

        /// <summary>
        /// I2C and SPI are one flag viewed two ways. Each setter notifies the other property so
        /// both radio buttons stay in step.
        /// </summary>
        public bool WriteTypeI2C
        {
            get { return !GlobalValues.Instance.CommunicationTypeSPI; }
            set
            {
                // Only the opposite property is raised, because the control that set this one
                // already shows the new value.
                GlobalValues.Instance.CommunicationTypeSPI = !value;
                RaisePropertyChanged("WriteTypeSPI");
            }
        }

        #endregion Read/Write Type

        #region I2C Addresses (4 checkbox properties)

        /// <summary>
        /// The four checkboxes act as radio buttons over a two-bit address. The setter stores the
        /// address whatever the new value is, then notifies the other three. "00" to "11" map to 0
        /// to 3.
        /// </summary>
        public bool I2CAddress00
        {
            // Reads true when the stored address is 0. Checking any of the four boxes writes that
            // box's own address, so at most one of them reads true at a time.
            get { return CheckI2CAddress("00"); }
            set
            {
                GlobalValues.Instance.I2CAddress = Convert.ToInt32("00", 2);
                // The three sibling boxes are raised so that their getters compare against the new
                // address and show as unchecked.
                RaisePropertyChanged("I2CAddress11");
                RaisePropertyChanged("I2CAddress10");
                RaisePropertyChanged("I2CAddress01");
            }
        }

        public bool I2CAddress01
        {
            get { return CheckI2CAddress("01"); }
            set
            {
                GlobalValues.Instance.I2CAddress = Convert.ToInt32("01", 2);
                RaisePropertyChanged("I2CAddress11");
                RaisePropertyChanged("I2CAddress10");
                RaisePropertyChanged("I2CAddress00");
            }
        }

        public bool I2CAddress10
        {
            get { return CheckI2CAddress("10"); }
            set
            {
                GlobalValues.Instance.I2CAddress = Convert.ToInt32("10", 2);
                RaisePropertyChanged("I2CAddress11");
                RaisePropertyChanged("I2CAddress01");
                RaisePropertyChanged("I2CAddress00");
            }
        }

        public bool I2CAddress11
        {
            get { return CheckI2CAddress("11"); }
            set
            {
                GlobalValues.Instance.I2CAddress = Convert.ToInt32("11", 2);
                RaisePropertyChanged("I2CAddress10");
                RaisePropertyChanged("I2CAddress01");
                RaisePropertyChanged("I2CAddress00");
            }
        }

        /// <summary>
        /// Turns a two-character code into a comparison with the stored address. If the stored
        /// address lies outside 0 to 3, all four checkbox properties read false.
        /// </summary>
        private bool CheckI2CAddress(string requesting)
        {
            switch (requesting)
            {
                case "00":
                    return GlobalValues.Instance.I2CAddress == 0;
                case "01":
                    return GlobalValues.Instance.I2CAddress == 1;
                case "10":
                    return GlobalValues.Instance.I2CAddress == 2;
                case "11":
                    return GlobalValues.Instance.I2CAddress == 3;
                // An unknown code reports true.
                default:
                    return true;
            }
        }

        #endregion I2C Addresses

        /// <summary>
        /// Mirror of WriteTypeI2C over the same flag. CheckVersion reads this flag to choose
        /// between the SPI and I2C read calls.
        /// </summary>
        public bool WriteTypeSPI
        {
            get { return GlobalValues.Instance.CommunicationTypeSPI; }
            set
            {
                GlobalValues.Instance.CommunicationTypeSPI = value;
                RaisePropertyChanged("WriteTypeI2C");
            }
        }

        /// <summary>
        /// Kept in GlobalValues. This class only exposes it and raises its change, and does not act
        /// on it itself.
        /// </summary>
        public bool ContinuousRead
        {
            get { return GlobalValues.Instance.ContinuousRead; }
            set
            {
                GlobalValues.Instance.ContinuousRead = value;
                RaisePropertyChanged("ContinuousRead");
            }
        }

        /// <summary>
        /// Second prescaler divide, shown as text. The setter parses the text into the calculator's
        /// value before recalculating, and the power estimate compares it with the first prescaler.
        /// </summary>
        public string PSBDivide
        {
            get { return Calculator.PSBDivide.ToString(); }
            set
            {
                // int.Parse throws on text that is not a number, so the binding must supply
                // integer strings.
                Calculator.PSBDivide = int.Parse(value);
                UserInput();
            }
        }

        /// <summary>
        /// First prescaler divide, shown as text. It feeds the calculator, the power estimate, the
        /// phase-noise divide multiplier and the loop-filter tool's P value.
        /// </summary>
        public string PSADivide
        {
            get { return Calculator.PSADivide.ToString(); }
            set
            {
                // Parsing happens before any assignment, so text that is not a whole number throws
                // and leaves the calculator unchanged.
                int valueInt = int.Parse(value);

                //save it for my calc, but dont write it.
                Calculator.PSADivide = valueInt;
                UserInput();
            }
        }

        

        /// <summary>
        /// Built from the VCO limits in GlobalValues on each read, in the form "VCO Range:
        /// &lt;min&gt; to &lt;max&gt; MHz". CurrentVersion's setter raises it after changing the
        /// version flag.
        /// </summary>
        public string VCORanges
        {
            get
            {
                return "VCO Range: " + GlobalValues.Instance.VCOMin + " to " + GlobalValues.Instance.VCOMax + " MHz";
            }
        }

        public bool AutoMux
        {
            // Bit 13 of register 4 is active-low for auto-mux: "0" means on. That is why the
            // setter writes !value.
            get { return Registers.Instance.Register4.ReadBit(13) == "0"; }
            set
            {
                //if we're turning it on, but disable is selected
                if (value && (PrimaryInputType == "Disable" || SecondaryInputType == "Disable"))
                {
                    // On this path neither the register nor any property notification is touched,
                    // so the rest of the view model stays as it was.
                    MessageBox.Show("Automux requires both primary and secondary inputs");
                }
                else
                {
                    // Manual input selection is cleared before auto-mux bit 13 is written.
                    InputMux = false;
                    RaisePropertyChanged("AutoMux");
                    Registers.Instance.Register4.SetBit(13, !value);
                    UserInput();
                }
            }
        }

        /// <summary>
        /// Bit 12 of register 4, read as text and parsed, is the manual input selection that the
        /// AutoMux setter clears. The setter writes the bit and recalculates but raises no change
        /// of its own, leaving that to the refresh the recalculation triggers.
        /// </summary>
        public bool InputMux
        {
            get { return Int32.Parse(Registers.Instance.Register4.ReadBit(12)) == 1; }
            set
            {
                Registers.Instance.Register4.SetBit(12, value);
                UserInput();
            }
        }

        /// <summary>
        /// The output mux field of register 9 holds text, so it is parsed to an int for the view.
        /// The setter converts back to text, recalculates and then raises its own change.
        /// </summary>
        public int FractionDivideMux1
        {
            get { return Int32.Parse(Registers.Instance.Register9.OutputMux.GUIValue); }
            set
            {
                Registers.Instance.Register9.OutputMux.SetValue(value.ToString());
                UserInput();
                RaisePropertyChanged("FractionDivideMux1");
            }
        }

        /// <summary>
        /// Same as FractionDivideMux1, for the output mux field of register 12.
        /// </summary>
        public int FractionDivideMux2
        {
            get { return Int32.Parse(Registers.Instance.Register12.OutputMux.GUIValue); }
            set
            {
                
                Registers.Instance.Register12.OutputMux.SetValue(value.ToString());
                UserInput();
                RaisePropertyChanged("FractionDivideMux2");
            }
        }
        /// <summary>
        /// Integer output divide stored in register 6. The power estimate charges outputs 0 and 1
        /// with it, the phase-noise list gives Y0 and Y1 this divide, and the loop-filter tool
        /// receives it as its M value.
        /// </summary>
        public int IntegerDivide
        {
            get { return Registers.Instance.Register6.OutputIntegerDivideValue; }
            set
            {
                // The M divide is also copied to the phase-noise constants so the noise plot
                // follows the divider.
                PhaseNoiseConstants.Instance.MDivide = value;
                Registers.Instance.Register6.OutputIntegerDivideValue = value;
                UserInput();
            }
        }

        /// <summary>
        /// Integer divide stored in register 8, used for outputs 2 and 3. The phase-noise list
        /// scales it by the prescaler ratio, while the power estimate uses it as it is.
        /// </summary>
        public int IntegerDivide2
        {
            get { return Registers.Instance.Register8.OutputIntegerDivideValue; }
            set
            {
                Registers.Instance.Register8.OutputIntegerDivideValue = value;
                UserInput();
            }
        }

        public int RDivider
        {
            // The register holds the divider minus one, so the GUI shows 1 for a stored 0. The
            // setter subtracts one and clamps at 0, so entering 0 or 1 both store 0.
            get { return int.Parse(Registers.Instance.Register4.PriInputDivider.GUIValue) + 1; }
            set
            {
                // Worked example: entering 4 stores 3, which the getter shows as 4 again. Entering
                // 0 stores 0, which reads back as 1.
                value--;
                if (value < 0)
                    value = 0;
                Registers.Instance.Register4.PriInputDivider.SetValue(value.ToString());
                UserInput();
            }
        }

        #region Inputs

        /// <summary>
        /// Input type text kept in register 4. Apart from the visual properties raised below, this
        /// setter only recalculates and marks changes through the AutoMux path, and only when the
        /// new type is Disable.
        /// </summary>
        public string PrimaryInputType
        {
            get
            {
                return Registers.Instance.Register4.PrimaryInputType;
            }
            set
            {
                Registers.Instance.Register4.PrimaryInputType = value;
                RaisePropertyChanged("PriInputLine1Visible");
                RaisePropertyChanged("PriInputLine2Visible");
                RaisePropertyChanged("PriInputColor");
                RaisePropertyChanged("EstimatedPower");

                // Disabling an input forces auto-mux off through its setter. The else branch there
                // clears the manual mux bit, writes bit 13 and marks the settings changed.
                if (value == "Disable")
                {
                    AutoMux = false;
                    RaisePropertyChanged("AutoMux");
                }
            }
        }

        /// <summary>
        /// Mirror of PrimaryInputType for the secondary input, raising the secondary's line and
        /// color properties.
        /// </summary>
        public string SecondaryInputType
        {
            get { return Registers.Instance.Register4.SecondaryInputType; }
            set
            {
                Registers.Instance.Register4.SecondaryInputType = value;
                RaisePropertyChanged("SecInputLine1Visible");
                RaisePropertyChanged("SecInputLine2Visible");
                RaisePropertyChanged("SecInputColor");
                RaisePropertyChanged("EstimatedPower");

                if (value == "Disable")
                {
                    AutoMux = false;
                    RaisePropertyChanged("AutoMux");
                }
            }
        }

        /// <summary>
        /// Returns Hidden rather than Collapsed, so the drawn line keeps its layout space while it
        /// is invisible.
        /// </summary>
        public Visibility PriInputLine1Visible
        {
            get
            {
                if (PrimaryInputType == "Disable")
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Grey for a disabled input, otherwise the primary's own color. SecInputColor uses a
        /// different enabled color, so the two input paths can be told apart.
        /// </summary>
        public Color PriInputColor
        {
            get
            {
                if (PrimaryInputType == "Disable")
                {
                    return Color.FromRgb(171, 171, 171);
                }
                else
                {
                    return Color.FromRgb(148, 179, 253);
                }
            }
        }

        public Color SecInputColor
        {
            get
            {
                if (SecondaryInputType == "Disable")
                {
                    return Color.FromRgb(171, 171, 171);
                }
                else
                {
                    return Color.FromRgb(191, 255, 119);
                }
            }
        }


        /// <summary>
        /// The second line is hidden for LVCMOS as well as Disable, since LVCMOS is single-ended.
        /// Any other text, including an unknown type, shows both lines.
        /// </summary>
        public Visibility PriInputLine2Visible
        {
            get
            {
                if (PrimaryInputType == "Disable" || PrimaryInputType == "LVCMOS")
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// The secondary line properties follow the same rules as the primary ones above.
        /// </summary>
        public Visibility SecInputLine1Visible
        {
            get
            {
                if (SecondaryInputType == "Disable")
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        public Visibility SecInputLine2Visible
        {
            get
            {
                if (SecondaryInputType == "Disable" || SecondaryInputType == "LVCMOS")
                {
                    return Visibility.Hidden;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        #endregion

        /// <summary>
        /// Divider value kept in the calculator. StartLoopFilter hands it to the loop-filter tool
        /// as that tool's R value, so the letter differs between the two sides.
        /// </summary>
        public long MDivider
        {
            get { return Calculator.MDivider; }
            set
            {
                Calculator.MDivider = value;
                UserInput();
            }
        }

        /// <summary>
        /// Outputs 0 and 1 share register 5, and outputs 2 and 3 share register 7. Each setter
        /// writes the channel type and recalculates, which also refreshes the power estimate
        /// through RefreshAll.
        /// </summary>
        public string OutputType0
        {
            get { return Registers.Instance.Register5.OutputChannel0Type; }
            set
            {
                Registers.Instance.Register5.OutputChannel0Type = value;
                UserInput();
            }
        }

        public string OutputType1
        {
            get { return Registers.Instance.Register5.OutputChannel1Type; }
            set
            {
                Registers.Instance.Register5.OutputChannel1Type = value;
                UserInput();
            }
        }

        public string OutputType2
        {
            get { return Registers.Instance.Register7.OutputChannel2Type; }
            set
            {
                Registers.Instance.Register7.OutputChannel2Type = value;
                UserInput();
            }
        }

        public string OutputType3
        {
            get { return Registers.Instance.Register7.OutputChannel3Type; }
            set
            {
                Registers.Instance.Register7.OutputChannel3Type = value;
                UserInput();
            }
        }

        public string OutputType4 
        {
            // Outputs 4 to 7 belong to fractional-divider registers 9, 12, 15 and 18, which take
            // the channel type from FractionalSettingsRegister.
            get { return Registers.Instance.Register9.OutputChannelType; }
            set
            {
                Registers.Instance.Register9.OutputChannelType = value;
                UserInput();
            }
        }

        public string OutputType5
        {
            get { return Registers.Instance.Register12.OutputChannelType; }
            set
            {
                Registers.Instance.Register12.OutputChannelType = value;
                UserInput();
            }
        }

        public string OutputType6
        {
            get { return Registers.Instance.Register15.OutputChannelType; }
            set
            {
                 Registers.Instance.Register15.OutputChannelType = value;
                UserInput();
            }
        }

        public string OutputType7
        {
            get { return Registers.Instance.Register18.OutputChannelType; }
            set
            {
                 Registers.Instance.Register18.OutputChannelType = value;
                UserInput();
            }
        }

        /// <summary>
        /// Target frequency for the first fractional solver. That solver's TotalDivide is what the
        /// power estimate charges to output 4 and what the phase-noise list gives Y4.
        /// </summary>
        public double FractionalDivider1Output
        {
            get { return Calculator.FractionalSolver1.DesiredOutput; }
            set
            {
                Calculator.FractionalSolver1.DesiredOutput = value;
                // The desired fractional output is a calculator target, not a register field, so
                // this setter marks the settings changed itself and refreshes everything.
                GlobalValues.Instance.HasUnsavedChanges = true;
                RefreshAll();
            }
        }

        /// <summary>
        /// Second solver target, which feeds output 5 in the power estimate and the phase-noise
        /// list.
        /// </summary>
        public double FractionalDivider2Output
        {
            get { return Calculator.FractionalSolver2.DesiredOutput; }
            set
            {
                Calculator.FractionalSolver2.DesiredOutput = value;
                GlobalValues.Instance.HasUnsavedChanges = true;
                RefreshAll();
            }
        }

        /// <summary>
        /// Third solver target, feeding output 6. Its divide is scaled by the prescaler ratio in
        /// the phase-noise list.
        /// </summary>
        public double FractionalDivider3Output
        {
            get { return Calculator.FractionalSolver3.DesiredOutput; }
            set
            {
                Calculator.FractionalSolver3.DesiredOutput = value;
                GlobalValues.Instance.HasUnsavedChanges = true;
                RefreshAll();
            }
        }

        /// <summary>
        /// Fourth solver target, feeding output 7, with the same phase-noise scaling as the third.
        /// </summary>
        public double FractionalDivider4Output
        {
            get { return Calculator.FractionalSolver4.DesiredOutput; }
            set
            {
                Calculator.FractionalSolver4.DesiredOutput = value;
                GlobalValues.Instance.HasUnsavedChanges = true;
                RefreshAll();
            }
        }

        /// <summary>
        /// Text view of the version flag. The constructor starts it at Version 1, and CheckVersion
        /// changes it from the board's answer. GetKvco and the VCO range text both depend on it.
        /// </summary>
        public string CurrentVersion
        {
            get
            {
                if (GlobalValues.Instance.IsVersion1)
                {
                    return "Version 1";
                }
                else
                    return "Version 2";
            }
            set
            {
                // Any text other than "Version 1" selects Version 2.
                GlobalValues.Instance.IsVersion1 = value == "Version 1";
                RaisePropertyChanged("VCORanges");
                RaisePropertyChanged("Calculator");
            }
        }

        /// <summary>
        /// Shared tail of most setters: marks the settings changed and recomputes. Recalculate's
        /// callback raises Calculator and RefreshAll.
        /// </summary>
        public void UserInput()
        {
            GlobalValues.Instance.HasUnsavedChanges = true;
            Calculator.Recalculate();
        }

        /// <summary>
        /// Visible only while the mode flag in GlobalValues is set. Collapsed removes the menu from
        /// layout entirely. AddHiddenRegistersCommand raises this property after adding hidden
        /// registers.
        /// </summary>
        public Visibility ShowTIMenu
        {
            get
            {
                if (GlobalValues.Instance.IsInTIMode)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Show is non-modal, so each call adds another planner window and this method returns at
        /// once. Activate brings the new window to the front.
        /// </summary>
        public void OnPlanFrequencies()
        {
            FrequencyPlanner frequencyPlanner = new FrequencyPlanner();
            frequencyPlanner.Show();
            frequencyPlanner.Activate();
        }

        public bool IsPLLLock
        {
            get
            {
                // Lock is shown only while connected. Bit 2 of register 21 reading "0" is treated
                // as locked.
                return IsUSBConnected && Registers.Instance.Register21.ReadBit(2) == "0";
            }
        }

        /// <summary>
        /// Only reports the shared flag, and reading it never probes the board. OnEVMConnected and
        /// ConnectWithoutCheck set the flag, and a removal event clears it when its probe fails.
        /// </summary>
        public bool IsUSBConnected
        {
            get
            {
                return GlobalValues.Instance.EVMConnected;
            }
        }

        /// <summary>
        /// C3 text kept in register 0. The setter marks unsaved changes but neither recalculates
        /// nor raises this property, so LFRunPhaseNoise and the loop-filter apply callback raise
        /// LFCapacitor themselves afterwards.
        /// </summary>
        public string LFCapacitor
        {
            get
            {
                return Registers.Instance.Register0.PLCapacitor;
            }
            set
            {
                GlobalValues.Instance.HasUnsavedChanges = true;
                Registers.Instance.Register0.PLCapacitor = value;
            }
        }

        /// <summary>
        /// R3 text kept in register 0, handled the same way as LFCapacitor.
        /// </summary>
        public string LFResistor
        {
            get
            {
                return Registers.Instance.Register0.PLResistor;
            }
            set
            {
                GlobalValues.Instance.HasUnsavedChanges = true;
                Registers.Instance.Register0.PLResistor = value;
            }
        }

        public string LFCurrent
        {
            get
            {
                return Registers.Instance.Register0.PLCurrent;
            }
            set
            {
                // A three-character current such as "1mA" becomes "1.0mA", so every value except
                // "500uA" has the same "x.ymA" form that the power estimate and the loop-filter
                // code parse.
                if (value.Length == 3)
                {
                    value = value.Insert(1, ".0");
                }
                GlobalValues.Instance.HasUnsavedChanges = true;
                Registers.Instance.Register0.PLCurrent = value;
                // The charge-pump current is one term of the power estimate, so the estimate is
                // raised here. Callers that need the current property itself raise it on their
                // own.
                RaisePropertyChanged("EstimatedPower");
            }
        }

        #region PowerLevels (9)

        /// <summary>
        /// Created in the constructor before anything can reach RefreshAll, which calls Refresh on
        /// it. A null value at that point would throw.
        /// </summary>
        private PowerOptions _PowerOptions;

        public PowerOptions PowerOptions
        {
            get { return _PowerOptions; }
            set { _PowerOptions = value; }
        }

        /// <summary>
        /// Bits 7 and 6 of each fractional output register are the negative and positive CMOS
        /// options. The power estimate reads the same bits.
        /// </summary>
        public bool OutFourNegCMOS
        {
            get
            {
                return Int32.Parse(Registers.Instance.Register9.ReadBit(7)) == 1;
            }
            // Writes bit 7 only. It raises nothing, does not mark changes and does not
            // recalculate, so the power estimate picks the bit up on the next RefreshAll.
            set
            {
                Registers.Instance.Register9.SetBit(7, value);
            }
        }

        public bool OutFourPosCMOS
        {
            get
            {
                return Int32.Parse(Registers.Instance.Register9.ReadBit(6)) == 1;
            }
            set
            {
                Registers.Instance.Register9.SetBit(6, value);
            }
        }

        /// <summary>
        /// Output 5's CMOS bits live in register 12 and are read and written the same way as output
        /// 4's.
        /// </summary>
        public bool OutFiveNegCMOS
        {
            get
            {
                return Int32.Parse(Registers.Instance.Register12.ReadBit(7)) == 1;
            }
            set
            {
                Registers.Instance.Register12.SetBit(7, value);
            }
        }

        public bool OutFivePosCMOS
        {
            get
            {
                return Int32.Parse(Registers.Instance.Register12.ReadBit(6)) == 1;
            }
            set
            {
                Registers.Instance.Register12.SetBit(6, value);
            }
        }

        /// <summary>
        /// Output 6's CMOS bits live in register 15.
        /// </summary>
        public bool OutSixNegCMOS
        {
            get
            {
                return Int32.Parse(Registers.Instance.Register15.ReadBit(7)) == 1;
            }
            set
            {
                Registers.Instance.Register15.SetBit(7, value);
            }
        }

        public bool OutSixPosCMOS
        {
            get
            {
                return Int32.Parse(Registers.Instance.Register15.ReadBit(6)) == 1;
            }
            set
            {
                Registers.Instance.Register15.SetBit(6, value);
            }
        }

        /// <summary>
        /// Output 7's CMOS bits live in register 18.
        /// </summary>
        public bool OutSevenNegCMOS
        {
            get
            {
                return Int32.Parse(Registers.Instance.Register18.ReadBit(7)) == 1;
            }
            set
            {
                Registers.Instance.Register18.SetBit(7, value);
            }
        }

        public bool OutSevenPosCMOS
        {
            get
            {
                return Int32.Parse(Registers.Instance.Register18.ReadBit(6)) == 1;
            }
            set
            {
                Registers.Instance.Register18.SetBit(6, value);
            }
        }
        #endregion

        /// <summary>
        /// Gets the Calculator property.
        /// </summary>
        public FrequencyCalculator Calculator
        {
            get
            {
                // Fetched from GlobalValues on every access, so the calculator the constructor
                // stored there is the one used by every property and by the power estimate.
                return (FrequencyCalculator)GlobalValues.Instance.FrequencyCalculator;
            }
        }

        #endregion Properties

        /// <summary>
        /// The order matters. The calculator must exist before SetupRelayCommands and FalseStart.
        /// The GlobalValues callbacks are wired before CheckConnected, which may read the board and
        /// raise reading/writing state.
        /// </summary>
        public TopLevelVM()
        {
            // Version 1 is the starting point. CheckVersion may switch to Version 2 once a board
            // answers during CheckConnected.
            GlobalValues.Instance.IsVersion1 = true;
            // PowerOptions has to exist before CheckConnected, because a successful board read
            // ends in RefreshAll, which calls PowerOptions.Refresh.
            PowerOptions = new PowerOptions();
            RaisePropertyChanged("PowerOptions");
            CheckRecentlyOpenedFiles();
            // The new calculator replaces any earlier one in GlobalValues. Its completion callback
            // is the route by which UserInput and ReadAllFromEVM reach the view.
            GlobalValues.Instance.FrequencyCalculator = new FrequencyCalculator(() =>
                                                                                    {
                                                                                        RaisePropertyChanged(
                                                                                            "Calculator");
                                                                                        RefreshAll();
                                                                                    });

            // Cleanup unsubscribes this handler and disables the shared notifier.
            UsbDeviceNotifier.OnDeviceNotify += OnDeviceNotifyEvent;

            SetupRelayCommands();

            // Assigned through the properties so that bindings start in the idle state.
            IsReading = false;
            IsWriting = false;

            // From here on, GlobalValues forwards busy state and title requests to this instance
            // through these delegates, replacing any that an earlier instance had set.
            GlobalValues.Instance.IsReading = OnReading;
            GlobalValues.Instance.IsWriting = OnWriting;
            GlobalValues.Instance.ChangeTitle = ChangeTitle;
            // The static hidden-save flag starts cleared for each new view model. The SaveHidden
            // property exposes the same static value.
            GlobalValues.SaveHidden = false;
            
            // The timer callback re-reads register 21 and refreshes the PLL lock indicator.
            GlobalValues.Instance.TimerTick = () =>
            {
                Registers.Instance.Register21.OnReadBits();
                RaisePropertyChanged("IsPLLLock");
            };


            Calculator.FalseStart();

            // Startup loop-filter defaults. C1, C2 and R2 are kept only in the phase-noise
            // constants, while C3, R3 and the current live in register 0.
            LFCapacitor = LFtoGUITranlsator.C3Translate("242.5p", false);
            LFResistor = LFtoGUITranlsator.R3Translate("100", false);
            // 1e-10 F is 100 pF and 2.2e-8 F is 22 nF. Together with an R2 of 500, these match the
            // C1, R2 and C2 lines of the first Version 1 preset row.
            PhaseNoiseConstants.Instance.C1 = 0.0000000001;
            PhaseNoiseConstants.Instance.C2 = 0.000000022;
            PhaseNoiseConstants.Instance.R2 = 500;
            // Probing comes last, so a successful read finds the commands, callbacks, power
            // options and filter defaults already in place.
            CheckConnected();
        }

        /// <summary>
        /// Target of GlobalValues.IsReading. It routes the flag through the property so that the
        /// view is notified.
        /// </summary>
        public void OnReading(bool value)
        {
            IsReading = value;
        }

        /// <summary>
        /// Pass-through to the static GlobalValues flag. The setter raises no change.
        /// </summary>
        public bool SaveHidden
        {
            get { return GlobalValues.SaveHidden; }
            set { GlobalValues.SaveHidden = value; }
        }

        public void OnWriting(bool value)
        {
            IsWriting = value;
        }

        /// <summary>
        /// Turns off the static notifier that all instances share, and removes this instance's
        /// handler.
        /// </summary>
        public override void Cleanup()
        {
            UsbDeviceNotifier.Enabled = false;
            UsbDeviceNotifier.OnDeviceNotify -= OnDeviceNotifyEvent;
        }

        /// <summary>
        /// Re-raises every bound property when the focus command fires, so values changed through
        /// the shared singletons from elsewhere are shown.
        /// </summary>
        public void OnGotFocus()
        {
            RefreshAll();
        }

        /// <summary>
        /// Opening the USB device is the connection probe: a return of 0 means success. The handle
        /// is always closed again, so each later transfer opens its own. The designer always
        /// reports connected.
        /// </summary>
        public bool Is6208Connected()
        {
            if (IsInDesignMode)
            {
                return true;
            }
            bool retValue = ZeusIris.Hera_OpenUsbDevice() == 0;

            ZeusIris.Hera_CloseUsbDevice();
            return retValue;
        }

        public double EstimatedPower
        {
            get
            {
                // Builds the power estimate as a fixed 78 plus terms for the prescalers, each
                // output, the selected input buffers and the charge-pump current. The
                // EstimatedPower notification must be raised whenever any of these inputs changes,
                // because nothing here caches the result.
                double currentPower = 78.0;

                // When the two prescalers differ, the cost follows PSB, with 4 more when PSA is 5.
                // A PSB value other than 4, 5 or 6 adds nothing. When they are equal, only PSA 5
                // (+4) or 6 (+1) adds anything.
                if (Calculator.PSADivide != Calculator.PSBDivide)
                {
                    // Worked example: PSB 4 with PSA 5 adds 12 + 4, giving 94 before the outputs.
                    // PSB 5 adds 16 whatever PSA is.
                    switch (PSBDivide)
                    {
                        case "4":
                            currentPower += 12;
                            if (PSADivide == "5") 
                                currentPower += 4;
                            break;
                        case "5":
                            currentPower += 16;
                            break;
                        case "6": 
                            currentPower += 13;
                            if (PSADivide == "5") 
                                currentPower += 4;
                            break;
                    }
                }
                else
                {
                    // With equal prescalers, both at 5 adds 4 and both at 6 adds 1. Both at 4, or
                    // any other shared value, adds nothing.
                    if (PSADivide == "5")
                    {
                        currentPower += 4;
                    }
                    else if (PSADivide == "6")
                        currentPower += 1;
                }

                //post divide
                currentPower += AddOutputPower(OutputType0, IntegerDivide);
                // Outputs 0 to 3 pass no register. Outputs 4 to 7 pass the fractional register
                // whose bits 6 and 7 AddOutputPower reads for LVCMOS.
                currentPower += AddOutputPower(OutputType1, IntegerDivide);
                currentPower += AddOutputPower(OutputType2, IntegerDivide2);
                currentPower += AddOutputPower(OutputType3, IntegerDivide2);
                currentPower += AddOutputPower(OutputType4, Calculator.FractionalSolver1.TotalDivide, Registers.Instance.Register9);
                currentPower += AddOutputPower(OutputType5, Calculator.FractionalSolver2.TotalDivide, Registers.Instance.Register12);
                currentPower += AddOutputPower(OutputType6, Calculator.FractionalSolver3.TotalDivide, Registers.Instance.Register15);
                currentPower += AddOutputPower(OutputType7, Calculator.FractionalSolver4.TotalDivide, Registers.Instance.Register18);

                //inbuffer + and - ?
                if (Calculator.WhichInput() == "Sec")
                {
                    // The input named by WhichInput is charged at the higher rate, and the other
                    // input's buffer at the lower one. Example: with the secondary active, a
                    // secondary LVDS and a primary LVCMOS add 12 + 8 = 20.
                    switch (SecondaryInputType)
                    {
                        case "CML": 
                            currentPower += 12;
                            break;
                        case "LVCMOS": 
                            currentPower += 10;
                            break;
                        case "LVDS": 
                            currentPower += 12;
                            break;
                        case "Crystal": 
                            currentPower += 9;
                            break;
                    }
                    switch (PrimaryInputType)
                    {
                        case "CML": 
                            currentPower += 6;
                            break;
                        case "LVCMOS": 
                            currentPower += 8;
                            break;
                        case "LVDS": 
                            currentPower += 6;
                            break;
                    }
                }
                else
                {
                    // Otherwise the primary takes the higher rates. Only the secondary has a
                    // Crystal case, so a primary set to Crystal, Disable or any other unlisted
                    // type adds nothing.
                    switch (SecondaryInputType)
                    {
                        case "CML": 
                            currentPower += 6;
                            break;
                        case "LVCMOS": 
                            currentPower += 7;
                            break;
                        case "LVDS": 
                            currentPower += 6;
                            break;
                        case "Crystal": 
                            currentPower += 5;
                            break;
                    }
                    switch (PrimaryInputType)
                    {
                        case "CML": 
                            currentPower += 21;
                            break;
                        case "LVCMOS": 
                            currentPower += 23;
                            break;
                        case "LVDS": 
                            currentPower += 21;
                            break;
                    }
                }

                //cp current
                if (LFCurrent == "500uA")
                    currentPower += 0.5;
                else
                    currentPower += double.Parse(LFCurrent.Substring(0, LFCurrent.Length - 2));

                // Worked total: equal prescalers of 4, every output Disable, primary LVDS as the
                // active input, secondary Disable and a current of "2.5mA" give 78 + 21 + 2.5 =
                // 101.5. The charge-pump step cuts off the last two characters, so "2.5mA" becomes
                // 2.5, while "500uA" is matched whole and adds 0.5.
                return currentPower;
            }
        }

        /// <summary>
        /// Adds the power for the output type provided divide
        /// </summary>
        /// <param name="outputType"></param>
        /// <param name="divide"></param>
        /// <param name="fracRegister"></param>
        /// <returns></returns>
        private double AddOutputPower(string outputType, double divide, Register fracRegister = null)
        {
            // Disable returns before the divide terms, so a disabled output costs nothing even
            // with a fractional divide. An unlisted type falls through the switch with a driver
            // cost of 0 but still collects the divide terms below.
            if (outputType == "Disable")
                return 0;

            double retValue = 0;
            switch (outputType)
            {
                case "CML":
                    retValue = 27.5;
                    break;
                case "LVPECL":
                    retValue = 44;
                    break;
                // The extra CMOS terms read bits 6 and 7 of the register passed in. Bit 7 only
                // counts when bit 6 is also set, so the LVCMOS cost is 11, 19 or 21.
                case "LVCMOS":
                    retValue = 11;
                    if (fracRegister.GetBit(6).Value)
                    {
                        retValue += 8;
                        if (fracRegister.GetBit(7).Value)
                            retValue += 2;
                    }
                    break;
                case "LVDS":
                    retValue = 18;
                    break;
                case "HCSL":
                    retValue = 14;
                    break;
            }

            // A non-integer divide adds 8.5 for the fractional path and is then cut to its integer
            // part before the even/odd test. For example, 4.5 becomes 8.5 + 5 = 13.5 on top of the
            // driver cost, while 5.0 becomes 5 + 1.5 = 6.5.
            double floor = Math.Floor(divide);
            if (floor != divide)
            {
                retValue += 8.5;
                divide = floor;
            }

            // A divide of 1 or less adds nothing here. Above 1, an odd integer divide costs 1.5
            // more than an even one.
            if (divide > 1)
            {
                retValue += 5;
                if (divide % 2 == 1)
                {
                    retValue += 1.5;
                }
            }

            // Worked example: LVDS with divide 3 gives 18 + 5 + 1.5 = 24.5. HCSL with divide 1
            // gives 14 alone.
            return retValue;
        }

        /// <summary>
        /// Forces the connected state and reads the board without first probing the USB device.
        /// </summary>
        public void ConnectWithoutCheck()
        {
            GlobalValues.Instance.EVMConnected = true;
            // OnEVMConnected runs ReadAllFromEVM, which still probes and returns early if no board
            // answers. In that case the connected flag set above stays true.
            OnEVMConnected();
            // Raised after the read attempt, so IsUSBConnected, IsPLLLock and the other properties
            // reflect the forced flag.
            RefreshAll();
        }

        #region Private Methods (22)

        /// <summary>
        /// Arrival runs the full connect path, which reads the board. Removal only marks it
        /// disconnected if the probe fails, since another USB device may have been the one removed.
        /// </summary>
        private void OnDeviceNotifyEvent(object sender, DeviceNotifyEventArgs e)
        {
            // Only arrival and completed removal are handled. Other event types just re-raise
            // IsUSBConnected below.
            switch (e.EventType)
            {
                case EventType.DeviceArrival:
                    CheckConnected();
                    break;
                case EventType.DeviceRemoveComplete:
                    if (!Is6208Connected())
                    {
                        GlobalValues.Instance.EVMConnected = false;
                    }
                    break;
            }
            RaisePropertyChanged("IsUSBConnected");
        }

        /// <summary>
        /// The dialog callback receives the entered text. ParseHex fills the registers,
        /// SetSolvers(true) flags the solvers as a file load does, and RefreshAll updates every
        /// binding. The unsaved-changes flag is not touched here.
        /// </summary>
        public void OnHexInput()
        {
            InputDialog.CreateInputDialog(false, hexes =>
                                  {
                                      Registers.Instance.ParseHex(hexes);
                                      Registers.Instance.SetSolvers(true);
                                      RefreshAll();
                                  }, "Input a tab delimited set of hex values", "");
        }

        /// <summary>
        /// A failed probe does nothing, so EVMConnected keeps whatever value it had. A successful
        /// one sets the flag and reads the board.
        /// </summary>
        public void CheckConnected()
        {
            if (Is6208Connected())
            {
                OnEVMConnected();
            }
        }

        /// <summary>
        /// Reads every register from the board and rebuilds the GUI state. The fractional targets
        /// are zeroed so the solvers are derived from the hardware values, and the result counts as
        /// unmodified. Nothing happens when no board answers.
        /// </summary>
        public void ReadAllFromEVM()
        {
            if (!Is6208Connected())
            {
                return;
            }
            // Registers pulls its own values from the board, and every step after this works on
            // what was read.
            Registers.Instance.ReadBits();
            // The view is refreshed from the new register values before the version and VMID
            // checks, which may change them again.
            RefreshAll();
            CheckVersion();
            CheckCFG_CAL_VMID();

            // Clearing the desired outputs before Recalculate makes the calculator use what was
            // read instead of earlier user targets.
            Calculator.FractionalSolver1.DesiredOutput = 0;
            Calculator.FractionalSolver2.DesiredOutput = 0;
            Calculator.FractionalSolver3.DesiredOutput = 0;
            Calculator.FractionalSolver4.DesiredOutput = 0;
            Calculator.Recalculate();
            // Cleared after every step above, so the state just read from the board counts as the
            // saved baseline for the close prompt.
            GlobalValues.Instance.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Reads the word at 0x26 with the SPI read call whatever the communication setting, tests
        /// one bit, and asks Registers to correct the stored values when that bit is "0".
        /// </summary>
        private void CheckCFG_CAL_VMID()
        {
            ZeusIris.Hera_OpenUsbDevice();
            int regValue = 0;
            ZeusIris.Hera_Read_SPI_DWORD(2, 0x26, ref regValue);
            // The register word is handled as a 16-character binary string, so Substring indexes
            // count from the most significant bit. Index 9 is bit 6.
            string regBinaryString = Convert.ToString(regValue, 2).PadLeft(16, '0');
            // Worked example: a read of 64 becomes "1000000", padded to "0000000001000000". Index
            // 9 is "1", so no correction runs.
            string VM = regBinaryString.Substring(9, 1);
            // The device is closed before the correction, which works on the string that has
            // already been read.
            ZeusIris.Hera_CloseUsbDevice();

            // Registers are corrected only when the read bit is "0". Otherwise the read value is
            // left as it is.
            if(VM == "0")
            {
                Registers.Instance.FixCFG_CAL_VMID(regBinaryString);
            }
        }

        /// <summary>
        /// Called when the EVM is connected
        /// </summary>
        public void OnEVMConnected()
        {
            // The flag is set before the read, so properties raised during RefreshAll, such as
            // IsPLLLock and IsUSBConnected, see the board as connected.
            GlobalValues.Instance.EVMConnected = true;
            ReadAllFromEVM();
        }

        public void CheckVersion()
        {
            // The designer has no board, so the version is left as it is.
            if (IsInDesignMode)
                return;
            ZeusIris.Hera_OpenUsbDevice();
            //SPI
            int regValue = 0;
            if (GlobalValues.Instance.CommunicationTypeSPI)
            {
                ZeusIris.Hera_Read_SPI_DWORD(2, 0x28, ref regValue);
            }
            else
            {
                // In I2C mode the device address is set before the word read.
                ZeusIris.Hera_SetI2CDeviceAddress(0xA8, 130);
                ZeusIris.Hera_ReadI2CWord(0x28, ref regValue);
            }

            // Index 12 of the 16-character string is bit 3. "0" selects Version 1 and "1" selects
            // Version 2. Setting CurrentVersion also refreshes the VCO range text.
            string regBinaryString = Convert.ToString(regValue, 2).PadLeft(16, '0');
            // Worked example: a word of 8 becomes "0000000000001000". Index 12 is "1", so Version
            // 2 is chosen. A word of 0 has "0" there and gives Version 1.
            string versionBit = regBinaryString.Substring(12, 1);
            if (versionBit == "0")
            {
                CurrentVersion = "Version 1";
            }
            else
                if (versionBit == "1")
                {
                    CurrentVersion = "Version 2";
                }
            // The CurrentVersion setter raises VCORanges and Calculator but not CurrentVersion
            // itself, so it is raised here.
            RaisePropertyChanged("CurrentVersion");
        }

        /// <summary>
        /// Only re-raises the four recent-file command properties so bound menu items re-read them.
        /// It does not read the registry.
        /// </summary>
        private void CheckRecentlyOpenedFiles()
        {
            RaisePropertyChanged("Recent1Command");
            RaisePropertyChanged("Recent2Command");
            RaisePropertyChanged("Recent3Command");
            RaisePropertyChanged("Recent4Command");
        }

        public void OpenTopLevel()
        {
            // A new MainWindow is created on each call, and Show keeps it non-modal.
            MainWindow newWindow = new MainWindow();
            newWindow.Show();
            newWindow.Activate();
        }

        /// <summary>
        /// Save without a file name falls back to the save-as dialog.
        /// </summary>
        public void OnSaveChanges()
        {
            if (string.IsNullOrEmpty(GlobalValues.Instance.OpenedFile))
            {
                _CommonIO.SaveRegistersCommand();
            }
            else
            {
                _CommonIO.SaveFile(GlobalValues.Instance.OpenedFile);
            }
        }

        /// <summary>
        /// A successful save clears HasUnsavedChanges; a cancelled one leaves it as it was. The
        /// close handler relies on the return value to decide whether to cancel.
        /// </summary>
        public bool SaveRegistersCommand()
        {
            bool retValue = _CommonIO.SaveRegistersCommand();

            // Re-raised whether or not the save succeeded. Only the unsaved flag depends on the
            // result.
            CheckRecentlyOpenedFiles();
            if (retValue) GlobalValues.Instance.HasUnsavedChanges = false;
            return retValue;
        }

        public void LoadfromDragNDrop(string fileName)
        {
            // The dropped file's name goes straight to the helper, with RefreshAll as the callback
            // that updates the view after the load.
            _CommonIO.LoadRegistersCommand(fileName, RefreshAll);
        }

        /// <summary>
        /// The solvers are flagged before loading so the loaded register values set the solver
        /// state.
        /// </summary>
        public void LoadRegistersCommand()
        {
            Registers.Instance.SetSolvers(true);
            _CommonIO.LoadRegistersCommand(RefreshAll);
            CheckRecentlyOpenedFiles();
            GlobalValues.Instance.HasUnsavedChanges = false;
            // Re-queries the can-execute state of SaveRegisterChanges once the load has finished.
            SaveRegisterChanges.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Pin-mode tables are passed through as text lines ("Register n: hex", input frequencies,
        /// version and loop-filter values) to the common loader.
        /// </summary>
        public void LoadPinMode(string[] pinMode)
        {
            Registers.Instance.SetSolvers(true);
            // RefreshAll is the completion callback here, as with file loads, so the view updates
            // once the preset has been applied.
            _CommonIO.LoadPinModeCommand(pinMode, RefreshAll);
        }

        #region PinModes (33)

        public void V1Load00Command()
        {
            // Each preset handler passes one table row by a fixed index. The row carries its own
            // "Version 1" line to the loader along with the register and filter lines.
            LoadPinMode(v1Modes[0]);
        }
        public void V1Load01Command()
        {
            LoadPinMode(v1Modes[1]);
        }
        public void V1Load02Command()
        {
            LoadPinMode(v1Modes[2]);
        }
        public void V1Load03Command()
        {
            LoadPinMode(v1Modes[3]);
        }
        public void V1Load04Command()
        {
            LoadPinMode(v1Modes[4]);
        }
        public void V1Load05Command()
        {
            LoadPinMode(v1Modes[5]);
        }
        public void V1Load06Command()
        {
            LoadPinMode(v1Modes[6]);
        }
        public void V1Load07Command()
        {
            LoadPinMode(v1Modes[7]);
        }
        public void V1Load08Command()
        {
            LoadPinMode(v1Modes[8]);
        }
        public void V1Load09Command()
        {
            LoadPinMode(v1Modes[9]);
        }
        public void V1Load10Command()
        {
            LoadPinMode(v1Modes[10]);
        }
        public void V1Load11Command()
        {
            LoadPinMode(v1Modes[11]);
        }
        public void V1Load12Command()
        {
            LoadPinMode(v1Modes[12]);
        }
        public void V1Load13Command()
        {
            LoadPinMode(v1Modes[13]);
        }
        public void V1Load14Command()
        {
            LoadPinMode(v1Modes[14]);
        }
        public void V1Load15Command()
        {
            LoadPinMode(v1Modes[15]);
        }
        public void V1Load16Command()
        {
            LoadPinMode(v1Modes[16]);
        }
        public void V1Load17Command()
        {
            // Row 17 stands apart in its inputs and filter: both input frequencies read 30.72, and
            // C1 and R2 read 220p and 400.
            LoadPinMode(v1Modes[17]);
        }
        public void V1Load18Command()
        {
            // Row 18 uses 24.8832 for both input frequencies and otherwise keeps the common filter
            // lines.
            LoadPinMode(v1Modes[18]);
        }
        public void V1Load19Command()
        {
            LoadPinMode(v1Modes[19]);
        }
        public void V1Load20Command()
        {
            // Row 20 has very low input frequencies of 0.008, a larger filter of C1 1u, R2 1.3k
            // and C2 22u, and a 0.5m charge pump.
            LoadPinMode(v1Modes[20]);
        }
        public void V1Load21Command()
        {
            LoadPinMode(v1Modes[21]);
        }
        public void V1Load22Command()
        {
            LoadPinMode(v1Modes[22]);
        }
        public void V1Load23Command()
        {
            LoadPinMode(v1Modes[23]);
        }
        public void V1Load24Command()
        {
            LoadPinMode(v1Modes[24]);
        }
        public void V1Load25Command()
        {
            LoadPinMode(v1Modes[25]);
        }
        public void V1Load26Command()
        {
            LoadPinMode(v1Modes[26]);
        }
        public void V1Load27Command()
        {
            LoadPinMode(v1Modes[27]);
        }
        public void V1Load28Command()
        {
            LoadPinMode(v1Modes[28]);
        }
        public void V1Load29Command()
        {
            LoadPinMode(v1Modes[29]);
        }
        public void V1Load30Command()
        {
            LoadPinMode(v1Modes[30]);
        }
        public void V1Load31Command()
        {
            LoadPinMode(v1Modes[31]);
        }
        public void V1Load32Command()
        {
            // Row 32 is the only Version 1 row whose secondary input frequency line reads 0.
            LoadPinMode(v1Modes[32]);
        }
        /// <summary>
        /// Version 2 handlers index v2Modes the same way, and every row there carries a "Version 2"
        /// line.
        /// </summary>
        public void V2Load00Command()
        {
            // Row 0 of the Version 2 table uses 30.72 inputs with C1 470p, R2 560 and C2 100n.
            LoadPinMode(v2Modes[0]);
        }
        public void V2Load01Command()
        {
            LoadPinMode(v2Modes[1]);
        }
        public void V2Load02Command()
        {
            LoadPinMode(v2Modes[2]);
        }
        public void V2Load03Command()
        {
            LoadPinMode(v2Modes[3]);
        }
        public void V2Load04Command()
        {
            LoadPinMode(v2Modes[4]);
        }
        public void V2Load05Command()
        {
            LoadPinMode(v2Modes[5]);
        }
        public void V2Load06Command()
        {
            LoadPinMode(v2Modes[6]);
        }
        public void V2Load07Command()
        {
            LoadPinMode(v2Modes[7]);
        }
        public void V2Load08Command()
        {
            LoadPinMode(v2Modes[8]);
        }
        public void V2Load09Command()
        {
            LoadPinMode(v2Modes[9]);
        }
        public void V2Load10Command()
        {
            LoadPinMode(v2Modes[10]);
        }
        public void V2Load11Command()
        {
            LoadPinMode(v2Modes[11]);
        }
        public void V2Load12Command()
        {
            LoadPinMode(v2Modes[12]);
        }
        public void V2Load13Command()
        {
            // Row 13 uses 122.88 for both inputs with C1 10u, R2 15 and a 0.5m charge pump. Row 14
            // is similar at 153.6 with an R2 of 42.
            LoadPinMode(v2Modes[13]);
        }
        public void V2Load14Command()
        {
            LoadPinMode(v2Modes[14]);
        }
        public void V2Load15Command()
        {
            LoadPinMode(v2Modes[15]);
        }
        public void V2Load16Command()
        {
            LoadPinMode(v2Modes[16]);
        }
        public void V2Load17Command()
        {
            LoadPinMode(v2Modes[17]);
        }
        public void V2Load18Command()
        {
            LoadPinMode(v2Modes[18]);
        }
        public void V2Load19Command()
        {
            LoadPinMode(v2Modes[19]);
        }
        public void V2Load20Command()
        {
            LoadPinMode(v2Modes[20]);
        }
        public void V2Load21Command()
        {
            LoadPinMode(v2Modes[21]);
        }
        public void V2Load22Command()
        {
            LoadPinMode(v2Modes[22]);
        }
        public void V2Load23Command()
        {
            LoadPinMode(v2Modes[23]);
        }
        public void V2Load24Command()
        {
            LoadPinMode(v2Modes[24]);
        }
        public void V2Load25Command()
        {
            LoadPinMode(v2Modes[25]);
        }
        public void V2Load26Command()
        {
            LoadPinMode(v2Modes[26]);
        }
        public void V2Load27Command()
        {
            LoadPinMode(v2Modes[27]);
        }
        public void V2Load28Command()
        {
            LoadPinMode(v2Modes[28]);
        }
        public void V2Load29Command()
        {
            LoadPinMode(v2Modes[29]);
        }
        public void V2Load30Command()
        {
            LoadPinMode(v2Modes[30]);
        }
        public void V2Load31Command()
        {
            LoadPinMode(v2Modes[31]);
        }
        public void V2Load32Command()
        {
            // The last Version 2 row, index 32, uses 30.72 inputs with C1 470p, R2 560 and C2
            // 100n.
            LoadPinMode(v2Modes[32]);
        }
        /// <summary>
        /// The tables are indexed by the V1LoadNN and V2LoadNN commands, so their order must match
        /// the menu entries: v1Modes[k] is V1Loadk. Adding a mode needs a new row, command and
        /// property.
        /// </summary>
        static TopLevelVM()
        {
            // The rows share one layout: register lines for 0 to 21 and then 40, an "Inputs:"
            // marker, the primary and secondary input frequencies, a version line, then C1, R2,
            // C2, R3, C3 and the charge pump. Every row in this table carries "Version 1".
            v1Modes = new string[][] { 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F4", "Register 4: 30EC", "Register 5: 0132", "Register 6: 0003", "Register 7: 0022", "Register 8: 0003", "Register 9: 0202", "Register 10: 003B", "Register 11: 01EC", "Register 12: 0202", "Register 13: 003B", "Register 14: 01EC", "Register 15: 0002", "Register 16: 0040", "Register 17: 0000", "Register 18: 0002", "Register 19: 0040", "Register 20: 7940", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 000F", "Register 3: 08FA", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0003", "Register 7: 0022", "Register 8: 0003", "Register 9: 0002", "Register 10:0030", "Register 11:0000", "Register 12:0002", "Register 13:0030", "Register 14:0000", "Register 15:0002", "Register 16:0030", "Register 17:0000", "Register 18:0002", "Register 19:0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 000F", "Register 3: 08FA", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0003", "Register 9: 001A", "Register 10: 0030", "Register 11: 0000", "Register 12: 001A", "Register 13: 0030", "Register 14: 0000", "Register 15: 001A", "Register 16: 0030", "Register 17: 0000", "Register 18: 001A", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 000F", "Register 3: 08FA", "Register 4: 30EC", "Register 5: 0132", "Register 6: 0003", "Register 7: 0132", "Register 8: 0003", "Register 9: 0002", "Register 10: 0030", "Register 11: 0000", "Register 12: 0002", "Register 13: 0030", "Register 14: 0000", "Register 15: 0002", "Register 16: 0030", "Register 17: 0000", "Register 18: 0002", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0003", "Register 7: 0022", "Register 8: 0003", "Register 9: 0002", "Register 10: 0030", "Register 11: 0000", "Register 12: 0002", "Register 13: 0030", "Register 14: 0000", "Register 15: 0002", "Register 16: 0030", "Register 17: 0000", "Register 18: 0002", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0003", "Register 9: 001A", "Register 10: 0030", "Register 11: 0000", "Register 12: 001A", "Register 13: 0030", "Register 14: 0000", "Register 15: 001A", "Register 16: 0030", "Register 17: 0000", "Register 18: 001A", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0132", "Register 6: 0003", "Register 7: 0132", "Register 8: 0003", "Register 9: 0002", "Register 10: 0030", "Register 11: 0000", "Register 12: 0002", "Register 13: 0030", "Register 14: 0000", "Register 15: 0002", "Register 16: 0030", "Register 17: 0000", "Register 18: 0002", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0004", "Register 9: 0002", "Register 10: 0040", "Register 11: 0000", "Register 12: 0002", "Register 13: 0040", "Register 14: 0000", "Register 15: 0002", "Register 16: 0040", "Register 17: 0000", "Register 18: 0002", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0004", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 001A", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0132", "Register 6: 0004", "Register 7: 0132", "Register 8: 0004", "Register 9: 0002", "Register 10: 0040", "Register 11: 0000", "Register 12: 0002", "Register 13: 0040", "Register 14: 0000", "Register 15: 0002", "Register 16: 0040", "Register 17: 0000", "Register 18: 0002", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F1", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0003", "Register 7: 0022", "Register 8: 0003", "Register 9: 0002", "Register 10: 0040", "Register 11: 0000", "Register 12: 0002", "Register 13: 0040", "Register 14: 0000", "Register 15: 0202", "Register 16: 0015", "Register 17: 8000", "Register 18: 0002", "Register 19: 0180", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0001", "Register 7: 01BA", "Register 8: 0001", "Register 9: 001A", "Register 10: 0010", "Register 11: 0000", "Register 12: 001A", "Register 13: 0010", "Register 14: 0000", "Register 15: 001A", "Register 16: 0010", "Register 17: 0000", "Register 18: 001A", "Register 19: 0010", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F4", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0004", "Register 9: 001A", "Register 10: 0030", "Register 11: 0000", "Register 12: 001A", "Register 13: 0030", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 001A", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0003", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 001A", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0017", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0002", "Register 7: 01BA", "Register 8: 0005", "Register 9: 001A", "Register 10: 0050", "Register 11: 0000", "Register 12: 001A", "Register 13: 0050", "Register 14: 0000", "Register 15: 001A", "Register 16: 0020", "Register 17: 0000", "Register 18: 001A", "Register 19: 0020", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0000", "Register 7: 01BA", "Register 8: 0001", "Register 9: 001A", "Register 10: 0030", "Register 11: 0000", "Register 12: 001A", "Register 13: 0030", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 00D2", "Register 19: 0130", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0000", "Register 7: 01BA", "Register 8: 0001", "Register 9: 001A", "Register 10: 0030", "Register 11: 0000", "Register 12: 001A", "Register 13: 0030", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 00D2", "Register 19: 0180", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0003", "Register 9: 00D2", "Register 10: 0130", "Register 11: 0000", "Register 12: 001A", "Register 13: 0030", "Register 14: 0000", "Register 15: 001A", "Register 16: 0090", "Register 17: 0000", "Register 18: 00D2", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 1", "C1: 220p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0132", "Register 6: 0000", "Register 7: 0132", "Register 8: 0000", "Register 9: 0002", "Register 10: 0030", "Register 11: 0000", "Register 12: 0002", "Register 13: 0030", "Register 14: 0000", "Register 15: 0002", "Register 16: 0030", "Register 17: 0000", "Register 18: 0002", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 24.8832", "Secondary Input Frequency: 24.8832", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F4", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0003", "Register 7: 0022", "Register 8: 0003", "Register 9: 0202", "Register 10: 003B", "Register 11: 0000", "Register 12: 00D2", "Register 13: 0180", "Register 14: 0000", "Register 15: 0002", "Register 16: 0130", "Register 17: 0000", "Register 18: 0002", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 03F0", "Register 1: 0002", "Register 2: 707C", "Register 3: 08F4", "Register 4: 20B4", "Register 5: 01A2", "Register 6: 0003", "Register 7: 0022", "Register 8: 0003", "Register 9: 00D2", "Register 10: 0040", "Register 11: 0000", "Register 12: 0002", "Register 13: 0180", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 001A", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 0.008", "Secondary Input Frequency: 0.008", "Version 1", "C1: 1u", "R2: 1.3k", "C2: 22u", "R3: 0", "C3: 0", "Charge Pump: 0.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F1", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0003", "Register 9: 0202", "Register 10: 0010", "Register 11: 8D00", "Register 12: 0202", "Register 13: 0072", "Register 14: 3400", "Register 15: 0202", "Register 16: 003B", "Register 17: 0000", "Register 18: 0202", "Register 19: 0010", "Register 20: 8D00", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F1", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0003", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 021A", "Register 16: 0022", "Register 17: 0000", "Register 18: 021A", "Register 19: 0022", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F1", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0003", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 001A", "Register 16: 0030", "Register 17: 0000", "Register 18: 021A", "Register 19: 0022", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0004", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 001A", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F1", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0003", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 021A", "Register 16: 0010", "Register 17: 2674", "Register 18: 021A", "Register 19: 0010", "Register 20: 2674", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F4", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0004", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 061A", "Register 13: 0005", "Register 14: 54F0", "Register 15: 021A", "Register 16: 0002", "Register 17: D2C0", "Register 18: 021A", "Register 19: 0015", "Register 20: A580", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 0008", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0001", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 001A", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0001", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 001A", "Register 16: 0030", "Register 17: 0000", "Register 18: 021A", "Register 19: 002C", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0027", "Register 3: 08FA", "Register 4: 00F4", "Register 5: 0022", "Register 6: 000F", "Register 7: 0022", "Register 8: 0004", "Register 9: 0002", "Register 10: 0030", "Register 11: 0000", "Register 12: 0002", "Register 13: 0070", "Register 14: 0000", "Register 15: 0002", "Register 16: 0050", "Register 17: 0000", "Register 18: 0052", "Register 19: 0080", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 10", "Secondary Input Frequency: 10", "Version 1", "C1: 20p", "R2: 1210", "C2: 68n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F5", "Register 4: 20F4", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0003", "Register 9: 00D2", "Register 10: 00E0", "Register 11: 0000", "Register 12: 02D2", "Register 13: 002C", "Register 14: 0000", "Register 15: 00D2", "Register 16: 0090", "Register 17: 0000", "Register 18: 00D2", "Register 19: 0130", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 03F0", "Register 1: 0BFC", "Register 2: 7C7C", "Register 3: 08F0", "Register 4: 206C", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0003", "Register 9: 0202", "Register 10: 0022", "Register 11: 0000", "Register 12: 0202", "Register 13: 0022", "Register 14: 0000", "Register 15: 00D2", "Register 16: 0180", "Register 17: 0000", "Register 18: 00D2", "Register 19: 0180", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 1", "C1: 4.7u", "R2: 250", "C2: 47u", "R3: 0", "C3: 0", "Charge Pump: 0.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 200F", "Register 5: 0133", "Register 6: 0004", "Register 7: 0133", "Register 8: 0004", "Register 9: 0203", "Register 10: 0022", "Register 11: 0000", "Register 12: 0203", "Register 13: 003A", "Register 14: FF0A", "Register 15: 0203", "Register 16: 0018", "Register 17: 0000", "Register 18: 0203", "Register 19: 0054", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 0", "Version 1", "C1: 100p", "R2: 500", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                       };
            // Same layout as the Version 1 table, and every row here carries a "Version 2" line.
            v2Modes = new string[][] { 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0003", "Register 7: 0022", "Register 8: 0004", "Register 9: 0002", "Register 10: 0090", "Register 11: 0000", "Register 12: 0002", "Register 13: 0090", "Register 14: 0000", "Register 15: 0002", "Register 16: 0130", "Register 17: 0000", "Register 18: 0002", "Register 19: 0130", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 2", "C1: 470p", "R2: 560", "C2: 100n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0027", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0004", "Register 9: 0002", "Register 10: 0040", "Register 11: 0000", "Register 12: 0002", "Register 13: 0040", "Register 14: 0000", "Register 15: 0002", "Register 16: 0040", "Register 17: 0000", "Register 18: 0002", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 19.44", "Secondary Input Frequency: 19.44", "Version 2", "C1: 330p", "R2: 530", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 03F0", "Register 1: 0000", "Register 2: 0027", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0004", "Register 9: 0002", "Register 10: 0040", "Register 11: 0000", "Register 12: 0002", "Register 13: 0040", "Register 14: 0000", "Register 15: 0002", "Register 16: 0040", "Register 17: 0000", "Register 18: 0002", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 19.44", "Secondary Input Frequency: 19.44", "Version 2", "C1: 4.7u", "R2: 10", "C2: 100u", "R3: 0", "C3: 0", "Charge Pump: 0.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0027", "Register 3: 08F0", "Register 4: 206C", "Register 5: 01BA", "Register 6: 0004", "Register 7: 01BA", "Register 8: 0004", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 001A", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 19.44", "Secondary Input Frequency: 19.44", "Version 2", "C1: 330p", "R2: 530", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 001F", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0000", "Register 7: 01BA", "Register 8: 0000", "Register 9: 0002", "Register 10: 0030", "Register 11: 0000", "Register 12: 0002", "Register 13: 0030", "Register 14: 0000", "Register 15: 0002", "Register 16: 0030", "Register 17: 0000", "Register 18: 0002", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 19.44", "Secondary Input Frequency: 19.44", "Version 2", "C1: 330p", "R2: 530", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08FA", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0003", "Register 9: 001A", "Register 10: 0040", "Register 11: 0000", "Register 12: 001A", "Register 13: 0040", "Register 14: 0000", "Register 15: 001A", "Register 16: 0040", "Register 17: 0000", "Register 18: 001A", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08FA", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0003", "Register 7: 0022", "Register 8: 0003", "Register 9: 0002", "Register 10: 0040", "Register 11: 0000", "Register 12: 0002", "Register 13: 0040", "Register 14: 0000", "Register 15: 0002", "Register 16: 0040", "Register 17: 0000", "Register 18: 0002", "Register 19: 0040", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 001D", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0002", "Register 7: 0022", "Register 8: 0002", "Register 9: 0002", "Register 10: 0020", "Register 11: 0000", "Register 12: 0002", "Register 13: 0020", "Register 14: 0000", "Register 15: 0002", "Register 16: 0020", "Register 17: 0000", "Register 18: 0002", "Register 19: 0020", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0017", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0002", "Register 7: 01BA", "Register 8: 0002", "Register 9: 001A", "Register 10: 0020", "Register 11: 0000", "Register 12: 001A", "Register 13: 0020", "Register 14: 0000", "Register 15: 001A", "Register 16: 0020", "Register 17: 0000", "Register 18: 001A", "Register 19: 0020", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 001D", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0003", "Register 9: 001A", "Register 10: 0030", "Register 11: 0000", "Register 12: 001A", "Register 13: 0030", "Register 14: 0000", "Register 15: 001A", "Register 16: 0030", "Register 17: 0000", "Register 18: 001A", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 000F", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0003", "Register 7: 0022", "Register 8: 0004", "Register 9: 0002", "Register 10: 0040", "Register 11: 0000", "Register 12: 0002", "Register 13: 0040", "Register 14: 0000", "Register 15: 0002", "Register 16: 0030", "Register 17: 0000", "Register 18: 0002", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 38.4", "Secondary Input Frequency: 38.4", "Version 2", "C1: 220p", "R2: 280", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 03F0", "Register 1: 000C", "Register 2: 003F", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0003", "Register 7: 0022", "Register 8: 0004", "Register 9: 0002", "Register 10: 0040", "Register 11: 0000", "Register 12: 0002", "Register 13: 0040", "Register 14: 0000", "Register 15: 0002", "Register 16: 0030", "Register 17: 0000", "Register 18: 0002", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 38.4", "Secondary Input Frequency: 38.4", "Version 2", "C1: 4.7u", "R2: 10", "C2: 100u", "R3: 0", "C3: 0", "Charge Pump: 0.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0017", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 0002", "Register 6: 0005", "Register 7: 0000", "Register 8: 0000", "Register 9: 001A", "Register 10: 0050", "Register 11: 0000", "Register 12: 00D2", "Register 13: 0170", "Register 14: 0000", "Register 15: 0052", "Register 16: 0180", "Register 17: 0000", "Register 18: 02D2", "Register 19: 00A1", "Register 20: C800", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 03F0", "Register 1: 009C", "Register 2: 00F9", "Register 3: 08F4", "Register 4: 306C", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0004", "Register 9: 0002", "Register 10: 0180", "Register 11: 0000", "Register 12: 0002", "Register 13: 0180", "Register 14: 0000", "Register 15: 0002", "Register 16: 0090", "Register 17: 0000", "Register 18: 0002", "Register 19: 0090", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 122.88", "Secondary Input Frequency: 122.88", "Version 2", "C1: 10u", "R2: 15", "C2: 100u", "R3: 0", "C3: 0", "Charge Pump: 0.5m" }, 
                                           new string[] { "Register 0: 03F0", "Register 1: 063C", "Register 2: 07F9", "Register 3: 08F4", "Register 4: 306C", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0004", "Register 9: 0002", "Register 10: 0180", "Register 11: 0000", "Register 12: 0002", "Register 13: 0180", "Register 14: 0000", "Register 15: 0002", "Register 16: 0090", "Register 17: 0000", "Register 18: 0002", "Register 19: 0090", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 153.6", "Secondary Input Frequency: 153.6", "Version 2", "C1: 10u", "R2: 42", "C2: 100u", "R3: 0", "C3: 0", "Charge Pump: 0.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 000F", "Register 3: 08FA", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0000", "Register 7: 01BA", "Register 8: 0001", "Register 9: 0002", "Register 10: 0030", "Register 11: 0000", "Register 12: 0002", "Register 13: 0030", "Register 14: 0000", "Register 15: 0002", "Register 16: 0070", "Register 17: 0000", "Register 18: 0002", "Register 19: 00F0", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 2", "C1: 470p", "R2: 560", "C2: 100n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0027", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0004", "Register 9: 0202", "Register 10: 0017", "Register 11: D000", "Register 12: 0202", "Register 13: 0017", "Register 14: D000", "Register 15: 0202", "Register 16: 0017", "Register 17: D000", "Register 18: 0202", "Register 19: 0017", "Register 20: D000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 19.44", "Secondary Input Frequency: 19.44", "Version 2", "C1: 330p", "R2: 530", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0017", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0002", "Register 7: 0022", "Register 8: 0002", "Register 9: 0002", "Register 10: 0050", "Register 11: 0000", "Register 12: 0002", "Register 13: 0050", "Register 14: 0000", "Register 15: 0002", "Register 16: 0050", "Register 17: 0000", "Register 18: 0002", "Register 19: 0050", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 2", "C1: 470p", "R2: 560", "C2: 100n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 0248", "Register 1: 000C", "Register 2: 007C", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0004", "Register 9: 0202", "Register 10: 002A", "Register 11: D300", "Register 12: 0202", "Register 13: 002A", "Register 14: D300", "Register 15: 0202", "Register 16: 002A", "Register 17: D300", "Register 18: 0202", "Register 19: 002A", "Register 20: D300", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 100p", "R2: 1.1k", "C2: 10n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 001D", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0005", "Register 7: 0022", "Register 8: 0005", "Register 9: 0202", "Register 10: 0028", "Register 11: 7800", "Register 12: 0202", "Register 13: 0028", "Register 14: 7800", "Register 15: 0202", "Register 16: 0028", "Register 17: 7800", "Register 18: 0202", "Register 19: 0028", "Register 20: 7800", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0003", "Register 7: 01BA", "Register 8: 0004", "Register 9: 02D2", "Register 10: 003B", "Register 11: 0000", "Register 12: 02D2", "Register 13: 0086", "Register 14: 0000", "Register 15: 02D2", "Register 16: 0054", "Register 17: 0000", "Register 18: 02D2", "Register 19: 0180", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F5", "Register 4: 20F4", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0004", "Register 9: 0202", "Register 10: 003B", "Register 11: 0000", "Register 12: 0002", "Register 13: 0030", "Register 14: 0000", "Register 15: 0002", "Register 16: 0040", "Register 17: 0000", "Register 18: 0202", "Register 19: 0022", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 03F8", "Register 1: 0060", "Register 2: 02FF", "Register 3: 08F4", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0004", "Register 9: 0202", "Register 10: 004C", "Register 11: 27C8", "Register 12: 0202", "Register 13: 0017", "Register 14: 5254", "Register 15: 0002", "Register 16: 0130", "Register 17: 0000", "Register 18: 0202", "Register 19: 0021", "Register 20: 26E8", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 100p", "R2: 1.5k", "C2: 100n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 03D4", "Register 1: 0010", "Register 2: 00BF", "Register 3: 08F0", "Register 4: 20EC", "Register 5: 01A2", "Register 6: 0005", "Register 7: 0022", "Register 8: 0005", "Register 9: 0002", "Register 10: 0170", "Register 11: 0000", "Register 12: 0202", "Register 13: 0048", "Register 14: 7A00", "Register 15: 0202", "Register 16: 0016", "Register 17: 6600", "Register 18: 0202", "Register 19: 0007", "Register 20: 9800", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 19.2", "Secondary Input Frequency: 19.2", "Version 2", "C1: 22n", "R2: 220", "C2: 1u", "R3: 0", "C3: 0", "Charge Pump: 1.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0017", "Register 3: 08F0", "Register 4: 20EC", "Register 5: 0022", "Register 6: 0005", "Register 7: 0022", "Register 8: 0017", "Register 9: 0202", "Register 10: 0048", "Register 11: 7A00", "Register 12: 0202", "Register 13: 002A", "Register 14: FC00", "Register 15: 0202", "Register 16: 0015", "Register 17: C000", "Register 18: 0202", "Register 19: 0015", "Register 20: C000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 2", "C1: 470p", "R2: 560", "C2: 100n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 001D", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 0022", "Register 6: 0005", "Register 7: 0022", "Register 8: 0005", "Register 9: 0202", "Register 10: 0047", "Register 11: 4600", "Register 12: 0202", "Register 13: 0047", "Register 14: 4600", "Register 15: 0202", "Register 16: 0047", "Register 17: 4600", "Register 18: 0202", "Register 19: 0047", "Register 20: 4600", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 25", "Secondary Input Frequency: 25", "Version 2", "C1: 200p", "R2: 400", "C2: 22n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 03F2", "Register 1: 01F0", "Register 2: 23FF", "Register 3: 08F0", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0002", "Register 7: 01BA", "Register 8: 0005", "Register 9: 0202", "Register 10: 001F", "Register 11: 3000", "Register 12: 0202", "Register 13: 002A", "Register 14: FC00", "Register 15: 0202", "Register 16: 0003", "Register 17: 3300", "Register 18: 0202", "Register 19: 0003", "Register 20: 3300", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 10", "Secondary Input Frequency: 10", "Version 2", "C1: 5u", "R2: 100", "C2: 100u", "R3: 0", "C3: 0", "Charge Pump: 1m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0017", "Register 3: 08F0", "Register 4: 206C", "Register 5: 0002", "Register 6: 0005", "Register 7: 0022", "Register 8: 0017", "Register 9: 0202", "Register 10: 0015", "Register 11: C000", "Register 12: 0202", "Register 13: 0015", "Register 14: BFAD", "Register 15: 0202", "Register 16: 002A", "Register 17: FC00", "Register 18: 0202", "Register 19: 0048", "Register 20: 7940", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 2", "C1: 470p", "R2: 560", "C2: 100n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 03F2", "Register 1: 01F0", "Register 2: 23FF", "Register 3: 08F0", "Register 4: 2074", "Register 5: 0132", "Register 6: 0002", "Register 7: 0132", "Register 8: 0005", "Register 9: 0002", "Register 10: 0170", "Register 11: 0000", "Register 12: 0202", "Register 13: 0048", "Register 14: 7800", "Register 15: 0202", "Register 16: 0015", "Register 17: C000", "Register 18: 0202", "Register 19: 0003", "Register 20: 3300", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 10", "Secondary Input Frequency: 10", "Version 2", "C1: 5u", "R2: 100", "C2: 100u", "R3: 0", "C3: 0", "Charge Pump: 1m" }, 
                                           new string[] { "Register 0: 03F5", "Register 1: 1E5E", "Register 2: 707C", "Register 3: 08F4", "Register 4: 20EC", "Register 5: 0022", "Register 6: 0004", "Register 7: 0022", "Register 8: 0004", "Register 9: 0202", "Register 10: 004D", "Register 11: C000", "Register 12: 0602", "Register 13: 0019", "Register 14: AB00", "Register 15: 0002", "Register 16: 0180", "Register 17: 0000", "Register 18: 0002", "Register 19: 0180", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 19.44", "Secondary Input Frequency: 19.44", "Version 2", "C1: 5u", "R2: 200", "C2: 100u", "R3: 0", "C3: 0", "Charge Pump: 1.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0017", "Register 3: 08F8", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0000", "Register 7: 01BA", "Register 8: 0000", "Register 9: 001A", "Register 10: 0050", "Register 11: 0000", "Register 12: 001A", "Register 13: 0050", "Register 14: 0000", "Register 15: 0002", "Register 16: 0030", "Register 17: 0000", "Register 18: 0002", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 2", "C1: 470p", "R2: 560", "C2: 100n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0013", "Register 3: 08F5", "Register 4: 30EC", "Register 5: 01BA", "Register 6: 0000", "Register 7: 01BA", "Register 8: 0001", "Register 9: 001A", "Register 10: 0030", "Register 11: 0000", "Register 12: 001A", "Register 13: 0030", "Register 14: 0000", "Register 15: 0002", "Register 16: 0030", "Register 17: 0000", "Register 18: 0002", "Register 19: 0030", "Register 20: 0000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 2", "C1: 470p", "R2: 560", "C2: 100n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                           new string[] { "Register 0: 01B8", "Register 1: 0000", "Register 2: 0018", "Register 3: 08F0", "Register 4: 20EC", "Register 5: 0132", "Register 6: 0004", "Register 7: 0132", "Register 8: 0004", "Register 9: 0202", "Register 10: 002D", "Register 11: 7000", "Register 12: 0202", "Register 13: 004C", "Register 14: 2800", "Register 15: 0202", "Register 16: 0021", "Register 17: 2700", "Register 18: 0202", "Register 19: 006A", "Register 20: E000", "Register 21: 0006", "Register 40: 0000", "Inputs:", "Primary Input Frequency: 30.72", "Secondary Input Frequency: 30.72", "Version 2", "C1: 470p", "R2: 560", "C2: 100n", "R3: 0", "C3: 0", "Charge Pump: 2.5m" }, 
                                       };
            // The notifier is static and created once here. The instance constructor subscribes to
            // it, so the static constructor must run first, which the language guarantees.
            UsbDeviceNotifier = DeviceNotifier.OpenDeviceNotifier();
        }
        #endregion PinModes

        /// <summary>
        /// With no unsaved changes the app shuts down at once. Otherwise Yes saves and cancels the
        /// close if saving fails, No discards, and Cancel keeps the window open.
        /// </summary>
        public void OnClose(CancelEventArgs args)
        {
            if (!GlobalValues.Instance.HasUnsavedChanges)
            {
                // Shutdown ends the application from inside the closing handler, with args.Cancel
                // left false.
                Application.Current.Shutdown();
            }
            else
            {
                MessageBoxButton buttons = MessageBoxButton.YesNoCancel;
                switch (MessageBox.Show("Do you want to save changes you have made?", "Confirm Quit", buttons, MessageBoxImage.Warning))
                {
                    case MessageBoxResult.Yes:
                        // A failed or cancelled save keeps the window open, so the unsaved changes
                        // are not lost.
                        if (!SaveRegistersCommand())
                        {
                            args.Cancel = true;
                        }
                        break;
                    case MessageBoxResult.No:
                        break;
                    case MessageBoxResult.Cancel:
                        args.Cancel = true;
                        break;
                }
                // Reached after a successful save or a No answer. Cancel and a failed save skip
                // it.
                if (!args.Cancel)
                {
                    // The port is written before shutdown only while the board is marked
                    // connected.
                    if (GlobalValues.Instance.EVMConnected)
                    {
                        //Turn off SCL and SDA before exiting
                        ZeusIris.Hera_OpenUsbDevice();
                        // The device is opened and closed around this single write, the same
                        // pattern as the probe and version reads.
                        ZeusIris.Hera_WritePort(0xff, 0xff, 0xff, 0xff);
                        ZeusIris.Hera_CloseUsbDevice();
                    }
                    Application.Current.Shutdown();
                }
            }
        }

        public void OnOutputForWerner()
        {
            // Delegates to the helper's alternate save format. Nothing here refreshes the view or
            // changes the unsaved flag afterwards.
            _CommonIO.SaveFileJalvono();
        }

        public void OnLoadSpecialOutput()
        {
            // Only records the chosen .pat path in GlobalValues, and no file is read here.
            // Cancelling or closing the dialog gives a result other than true and leaves the
            // previous path in place.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".pat";
            dlg.Filter = "Pat Files (.pat)|*.pat";

            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                GlobalValues.Instance.SpecialOpenFile = dlg.FileName;
            }
        }

        
        #region PhaseNoise
        /// <summary>
        /// Builds the list of outputs passed to the phase-noise window: each enabled output with
        /// its name, driver type and effective divide.
        /// </summary>
        private List<PhaseNoiseOutput> SetupPhaseNoiseOutputs()
        {
            List<PhaseNoiseOutput> retValue = new List<PhaseNoiseOutput>();
            // Y0 and Y1 use IntegerDivide directly, with no prescaler scaling.
            if (OutputType0 != "Disable") retValue.Add(new PhaseNoiseOutput() { OutputName = "Y0", Divide = IntegerDivide, OutputType = OutputType0 });
            if (OutputType1 != "Disable") retValue.Add(new PhaseNoiseOutput() { OutputName = "Y1", Divide = IntegerDivide, OutputType = OutputType1 });
            
            // Worked example: PSB 5 over PSA 4 makes the multiplier 1.25, so an IntegerDivide2 of
            // 4 lists Y2 with a divide of 5. The double casts keep the ratio from being cut by
            // integer division.
            double multiplier = (double)Calculator.PSBDivide / (double)Calculator.PSADivide;
            
            if (OutputType2 != "Disable") retValue.Add(new PhaseNoiseOutput() { OutputName = "Y2", Divide = IntegerDivide2 * multiplier, OutputType = OutputType2 });
            if (OutputType3 != "Disable") retValue.Add(new PhaseNoiseOutput() { OutputName = "Y3", Divide = IntegerDivide2 * multiplier, OutputType = OutputType3 });

            // Y4 to Y7 are listed only when their solver reports FractionalDividerOff. A disabled
            // output is never listed.
            if (Calculator.FractionalSolver1.FractionalDividerOff)
            {
                // Y4 and Y5 take their solver's TotalDivide unscaled, while Y6 and Y7 below are
                // multiplied by the prescaler ratio, as Y2 and Y3 are.
                if (OutputType4 != "Disable") retValue.Add(new PhaseNoiseOutput() { OutputName = "Y4", Divide = Calculator.FractionalSolver1.TotalDivide, OutputType = OutputType4 });
            }
            if (Calculator.FractionalSolver2.FractionalDividerOff)
            {
                if (OutputType5 != "Disable") retValue.Add(new PhaseNoiseOutput() { OutputName = "Y5", Divide = Calculator.FractionalSolver2.TotalDivide, OutputType = OutputType5 });
            }
            if (Calculator.FractionalSolver3.FractionalDividerOff)
            {
                if (OutputType6 != "Disable") retValue.Add(new PhaseNoiseOutput() { OutputName = "Y6", Divide = Calculator.FractionalSolver3.TotalDivide * multiplier, OutputType = OutputType6 });
            }
            if (Calculator.FractionalSolver4.FractionalDividerOff)
            {
                if (OutputType7 != "Disable") retValue.Add(new PhaseNoiseOutput() { OutputName = "Y7", Divide = Calculator.FractionalSolver4.TotalDivide * multiplier, OutputType = OutputType7 });
            }

            return retValue;
        }

        /// <summary>
        /// Called from the loop-filter tool. It copies the filter values back into this view model
        /// and the phase-noise constants, then opens or refreshes the phase-noise window.
        /// </summary>
        private void LFRunPhaseNoise()
        {
            // The tool's text values are first translated back to the GUI form, using the same
            // conversions as OnApply, so register 0 holds C3, R3 and the current before the
            // numeric constants are derived from them.
            LFCapacitor = LFtoGUITranlsator.C3Translate(LFGlobals.Instance.C3Value.TextValue, false);
            LFResistor = LFtoGUITranlsator.R3Translate(LFGlobals.Instance.R3Value.TextValue, false);
            LFCurrent = LFtoGUITranlsator.CPTranslate(LFGlobals.Instance.CPCurrent.TextValue, false);
            PhaseNoiseConstants.Instance.C1 = LFGlobals.Instance.C1Value.Value;
            PhaseNoiseConstants.Instance.C2 = LFGlobals.Instance.C2Value.Value;
            PhaseNoiseConstants.Instance.R2 = LFGlobals.Instance.R2Value.Value;

            RaisePropertyChanged("LFCapacitor");
            RaisePropertyChanged("LFResistor");
            RaisePropertyChanged("LFCurrent");

            // The phase-noise M divide follows the output integer divide, as the IntegerDivide
            // setter also arranges.
            PhaseNoiseConstants.Instance.MDivide = IntegerDivide;
            // The value strings end in a unit letter, which is stripped before the metric prefix
            // is parsed.
            PhaseNoiseConstants.Instance.C3 = MetricDouble.GetNumericValue(LFCapacitor.Substring(0, LFCapacitor.Length - 1));
            PhaseNoiseConstants.Instance.R3 = MetricDouble.GetNumericValue(LFResistor.Substring(0, LFResistor.Length - 1));
            PhaseNoiseConstants.Instance.ICP = MetricDouble.GetNumericValue(LFCurrent.Substring(0, LFCurrent.Length - 1));
            // Kvco comes from the tool, which StartLoopFilter seeds from GetKvco.
            PhaseNoiseConstants.Instance.KVCO = LFGlobals.Instance.Kvco.Value;
            PhaseNoiseConstants.Instance.Ao = 1;
            // The phase-noise window gets fixed values here: Ao is set to 1 and MeasuredMegahertz
            // to 625 on every run.
            PhaseNoiseConstants.Instance.MeasuredMegahertz = 625 ;

            // The phase-noise window is created once with the outputs present at that time. Later
            // calls only recalculate the existing view model, so changes to outputs after the
            // first open are not rebuilt into the list.
            if (_LFPNView == null)
            {
                _LFPNView = new PhaseNoiseView();
                _LFPNViewModel = new PhaseNoiseVM(SetupPhaseNoiseOutputs());
                _LFPNView.DataContext = _LFPNViewModel;
                _LFPNView.Show();
                // The handler only sets the flag, and the view model stays alive for reuse.
                _LFPNView.Closed += (x, y) => _ViewIsClosed = true;
            }
            else
            {
                _LFPNViewModel.Recalculate(0);
                // A closed WPF window cannot be shown again, so a new view is created around the
                // same view model. The Closed handler resets the flag for the next call.
                if (_ViewIsClosed)
                {
                    //it is windows, aka it will close, ensure we open a new one
                    _ViewIsClosed = false;
                    _LFPNView = new PhaseNoiseView();
                    _LFPNView.DataContext = _LFPNViewModel;
                    _LFPNView.Show();
                    _LFPNView.Closed += (x, y) => _ViewIsClosed = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns a Kvco estimate as text with an "M" suffix, picked by chip version and
        /// interpolated over the VCO frequency. Version 1 starts at 165, adds 1 per 5 MHz above
        /// 2400 up to 2500, then 20 plus 1 per 2.5 MHz above 2500. For example, 2550 MHz gives 165
        /// + 20 + 20 = 205M. Version 2 starts at 225 with break points at 2940 and 3000.
        /// </summary>
        private string GetKvco()
        {
            double VCO = Calculator.VCOValue;
            int kvco;

            if (GlobalValues.Instance.IsVersion1)
            {
                kvco = 165;
                if (VCO <= 2500)
                {
                    // Frequencies below the lower bound clamp to the base value instead of going
                    // negative.
                    var temp = Math.Max(VCO - 2400, 0);
                    // Math.Round rounds halves to the even integer by default, so 2412.5 MHz gives
                    // round(2.5) = 2 and a Kvco of 167.
                    kvco += (int)Math.Round(temp / 5);
                }
                else
                {
                    kvco += 20;
                    var temp = Math.Max(VCO - 2500, 0);
                    kvco += (int)Math.Round(temp / 2.5);
                }
            }
            else
            {
                // Worked examples: 2970 MHz gives 225 + round(30 / 3) = 235M, and 3052 MHz gives
                // 225 + 20 + round(52 / 5.2) = 255M.
                kvco = 225;
                if (VCO <= 3000)
                {
                    var temp = Math.Max(VCO - 2940, 0);
                    kvco += (int)Math.Round(temp / 3);
                }
                else
                {
                    kvco += 20;
                    var temp = Math.Max(VCO - 3000, 0);
                    kvco += (int)Math.Round(temp / 5.2);
                }
            }

            // Returned as text with an "M" suffix for the tool's Kvco text field, so 235 becomes
            // "235M".
            return kvco + "M";

        }

        /// <summary>
        /// Seeds the loop-filter tool with the current divider, frequency and filter values, then
        /// shows it modally. OnApply closes the tool and copies the edited values back. Any
        /// exception is shown as a message instead of propagating.
        /// </summary>
        public void StartLoopFilter()
        {
            try
            {
                LoopFilterHolder holder = new LoopFilterHolder();

                // Reassigned on every start so that the tool's phase-noise request calls back into
                // this instance.
                LFGlobals.Instance.RunPhaseNoise = LFRunPhaseNoise;
                // The input frequency in MHz goes over as text with an "M" suffix, while the
                // dividers and frequencies below go over as numbers.
                LFGlobals.Instance.InHertz.TextValue = Calculator.GetInputValue() + "M";
                // The tool's R field gets this class's MDivider and its M field gets the output
                // IntegerDivide, so the letters do not line up between the two sides.
                LFGlobals.Instance.RValue.Value = Calculator.MDivider;
                LFGlobals.Instance.MValue.Value = IntegerDivide;
                LFGlobals.Instance.NValue.Value = Calculator.NDivider;
                LFGlobals.Instance.PValue.Value = Calculator.PSADivide;
                LFGlobals.Instance.VCOFrequency.Value = Calculator.VCOValue;
                LFGlobals.Instance.PFDFrequency.Value = Calculator.LoopValue;
                LFGlobals.Instance.OutHertz.Value = Calculator.PSAOutput;
                LFGlobals.Instance.Kvco.TextValue = GetKvco();

                double C3Double = MetricDouble.GetNumericValue(LFCapacitor.Substring(0, LFCapacitor.Length - 1));
                double R3Double = MetricDouble.GetNumericValue(LFResistor.Substring(0, LFResistor.Length - 1));
                double CurrentDouble = MetricDouble.GetNumericValue(LFCurrent.Substring(0, LFCurrent.Length - 1));
                
                // The loop-filter tool and this GUI use different text forms. The translator's
                // flag selects the direction: true converts to tool form, false converts back.
                LFGlobals.Instance.C3Value.TextValue = LFtoGUITranlsator.C3Translate(LFCapacitor, true);
                LFGlobals.Instance.R3Value.TextValue = LFtoGUITranlsator.R3Translate(LFResistor, true);
                LFGlobals.Instance.CPCurrent.TextValue = LFtoGUITranlsator.CPTranslate(LFCurrent, true);

                // C1, C2 and R2 exist only in the phase-noise constants, so the tool is seeded
                // from there.
                LFGlobals.Instance.C1Value.Value = PhaseNoiseConstants.Instance.C1;
                LFGlobals.Instance.C2Value.Value = PhaseNoiseConstants.Instance.C2;
                LFGlobals.Instance.R2Value.Value = PhaseNoiseConstants.Instance.R2;

                // OnApply closes the tool first, then applies the same conversions as
                // LFRunPhaseNoise, but without starting a phase-noise run or touching the divide
                // and Kvco constants.
                LFGlobals.Instance.OnApply = () =>
                                                 {
                                                     holder.Close();
                                                     LFCapacitor = LFtoGUITranlsator.C3Translate(LFGlobals.Instance.C3Value.TextValue, false);
                                                     LFResistor = LFtoGUITranlsator.R3Translate(LFGlobals.Instance.R3Value.TextValue, false);
                                                     LFCurrent = LFtoGUITranlsator.CPTranslate(LFGlobals.Instance.CPCurrent.TextValue, false);
                                                     PhaseNoiseConstants.Instance.C1 = LFGlobals.Instance.C1Value.Value;
                                                     PhaseNoiseConstants.Instance.C2 = LFGlobals.Instance.C2Value.Value;
                                                     PhaseNoiseConstants.Instance.R2 = LFGlobals.Instance.R2Value.Value;
                                                     RaisePropertyChanged("LFCapacitor");
                                                     RaisePropertyChanged("LFResistor");
                                                     RaisePropertyChanged("LFCurrent");
                                                 };

                // ShowDialog blocks until the tool closes, so the Focus call runs afterwards.
                holder.ShowDialog();
                holder.Focus();
            }
            catch (Exception e)
            {
                // Any exception from seeding, showing or applying in the tool is caught here, and
                // only its message is shown to the user.
                MessageBox.Show(e.Message);
            }
        }

        public void AddHiddenRegistersCommand()
        {
            // An empty entry and "2" each add the hidden registers with a different flag. Any
            // other entry adds nothing, but all entries end in a full read from the board.
            InputDialog.CreateInputDialog(true, x =>
                                                    {
                                                        if (string.IsNullOrEmpty(x))
                                                        {
                                                            Registers.Instance.AddHiddenRegisters(true);
                                                            RaisePropertyChanged("ShowTIMenu");
                                                        }
                                                        else if (x == "2")
                                                        {
                                                            Registers.Instance.AddHiddenRegisters(false);
                                                            RaisePropertyChanged("ShowTIMenu");
                                                        }
                                                        // ReadAllFromEVM returns without reading when no
                                                        // board answers, so with no board attached the entry
                                                        // only changes the register set.
                                                        ReadAllFromEVM();
                                                    }, "This area requires a password", "");
        }

        public void OnCalibrate()
        {
            // Calibrate, sync and reset each cycle one bit of register 3: bit 4, 5 and 6
            // respectively.
            Utilities.CycleBit(Registers.Instance.Register3, Registers.Instance.Register3.GetBit(4));
        }

        public void OnSync()
        {
            Utilities.CycleBit(Registers.Instance.Register3, Registers.Instance.Register3.GetBit(5));
        }

        public void OnReset()
        {
            Utilities.CycleBit(Registers.Instance.Register3, Registers.Instance.Register3.GetBit(6));
        }

        /// <summary>
        /// Raises change notifications for every bound property, because register loads and reads
        /// change many values at once. New bound properties must be added here or the GUI will show
        /// stale values after a load.
        /// </summary>
        public void RefreshAll()
        {
            RaisePropertyChanged("OutputForWerner");
            RaisePropertyChanged("OnSourceInitialized");
            RaisePropertyChanged("MainGUI");
            RaisePropertyChanged("PlanFrequencies");
            // Calculator is raised early so that bindings to the calculator's own properties
            // refresh along with the rest.
            RaisePropertyChanged("Calculator");

            RaisePropertyChanged("WriteTypeI2C");
            RaisePropertyChanged("WriteTypeSPI");

            RaisePropertyChanged("PSBDivide");
            RaisePropertyChanged("PSADivide");
            RaisePropertyChanged("VCORanges");
            
            RaisePropertyChanged("AutoMux");
            RaisePropertyChanged("InputMux");
            RaisePropertyChanged("FractionDivideMux1");
            RaisePropertyChanged("FractionDivideMux2");
            RaisePropertyChanged("IntegerDivide");
            RaisePropertyChanged("IntegerDivide2");
            RaisePropertyChanged("RDivider");
            RaisePropertyChanged("PrimaryInputType");
            RaisePropertyChanged("SecondaryInputType");
            RaisePropertyChanged("PriInputLine1Visible");
            RaisePropertyChanged("PriInputColor");
            RaisePropertyChanged("SecInputColor");
            RaisePropertyChanged("PriInputLine2Visible");
            RaisePropertyChanged("SecInputLine1Visible");
            RaisePropertyChanged("SecInputLine2Visible");
            RaisePropertyChanged("MDivider");
            RaisePropertyChanged("OutputType0");
            RaisePropertyChanged("OutputType1");
            RaisePropertyChanged("OutputType2");
            RaisePropertyChanged("OutputType3");
            RaisePropertyChanged("OutputType4");
            RaisePropertyChanged("OutputType5");
            RaisePropertyChanged("OutputType6");
            RaisePropertyChanged("OutputType7");
            RaisePropertyChanged("FractionalDivider1Output");
            RaisePropertyChanged("FractionalDivider2Output");
            RaisePropertyChanged("FractionalDivider3Output");
            RaisePropertyChanged("FractionalDivider4Output");
            
            RaisePropertyChanged("CurrentVersion");
            RaisePropertyChanged("IsPLLLock");
            RaisePropertyChanged("IsUSBConnected");
            RaisePropertyChanged("LFCapacitor");
            RaisePropertyChanged("LFResistor");
            RaisePropertyChanged("LFCurrent");
            RaisePropertyChanged("PowerOptions");
            RaisePropertyChanged("OutFourNegCMOS");
            RaisePropertyChanged("OutFourPosCMOS");
            RaisePropertyChanged("OutFiveNegCMOS");
            RaisePropertyChanged("OutFivePosCMOS");
            RaisePropertyChanged("OutSixNegCMOS");
            RaisePropertyChanged("OutSixPosCMOS");
            RaisePropertyChanged("OutSevenNegCMOS");
            RaisePropertyChanged("OutSevenPosCMOS");
            RaisePropertyChanged("IsInDesignMode");
            RaisePropertyChanged("EstimatedPower");
            // PowerOptions must not be null here. The constructor sets it before any path can
            // reach this method.
            PowerOptions.Refresh();
        }

        #endregion

    }
}
