/*
 * Treats an ordered list of register bits as one multi-bit field, read and set as a binary string,
 * a decimal number or a named value. SetValue turns a name or integer into a binary string.
 * DirectlySetValue resets the bits, sets one bit per character, then calls WriteBits, which tells
 * each register in Registers to write. While BatchWrite is true those calls are held back, and
 * setting it to false triggers one write.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// This class helps make groups of bits
    /// </summary>
    public class BitGroup : List<RegisterBit>
    {
        //Turns off the writebits
        private bool _BatchWrite;
        /// <summary>
        /// Setting false writes at once, even if no bit changed; setting true only suppresses
        /// writes.
        /// </summary>
        public bool BatchWrite
        {
            set
            {
                _BatchWrite = value;
                if (!_BatchWrite)
                {
                    WriteBits();
                }
            }
            get
            {
                return _BatchWrite;
            }
        }

        /// <summary>
        /// Empty after construction; while it stays empty, writes notify nobody.
        /// </summary>
        public List<Register> Registers;
        public Dictionary<string, string> Values = new Dictionary<string, string>();

        private int _BitNumber;
        private int _Size;

        private void WriteBits()
        {
            if(_BatchWrite)
            {
                return;
            }

            foreach (Register reg in Registers)
            {
                reg.OnWriteBits();
            }
        }

        public int BitNumber { get { return _BitNumber; } }

        /// <summary>
        /// Joins each bit's StringValue in list order, so the first bit becomes the leftmost, most
        /// significant character.
        /// </summary>
        public string BinaryValue
        {
            get
            {
                string bits = "";
                foreach (RegisterBit bit in this)
                {
                    bits += bit.StringValue;
                }
                return bits;
            }
        }

        public string GUIValue
        {
            get
            {
                string theValue = "";

                if (Values.Count == 0)
                {
                    // With no names, the bits are read as base 2 and shown in decimal, so "101"
                    // shows as 5.
                    theValue = Convert.ToInt64(BinaryValue, 2).ToString();
                }
                else
                {
                    // On a miss TryGetValue leaves theValue null, so an unmapped pattern falls
                    // back to the last entry of Values.
                    Values.TryGetValue(BinaryValue, out theValue);
                    if (theValue == null)
                    {
                        theValue = Values.Last().Value;
                    }
                }

                return theValue;
            }
        }

        public BitGroup(int size,int bitNumber)
        {
            _BitNumber = bitNumber;
            _Size = size;
            Registers = new List<Register>();
        }

        public BitGroup(int size, int bitNumber, List<string> values)
        {
            _Size = size;
            int i = 0;
            Registers = new List<Register>();

            foreach (string value in values)
            {
                // Names get consecutive codes in list order; with size 2, ["Off","On","Auto"] map
                // to "00", "01" and "10".
                Values.Add(Convert.ToString(i, 2).PadLeft(size,'0'), value);
                i++;
            }

            _BitNumber = bitNumber;
        }

        /// <summary>
        /// Sets the value given, can either be decimal or the converted values
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(string value)
        {
            int IntegerValue = 0;
            string BinaryValue = "";

            // If the value isn't decimal
            if (Values.ContainsValue(value))
            {
                // Names are checked before integers, so a name that looks like a number selects
                // its mapped code.
                BinaryValue = Values.FirstOrDefault(x => x.Value == value).Key;
            }
            // If the value is decimal
            else if (int.TryParse(value, out IntegerValue))
            {
                // Integers above the group's range are clamped to all ones; for a 3-bit group, 9
                // becomes 7 ("111"). Negative integers are clamped to all zeros.
                double MaxValue = (Math.Pow(2, _Size)) - 1;
                if (IntegerValue > MaxValue)
                {
                    value = MaxValue.ToString();
                    IntegerValue = int.Parse(value);
                }
                if (IntegerValue < 0)
                {
                    IntegerValue = 0;
                }
                BinaryValue = Convert.ToString((IntegerValue), 2).PadLeft(_Size, '0');
            }

            // A value that is neither a known name nor an integer leaves BinaryValue empty, so the
            // bits stay untouched.
            DirectlySetValue(BinaryValue);
        }

        public void DirectlySetValue(string binaryValue)
        {
            if (String.IsNullOrEmpty(binaryValue))
            {
                return;
            }

            ClearBits();

            // The string must not be longer than the group; a shorter one sets only the leading
            // bits. Any character other than '1' clears its bit.
            for (int i = 0; i < binaryValue.Length; i++)
            {
                this[i].SetValue(binaryValue[i] == '1');
            }
            WriteBits();
        }

        public void ClearBits()
        {
            foreach (RegisterBit bit in this)
            {
                bit.Reset();
            }
        }

    }
}
