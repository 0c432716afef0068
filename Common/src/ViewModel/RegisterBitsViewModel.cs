/*
 * Supplies a register-bits window with a title built from the register number, a list of bits to
 * bind to, and read and write commands that run the caller's actions. The bit list is one
 * ObservableCollection, filled by the constructor and later refilled in place by ChangeBits.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace Common.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class RegisterBitsViewModel : GalaSoft.MvvmLight.ViewModelBase
    {
        private string _RegisterNumber;

        public string WindowTitle
        {
            get
            {
                return "Register " + _RegisterNumber;
            }
        }


        #region Commands


        public RelayCommand ReadBits
        {
            get;
            set;
        }

        public RelayCommand WriteBits
        {
            get;
            set;
        }

        #endregion

        public override void Cleanup()
        {
            // Clean up if needed
            base.Cleanup();
        }

        #region INeedGUIUpdate Variables
        private ObservableCollection<IRegisterBitThing> _RegisterBits;
        public ObservableCollection<IRegisterBitThing> RegisterBits
        {
            get
            {
                return _RegisterBits;
            }
            set
            {
                // Assignments are ignored, so bindings keep pointing at the one collection
                // instance.
                return;
            }
        }




        #endregion

        #region Methods that change stuff
        public void ChangeBits(List<IRegisterBitThing> registerBits)
        {
            // Clearing and refilling the same collection lets the view follow the new bits without
            // losing its binding.
            _RegisterBits.Clear();
            foreach (IRegisterBitThing bit in registerBits)
            {
                _RegisterBits.Add(bit);
            }
            // Raised after the refill so bindings to the property itself also refresh.
            RaisePropertyChanged("RegisterBits");
        }
        #endregion
        #region Constructer and methods within
        public RegisterBitsViewModel(string number, List<IRegisterBitThing> registerBits, Action toRead, Action toWrite )
        {
            _RegisterBits = new ObservableCollection<IRegisterBitThing>();
            _RegisterNumber = number;
            // Grab all the data
            foreach (IRegisterBitThing bit in registerBits)
            {
                // Copies the entries, so later changes to the caller's list are not reflected
                // here.
                _RegisterBits.Add(bit);
            }

            // No can-execute condition is given, so both commands are always enabled.
            ReadBits = new RelayCommand(toRead);
            WriteBits = new RelayCommand(toWrite);

        }

        #endregion
    }
}
