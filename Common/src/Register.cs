/*
 * View model for one 16-bit register that keeps its bits in a list ordered from bit 15 down to bit
 * 0. It converts between those bits and binary or hex strings, and reads or writes the whole word
 * to the board over SPI or I2C through ZeusIris. Each SetBit call writes the full word immediately
 * unless BatchWrite is true, and clearing BatchWrite sends one write. After a change, VisualChange
 * pushes the bits to an open popup and raises HexValue. Several methods look up every bit number
 * from 0 to 15 with First, so the register must hold all sixteen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
	public partial class Register : GalaSoft.MvvmLight.ViewModelBase
	{
		public bool IsHidden
		{
			get;
			set;
		}

		public GalaSoft.MvvmLight.Command.RelayCommand OpenPopup { get; set; }

		public List<IRegisterBitThing> Registers { get; set; }
		public string RegisterNumber { get; set; }

		public GalaSoft.MvvmLight.Command.RelayCommand ReadBits { get; set; }
		public GalaSoft.MvvmLight.Command.RelayCommand WriteBits { get; set; }


		private Action<List<IRegisterBitThing>> _ChangePopup;
		private bool _BatchWrite;

		/// <summary>
		/// While this is true, OnWriteBits skips the hardware write. Setting it back to false sends
		/// one write of the current bits.
		/// </summary>
		public bool BatchWrite
		{
			get { return _BatchWrite; }
			set {
				_BatchWrite = value;
				if (!_BatchWrite)
				{
					OnWriteBits();
				}
				
			}
		}


		/// <summary>
		/// Joins each bit's "1" or "0" in list order, so the first character is bit 15. For
		/// example, sixteen bits with only bit 0 set give "0000000000000001".
		/// </summary>
		public string BinaryValue
		{
			get
			{
				string tReturn = "";
				foreach (var bit in Registers)
				{
					tReturn += bit.GUIValue;
				}
				return tReturn;
			}
		}

		public string HexValue
		{
			get
			{
				// For example, "0000000000001010" gives 10, then "a", then "000A".
				string binaryString = Convert.ToString(Convert.ToInt32(BinaryValue, 2), 16);
				return binaryString.ToUpper().PadLeft(4, '0');
			}
			set
			{
				// Clears every bit first. Bits whose ReadInValue does nothing, such as DefaultBit,
				// keep this cleared value when they are editable.
				for (int ix = 0; ix < 16; ix++)
				{
                    Registers.First(z => z.BitNumber == ix).SetValue(false);
				}

				// For example, "1A" gives 26, which pads to "0000000000011010". Character 0 goes
				// to bit 15, so bits 4, 3 and 1 end up set.
				string tEvaluate = Convert.ToString(Convert.ToInt32(value, 16), 2);
				tEvaluate = tEvaluate.PadLeft(16, '0');
				int tNumberCounter = 0;
				for (int ix = 15; ix >= 0; ix--)
                {
                    Registers.First(z => z.BitNumber == ix).ReadInValue(tEvaluate[tNumberCounter] == '1');
					tNumberCounter++;
				}
				OnWriteBits();

                VisualChange();
			}
		}


	    public bool CanWrite { get; set; }

        RegisterBits _Window;
        bool _WindowClosed = false;
        int _CurrentBit;

        private string _FromFile = "";
		/// <summary>
		/// _CurrentBit starts at 15, so successive Add calls number the bits downward from the top.
		/// </summary>
		public Register(int registerNumber)
		{
			OpenPopup = new GalaSoft.MvvmLight.Command.RelayCommand(Popup);
			ReadBits = new GalaSoft.MvvmLight.Command.RelayCommand(OnReadBits);
			WriteBits = new GalaSoft.MvvmLight.Command.RelayCommand(OnWriteBits);

            CanWrite = true;
			this.RegisterNumber = registerNumber.ToString();

			Registers = new List<IRegisterBitThing>();
            _CurrentBit = 15;
		}

		/// <summary>
		/// For example, ("X", "d", 3) on a new register adds X[2] as bit 15, X[1] as bit 14 and
		/// X[0] as bit 13.
		/// </summary>
		public void AddMultiple(string bitName, string description, int numberOfBits)
		{
			numberOfBits--;
			for(int ix = numberOfBits; ix >= 0; ix--)
			{
				Add(bitName + "[" + ix + "]", description);
			}
		}

        public void Add(string bitName, string description)
		{
			Registers.Add(new RegisterBit()
			{
				BitName = bitName,
				Description = description,
                BitNumber=_CurrentBit
			});

            _CurrentBit--;
		}

        

		/// <summary>
		/// Runs only while the board is connected. It opens the device, reads the word over SPI as
		/// device 2 or over I2C, and closes the device before applying the bits. Any exception
		/// closes the device and clears the reading flag, and a message is shown unless the code is
		/// in design mode.
		/// </summary>
		public void OnReadBits()
		{

			if (GlobalValues.Instance.EVMConnected)
			{
				try
				{
					ZeusIris.Hera_OpenUsbDevice();
					GlobalValues.Instance.IsReading(true);

					int readBackData = 0;
					int address = Int32.Parse(RegisterNumber);
					if (GlobalValues.Instance.CommunicationTypeSPI)
					{
						ZeusIris.Hera_Read_SPI_DWORD(2, address, ref readBackData);
					}
					else
					{
						// SetupI2C throws when the address setup returns 1, and the catch below
						// handles that.
						SetupI2C();

						ZeusIris.Hera_ReadI2CWord(address, ref readBackData);
					}

					ZeusIris.Hera_CloseUsbDevice();
					GlobalValues.Instance.IsReading(false);

					SetBitsFromBoard(readBackData);


                    VisualChange();
				}
				catch(Exception t)
				{
					// A failed read still closes the device and clears the reading flag.
					ZeusIris.Hera_CloseUsbDevice();
					GlobalValues.Instance.IsReading(false);
					if (!IsInDesignMode)
					{
						Utilities.ShowMessage("Problem Reading the board:  " + t.Message);
					}
				}

			}
		}

        private void SetupI2C()
        {
            // The device address is 0xA8 plus twice the configured I2C address, so a value of 1
            // gives 0xAA.
            var tSetupResult = ZeusIris.Hera_SetI2CDeviceAddress(0xA8+(GlobalValues.Instance.I2CAddress*2), 0x82);
            if (tSetupResult == 1) throw new Exception("error Setting address for I2C");
        }


		/// <summary>
		/// Uses the same mapping as the HexValue setter. For example, 5 pads to "...0101", which
		/// sets bits 2 and 0.
		/// </summary>
		private void SetBitsFromBoard(int value)
		{
			for (int ix = 0; ix < 16; ix++)
			{
                Registers.First(z => z.BitNumber == ix).SetValue(false);
			}

			string tEvaluate = Convert.ToString(value, 2);
			tEvaluate = tEvaluate.PadLeft(16, '0');
			int tNumberCounter = 0;
			for (int ix = 15; ix >= 0; ix--)
			{
                Registers.First(z => z.BitNumber == ix).ReadInValue(tEvaluate[tNumberCounter] == '1');
				tNumberCounter++;
			}
		}



		/// <summary>
		/// The address and value are computed before the connection check, so parse errors happen
		/// even when no board is connected. ContinuousRead is turned off for the write and restored
		/// afterward, including after a failure. The display is always refreshed.
		/// </summary>
		public void OnWriteBits()
		{
			var tAddress = Int32.Parse(RegisterNumber);
			var tValue = Convert.ToInt32(BinaryValue, 2);

            if (GlobalValues.Instance.EVMConnected && !BatchWrite)
			{
				var tContinuousRead = GlobalValues.Instance.ContinuousRead;
				try
				{
					GlobalValues.Instance.ContinuousRead = false;
					GlobalValues.Instance.IsWriting(true);
				    ZeusIris.Hera_OpenUsbDevice();
					if (GlobalValues.Instance.CommunicationTypeSPI)
					{
						ZeusIris.Hera_Write_SPI_DWORD(2, tAddress, tValue);
					}
					else
					{
						SetupI2C();
						var tRes = ZeusIris.Hera_WriteI2CWord(tAddress, tValue);
						// A return code of 1 is treated as failure and handled by the catch below.
						if (tRes == 1) throw new Exception("error writing " + tValue + "to address " + tAddress + " with I2C");
					}

					ZeusIris.Hera_CloseUsbDevice();
					GlobalValues.Instance.IsWriting(false);

				}
				catch (Exception t)
				{
					ZeusIris.Hera_CloseUsbDevice();
					GlobalValues.Instance.IsWriting(false);
					Utilities.ShowMessage("Problem Writing to the board:  " + t.Message);
				}
				
				GlobalValues.Instance.ContinuousRead = tContinuousRead;
			}

            VisualChange();
		}


        private void VisualChange()
        {
            if (_ChangePopup != null)
            {
                _ChangePopup(Registers);
            }
            base.RaisePropertyChanged("HexValue");
            
        }

		/// <summary>
		/// A new window and view model are built only when none exists or the previous one closed.
		/// The Closing handler marks it closed so the next call rebuilds it, and ChangeBits
		/// receives later updates.
		/// </summary>
		public void Popup()
		{
			if(_Window == null || _WindowClosed)
			{
				var viewModel = new Common.ViewModel.RegisterBitsViewModel(RegisterNumber, Registers, OnReadBits, OnWriteBits);
				_Window = new RegisterBits();
				_Window.DataContext = viewModel;
				_ChangePopup = viewModel.ChangeBits;
				_WindowClosed = false;
				_Window.Show();
				_Window.Closing += (x, y) => _WindowClosed = true;
			}

			_Window.Focus();

			
			_Window.Activate();
		}

		/// <summary>
		/// The bits array is listed from the most significant bit down. For example, bits {3, 2}
		/// with value 1 give "01", which clears bit 3 and sets bit 2. Each SetBit call writes to
		/// the board unless BatchWrite is on.
		/// </summary>
		public void SetBits(int[] bits, int value)
		{
            var tBinary = Convert.ToString(value, 2).PadLeft(bits.Count(), '0');
            for(int ix = 0; ix < bits.Count(); ix++)
			{
				SetBit(bits[ix], tBinary[ix] == '1');
			}
			VisualChange();
		}

		/// <summary>
		/// Makes sixteen SetBit calls, so without BatchWrite it makes sixteen hardware writes.
		/// </summary>
		public void SetAllBits(int value)
		{
            var tBinary = Convert.ToString(value, 2).PadLeft(16, '0');
			for (int ix = 0; ix < 16; ix++)
			{
				SetBit(15 - ix, tBinary[ix] == '1');
			}
            VisualChange();
		}

		/// <summary>
		/// Returns the displayed "1" or "0" without reading the hardware.
		/// </summary>
		public string ReadBit(int bitNumber)
		{
            VisualChange();
            
			return Registers.First(x => x.BitNumber == bitNumber).GUIValue;
		}

		/// <summary>
		/// bool.ToString gives "True" or "False", and SetValue(string) lowercases it to compare.
		/// Bits that do not allow user edits keep their value.
		/// </summary>
		public void SetBit(int bitNumber, bool value)
		{
			Registers.First(x => x.BitNumber == bitNumber).SetValue(value.ToString());
			OnWriteBits();
		}
	}

	public partial class Register
	{

		/// <summary>
		/// Links this register to the group and adds only the non-stretched bits. It then re-sorts
		/// descending so BinaryValue stays most significant bit first.
		/// </summary>
		public void AddBitGroup(BitGroup group)
		{
			group.Registers.Add(this);
			foreach (RegisterBit reg in group)
			{
                if(!reg.IsStretched)
				Registers.Add(reg);
			}

			Registers = Registers.OrderByDescending(x => x.BitNumber).ToList();
		}

		public RegisterBit GetBit(int bitNumber)
		{
			// Throws if the number is absent, and returns null if the bit is not a RegisterBit.
			return Registers.First(x => x.BitNumber == bitNumber) as RegisterBit;
		}

		public void SetValuesFromFile( string  p)
		{
			var tValueHex = Convert.ToInt32(p, 16);
            _FromFile = Convert.ToString(tValueHex, 2);

            _FromFile = _FromFile.PadLeft(16, '0');

            // Batching suppresses the sixteen per-bit writes. Setting it back to false sends a
            // single write of the loaded value.
            BatchWrite = true;
            for(int ix = 0; ix < 16; ix++)
            {
                SetBit(15 - ix, _FromFile[ix] == '1');
            }
            BatchWrite = false;
            VisualChange();

		}

		/// <summary>
		/// Returns HexValue and, as a side effect, refreshes the popup and HexValue bindings.
		/// </summary>
		public string SaveValue
		{
			get
			{
				var tValueHex = Convert.ToInt32(HexValue, 16);
				_FromFile = Convert.ToString(tValueHex, 2);

				_FromFile = _FromFile.PadLeft(16, '0');
                VisualChange();
				return HexValue;
 
			}
		}
	}
}
