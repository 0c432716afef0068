/*
 * Holds process-wide settings and callbacks in one shared instance reached through Instance:
 * connection flags, the I2C address, file and title state, and a one-second read timer. Other code
 * assigns the Action fields and this class invokes them, TimerTick on each timer tick while
 * ContinuousRead is on and ChangeTitle whenever OpenedFile or HasUnsavedChanges is set.
 */
using System;
using System.Windows.Threading;

namespace Common
{
    public class GlobalValues
    {
        /// <summary>
        /// Built by the static initializer, so the DispatcherTimer made in the constructor is tied
        /// to the dispatcher of the thread that first touches GlobalValues.
        /// </summary>
        private static GlobalValues _Instance = new GlobalValues();

        public int I2CAddress = 0;
        public bool IsVersion1 = false;
        public string SpecialOpenFile;

        private DispatcherTimer ReadTimer;

        public Action ReadAll;
        public Action TimerTick;

        public Action<bool> IsReading;
        public Action<bool> IsWriting;

        public static GlobalValues Instance
        {
            get
            {
                return _Instance;
            }
        }

        /// <summary>
        /// Both VCO limits switch on IsVersion1 alone, so changing that flag moves both bounds at
        /// once.
        /// </summary>
        public int VCOMax
        {
            get
            {
                if (IsVersion1)
                {
                    return 2550;
                }
                else
                {
                    return 3130;
                }
            }
        }

        public int VCOMin
        {
            get
            {
                if (IsVersion1)
                {
                    return 2390;
                }
                else
                {
                    return 2940;
                }
            }
        }

        public bool IsInTIMode { get; set; }

        private GlobalValues()
        {
            // The field initializer runs before this body, so a new instance starts with SPI
            // selected.
            CommunicationTypeSPI = true;
            ReadTimer = new DispatcherTimer();
            ReadTimer.Interval = TimeSpan.FromSeconds(1);
            ReadTimer.Tick += this.TimerTicked;
            // ContinuousRead is still false here, so the timer starts stopped.
            ReadTimer.IsEnabled = ContinuousRead;

            IsInTIMode = false;
        }

        private bool _CommunicationTypeSPI = false;
        public bool CommunicationTypeSPI
        {
            get
            {
                return _CommunicationTypeSPI;
            }
            set
            {
                _CommunicationTypeSPI = value;
            }
        }

        private bool _EVMConnected = false;

        public bool EVMConnected
        {
            get
            {
                return _EVMConnected;
            }

            set
            {
                // Only setting true touches the device: it calls Hera_OpenUsbDevice,
                // Hera_WritePort with all-zero arguments, then Hera_CloseUsbDevice once opened;
                // any exception is swallowed, so the flag takes the given value whether or not
                // these calls succeed.
                if (value)
                {
                    try
                    {
                        ZeusIris.Hera_OpenUsbDevice();
                        try
                        {
                            ZeusIris.Hera_WritePort(0, 0, 0, 0);
                        }
                        finally
                        {
                            ZeusIris.Hera_CloseUsbDevice();
                        }
                    }
                    catch { }
                }
                _EVMConnected = value;
            }
        }

        private bool _ContinuousRead = false;
        public bool ContinuousRead
        {
            get
            {
                return _ContinuousRead;
            }
            set
            {
                _ContinuousRead = value;
                ReadTimer.IsEnabled = value;
            }
        }

        private void TimerTicked(object sender, EventArgs args)
        {
            // With TimerTick unassigned, ticks are ignored.
            if (TimerTick != null)
            {
                TimerTick();
            }
        }

        public ICommonClock FrequencyCalculator
        {
            get;
            set;
        }

        public static bool SaveHidden { get; set; }

        private string _OpenedFile;
        public string OpenedFile
        {
            get
            {
                return _OpenedFile;
            }
            set
            {
                _OpenedFile = value;
                // ChangeTitle is invoked without a null check, so it must be assigned before
                // OpenedFile or HasUnsavedChanges is set.
                ChangeTitle();
            }
        }

        bool _HasUnsavedChanges = false;
        public bool HasUnsavedChanges
        {
            get
            {
                return _HasUnsavedChanges;
            }
            set
            {
                _HasUnsavedChanges = value;
                ChangeTitle();
            }
        }

        public bool IsTesting = false;
        public Action ChangeTitle;
    }
}
