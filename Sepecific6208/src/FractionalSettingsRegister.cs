/*
 * Presents one numbered register's bits as an output channel's settings: a channel type field, a
 * predivide field and a fractional-enable bit. Bits 1 and 2 together act as the divider enable.
 * When both read zero, the channel type reads back as "Disable"; otherwise it comes from the
 * four-label type field. Setting the type changes the enable bits and the field between raising
 * and lowering BatchWrite.
 */
using System.Collections.Generic;
using Common;

namespace Sepecific6208
{
    public class FractionalSettingsRegister: Register, IFractionalSettingsRegister
    {
        #region Private Variables

        /// <summary>
        /// Four labels for the type field, with "LVDS" listed twice; OutputChannelType reads the
        /// field through GUIValue and writes it through SetValue.
        /// </summary>
        protected BitGroup _OutputChannelType = new BitGroup(2, 4, new List<string>() { "LVDS", "LVDS", "LVCMOS", "HCSL"});
        public BitGroup _OutputChannelPredivide = new BitGroup(3, 12);

        #endregion

        #region Construction
        public FractionalSettingsRegister(int registerNumber)
            : base(registerNumber)
        {
        }

        #endregion

        #region Properties

        public BitGroup OutputChannelPredivide
        {
            get
            {
                return _OutputChannelPredivide;
            }
            set
            {
                _OutputChannelPredivide = value;
            }
        }

        public RegisterBit FractionalEnableBit
        {
            get
            {
                return GetBit(9);
            }
        }

        public string OutputChannelType
        {
            get
            {
                // When both bits are zero, the result is "Disable" whatever the type field holds.
                if (ReadBit(2) == "0" && ReadBit(1) == "0") //Divider Disabled 
                {
                    return "Disable";
                }

                return _OutputChannelType.GUIValue;
            }
            set
            {
                // Bit 1 is set first, so the type no longer reads as "Disable" unless value is
                // "Disable", in which case EnableDivider clears bit 1 again; for a type label,
                // EnableDivider changes nothing.
                BatchWrite = true;
                SetBit(1, true);
                EnableDivider(value);
                _OutputChannelType.SetValue(value);
                BatchWrite = false;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Only "Disable" and "Enable" change bits: "Disable" clears bits 1 and 2, "Enable" clears
        /// bit 2 and sets bit 1, and any other string is ignored.
        /// </summary>
        public void EnableDivider(string toEnable)
        {
            if (toEnable == "Disable")
            {
                SetBit(2, false);
                SetBit(1, false);
            }
            else if (toEnable == "Enable")
            {
                SetBit(2, false);
                SetBit(1, true);
            }
        }
        #endregion

    }
}
