/*
 * Exposes power settings as bindable view models, each flipping one bit of a register in the
 * shared Registers instance. HighPowerChecked and LowPowerChecked are complementary views of the
 * same bit, and either setter writes the bit and then calls that register's OnWriteBits.
 */
using System;
using System.Collections.Generic;

namespace Sepecific6208
{
    public class PowerOption : GalaSoft.MvvmLight.ViewModelBase
    {
        public string Name { get; set; }

        private Common.RegisterBit _PowerBit;
        private Action _SaveAction;

        /// <summary>
        /// The setters raise no change notification, so bound views see the other property flip
        /// only after Refresh.
        /// </summary>
        public bool HighPowerChecked
        {
            get { return _PowerBit.Value; }
            set
            {
                _PowerBit.SetValue(value);
                _SaveAction();
            }
        }

        public bool LowPowerChecked
        {
            get { return !_PowerBit.Value; }
            set
            {
                _PowerBit.SetValue(!value);
                _SaveAction();
            }
        }

        public void Refresh()
        {
            RaisePropertyChanged("HighPowerChecked");
            RaisePropertyChanged("LowPowerChecked");
        }

        public PowerOption(string name, Common.Register register, int powerBitNumber)
        {
            Name = name;
            _SaveAction = register.OnWriteBits;
            _PowerBit = register.GetBit(powerBitNumber);
        }
    }

    /// <summary>
    /// Builds eight entries: bits 0 and 1 of Register4 for the two inputs, and bit 0 of each output
    /// channel register.
    /// </summary>
    public class PowerOptions : List<PowerOption>
    {
        public PowerOptions()
        {
            Add(new PowerOption("Primary Input ", Sepecific6208.Registers.Instance.Register4, 0));
            Add(new PowerOption("Secondary Input ", Sepecific6208.Registers.Instance.Register4, 1));
            Add(new PowerOption("Output channels 0 and 1",
                Sepecific6208.Registers.Instance.Register5, 0));
            Add(new PowerOption("Output channels 2 and 3",
                Sepecific6208.Registers.Instance.Register7, 0));
            Add(new PowerOption("Output channel 4 ",
                Sepecific6208.Registers.Instance.Register9, 0));
            Add(new PowerOption("Output channel 5 ",
                Sepecific6208.Registers.Instance.Register12, 0));
            Add(new PowerOption("Output channel 6 ",
                Sepecific6208.Registers.Instance.Register15, 0));
            Add(new PowerOption("Output channel 7 ",
                Sepecific6208.Registers.Instance.Register18, 0));
        }

        public void Refresh()
        {
           ForEach(x => x.Refresh());
        }
    }
}
