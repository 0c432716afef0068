/*
 * A three-way selector keeps the string dependency property WhichSwitch in step with three radio
 * buttons from its XAML. Setting an output flag to true writes that flag's index, "0", "1" or "2",
 * into WhichSwitch. The change callback then parses the index and checks the matching radio
 * button. WhichSwitch starts at "0" and binds two-way by default.
 */
using System.Windows;
using System.Windows.Controls;

namespace Common
{
    public partial class Mux : UserControl
    {
        public Mux()
        {
            InitializeComponent();
        }

        private bool _FirstOutput;
        public bool FirstOutput
        {
            get
            {
                return _FirstOutput;
            }
            set
            {
                // Only true moves the selection; setting false stores the flag but keeps the
                // current WhichSwitch value.
                if (value == true)
                {
                    WhichSwitch = "0";
                }

                _FirstOutput = value;
            }
        }

        private bool _SecondOutput;
        public bool SecondOutput
        {
            get
            {
                return _SecondOutput;
            }
            set
            {
                if (value == true)
                {
                    WhichSwitch = "1";
                }

                _SecondOutput = value;
            }
        }

        private bool _ThirdOutput;
        public bool ThirdOutput
        {
            get
            {
                return _ThirdOutput;
            }
            set
            {
                if (value == true)
                {
                    WhichSwitch = "2";
                }

                _ThirdOutput = value;
            }
        }

        public string WhichSwitch
        {
            get { return (string)GetValue(WhichSwitchProperty); }
            set
            {
                SetValue(WhichSwitchProperty, value);
            }
        }

        // Using a DependencyProperty as the backing store for WhichSwitch.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty WhichSwitchProperty =
            DependencyProperty.Register("WhichSwitch", typeof(string), typeof(Mux), new FrameworkPropertyMetadata("0", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnMuxChanged));

        /// <summary>
        /// WPF calls this only when WhichSwitch really changes, so setting SecondOutput true while
        /// WhichSwitch is already "1" checks nothing again.
        /// </summary>
        private static void OnMuxChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var muxVal = args.NewValue.ToString();
            var muxCtrl = sender as Mux;
            // A non-numeric value such as "a" makes int.Parse throw before any button changes.
            var whichMux = int.Parse(muxVal);

            switch (whichMux)
            {
                // Indexes outside 0 to 2, for example "5", leave every radio button as it is.
                default:
                    break;
                case 0:
                    // The button is set only when it reads false, so an already checked button is
                    // not written again.
                    if (muxCtrl.radioButton.IsChecked == false)
                    {
                        muxCtrl.radioButton.IsChecked = true;
                    }
                    break;
                case 1:
                    if (muxCtrl.radioButton1.IsChecked == false)
                    {
                        muxCtrl.radioButton1.IsChecked = true;
                    }
                    break;
                case 2:
                    if (muxCtrl.radioButton2.IsChecked == false)
                    {
                        muxCtrl.radioButton2.IsChecked = true;
                    }
                    break;
            }
        }
    }
}
