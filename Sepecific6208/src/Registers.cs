/*
 * Builds and runs a software model of a clock device's 16-bit register map: one shared list of
 * Common.Register objects, where each nested register class declares its named bits, default
 * values and multi-bit BitGroups in its constructor, and several classes add properties that turn
 * label text or divide values into raw bits and back. The outer class creates the regular
 * registers, collects every public register field into the list by reflection, and links four
 * integer/fractional divider pairs to FractionalDividerSolver objects. Fields that span two
 * addresses are shared by passing the earlier register into the later one's constructor, so
 * construction order matters. Reads, connection checks, hex-dump loading and whole frequency plans
 * all walk or change this one list, and hidden registers are appended to its end on request. The
 * unlock, lock and address-241 words go to the device directly through ZeusIris calls, not through
 * the register objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Common;
using System;
using System.Linq;

namespace Sepecific6208
{
    /// <summary>
    /// Singleton list of every modelled register of the device. Fields that hold a Common.Register
    /// are collected in the constructor, and the hidden registers are appended later by
    /// AddHiddenRegisters. List order is the order used by reads and by ParseHex.
    /// </summary>
    public class Registers : List<Common.Register>
    {
        /// <summary>
        /// Built when the type is first used. The constructor also hooks
        /// GlobalValues.Instance.ReadAll to this instance.
        /// </summary>
        private static Registers _Instance = new Registers();

        /// <summary>
        /// Set once by AddHiddenRegisters and never cleared. It makes BoardConnected unlock the
        /// hidden registers on every connection.
        /// </summary>
        private bool _HiddenRegistersAdded;
        /// <summary>
        /// Public delegate that takes no arguments. The constructor does not assign it, so it stays
        /// null until a caller sets it, and any code that invokes it has to allow for that.
        /// </summary>
        public Action RefreshPowerCommand;

        /// <summary>
        /// Solver for output channel 4. It is created only after registers 9, 10 and 11 exist,
        /// because the constructor hands it groups from those registers. SetSolvers and
        /// FillFromFrequencyValues are the members of this class that change it.
        /// </summary>
        public FractionalDividerSolver FractionalDivider1Solver;
        /// <summary>
        /// Solver for output channel 5, tied to register 13's integer divide, register 14's 20-bit
        /// fractional group and settings register 12.
        /// </summary>
        public FractionalDividerSolver FractionalDivider2Solver;
        /// <summary>
        /// Solver for output channel 6, tied to registers 16, 17 and 15 in the same way.
        /// </summary>
        public FractionalDividerSolver FractionalDivider3Solver;
        /// <summary>
        /// Solver for output channel 7, tied to registers 19, 20 and 18 in the same way.
        /// </summary>
        public FractionalDividerSolver FractionalDivider4Solver;

        /// <summary>
        /// These register fields are public, and the reflection pass depends on that: GetFields()
        /// with no arguments returns only public fields, so a register kept in a private field
        /// would not be added to the list and would then be skipped by reads and by ParseHex.
        /// </summary>
        public Register0Class Register0;
        /// <summary>
        /// Register 1 has to exist before Register2 is built, because Register2Class takes bits 1
        /// and 0 from it into the feedback divider group.
        /// </summary>
        public Register1Class Register1;
        /// <summary>
        /// Holds FBDIV0 and the lower eight bits of FBDIV1. Its PLLFeedbackDivider property is what
        /// FillFromFrequencyValues writes.
        /// </summary>
        public Register2Class Register2;
        /// <summary>
        /// Holds the prescaler groups PSADivide and PSBDivide, which FillFromFrequencyValues sets
        /// by label text.
        /// </summary>
        public Register3Class Register3;
        /// <summary>
        /// Input buffer types, enables, supplies and the 4-bit primary input divider.
        /// </summary>
        public Register4Class Register4;
        /// <summary>
        /// Types and enables of output channels 0 and 1. FillFromFrequencyValues enables or
        /// disables them through its properties.
        /// </summary>
        public Register5Class Register5;
        /// <summary>
        /// Integer divider shared by channels 0 and 1, set from IntegerDivide1 of a frequency plan.
        /// </summary>
        public Register6Class Register6;
        /// <summary>
        /// Types and enables of output channels 2 and 3.
        /// </summary>
        public Register7Class Register7;
        /// <summary>
        /// Integer divider shared by channels 2 and 3, set from IntegerDivide2 of a frequency plan.
        /// </summary>
        public Register8Class Register8;
        /// <summary>
        /// Settings register of channel 4, passed to FractionalDivider1Solver as its third
        /// argument.
        /// </summary>
        public Register9Class Register9;
        /// <summary>
        /// Channel 4 integer divide plus fractional bits 19..16. It has to be built before
        /// Register11.
        /// </summary>
        public Register10Class Register10;
        /// <summary>
        /// Lower sixteen fractional bits of channel 4, grouped together with four bits from
        /// Register10.
        /// </summary>
        public Register11Class Register11;
        /// <summary>
        /// Settings register of channel 5, passed to FractionalDivider2Solver.
        /// </summary>
        public Register12Class Register12;
        /// <summary>
        /// Channel 5 integer divide plus fractional bits 19..16. It has to be built before
        /// Register14.
        /// </summary>
        public Register13Class Register13;
        /// <summary>
        /// Lower sixteen fractional bits of channel 5, grouped with four bits from Register13.
        /// </summary>
        public Register14Class Register14;
        /// <summary>
        /// Settings register of channel 6. It has no output mux and is passed to
        /// FractionalDivider3Solver.
        /// </summary>
        public Register15Class Register15;
        /// <summary>
        /// Channel 6 integer divide plus fractional bits 19..16. It has to be built before
        /// Register17.
        /// </summary>
        public Register16Class Register16;
        /// <summary>
        /// Lower sixteen fractional bits of channel 6, grouped with four bits from Register16.
        /// </summary>
        public Register17Class Register17;
        /// <summary>
        /// Settings register of channel 7, passed to FractionalDivider4Solver.
        /// </summary>
        public Register18Class Register18;
        /// <summary>
        /// Channel 7 integer divide plus fractional bits 19..16. It has to be built before
        /// Register20.
        /// </summary>
        public Register19Class Register19;
        /// <summary>
        /// Lower sixteen fractional bits of channel 7, grouped with four bits from Register19.
        /// </summary>
        public Register20Class Register20;
        /// <summary>
        /// Status bits. Its constructor sets CanWrite to false.
        /// </summary>
        public Register21Class Register21;
        /// <summary>
        /// Read-only version register at address 40. As a public field it is collected with the
        /// regular registers, so it sits before the hidden registers 32 to 39 in the list even
        /// though its address is higher.
        /// </summary>
        public Register40Class Register40;

        /// <summary>
        /// Registers that share a bit field across two addresses are given their partner in the
        /// constructor: 2 gets 1, 11 gets 10, 14 gets 13, 17 gets 16 and 20 gets 19. The partner
        /// must be constructed first, because its bits are looked up while the constructor runs.
        /// </summary>
        private Registers()
        {
            // Register 0 is built first. Its default word has bit 15 clear and bit 0 set, the two
            // bits BoardConnected tests after a read.
            Register0 = new Register0Class();
            // Register1Class adds bits 1 and 0 as loose bits outside any group, so the Register2
            // constructor can claim them.
            Register1 = new Register1Class();
            // The PLL feedback divider spans register 1 bits 1..0 and register 2 bits 15..8, so
            // register 1 must already exist.
            Register2 = new Register2Class(Register1);
            // Registers 3 to 9 take no constructor argument, so none of them depends on another
            // being built first.
            Register3 = new Register3Class();
            Register4 = new Register4Class();
            Register5 = new Register5Class();
            Register6 = new Register6Class();
            Register7 = new Register7Class();
            Register8 = new Register8Class();
            Register9 = new Register9Class();
            // Register10Class leaves bits 3..0 outside its integer-divide group so that
            // Register11Class can take them.
            Register10 = new Register10Class();
            // The channel 4 fractional divider takes its top four bits from register 10, so
            // register 10 must exist first. The same holds for 13/14, 16/17 and 19/20.
            Register11 = new Register11Class(Register10);
            // Register 12 is the channel 5 settings register and takes no constructor argument.
            Register12 = new Register12Class();
            Register13 = new Register13Class();
            // Register14Class finds register 13's bits 3..0 with First(), which throws
            // InvalidOperationException when no bit has the requested number, so Register13Class
            // has to keep defining all four.
            Register14 = new Register14Class(Register13);
            Register15 = new Register15Class();
            Register16 = new Register16Class();
            // Register17Class fetches register 16's bits through GetBit rather than First, but
            // still needs the same four bits to exist.
            Register17 = new Register17Class(Register16);
            Register18 = new Register18Class();
            Register19 = new Register19Class();
            // Register20Class uses First() on register 19's bits, as Register11Class and
            // Register14Class do.
            Register20 = new Register20Class(Register19);
            Register21 = new Register21Class();
            // Built last among the regular registers. Its constructor marks it as not writable.
            Register40 = new Register40Class();

            // Each solver is given the integer divide group, the 20-bit fractional divide group
            // and the settings register of one output: channel 4 here, then channels 5, 6 and 7.
            FractionalDivider1Solver = new FractionalDividerSolver(Register10.IntegerDivide, Register11.FractionalDivide1, Register9);
            // Channel 5: integer divide from register 13, fractional group from register 14,
            // settings from register 12.
            FractionalDivider2Solver = new FractionalDividerSolver(Register13.IntegerDivide, Register14.FractionalDivide2, Register12);
            // Channel 6: registers 16, 17 and 15.
            FractionalDivider3Solver = new FractionalDividerSolver(Register16.IntegerDivide, Register17.FractionalDivide3, Register15);
            // Channel 7: registers 19, 20 and 18. All four solvers exist before the reflection
            // loop below runs.
            FractionalDivider4Solver = new FractionalDividerSolver(Register19.IntegerDivide, Register20.FractionalDivide4, Register18);

            // Reflection collects every public field whose value is a Common.Register. Solver and
            // Action fields are skipped by the type test. List order follows what GetFields
            // returns, and ParseHex depends on that order.
            foreach (var field in GetType().GetFields())
            {
                // FieldInfo.GetValue returns the boxed field value. An unassigned field gives
                // null, and a value of another type fails the as-cast, so both cases end at the
                // null test below.
                var register = field.GetValue(this) as Common.Register;
                if (register != null)
                    Add(register);
            }

            // Global read requests are routed to ReadAll of this instance.
            GlobalValues.Instance.ReadAll = ReadAll;
        }

        /// <summary>
        /// Returns the instance created by the static field initializer. That initializer runs no
        /// later than the first use of a static field of Registers, so the first read of Instance
        /// builds the whole register map and replaces GlobalValues.Instance.ReadAll.
        /// </summary>
        public static Registers Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// Refreshes the cached bits of every register in list order, hidden ones included once
        /// added.
        /// </summary>
        public void ReadBits()
        {
            // A foreach over a List throws InvalidOperationException if the list changes while the
            // loop runs, so AddHiddenRegisters must not be called from an OnReadBits handler
            // during this loop.
            foreach (var register in this)
            {
                // No exception is caught here, so a register whose read throws ends the loop, and
                // the registers after it keep their earlier cached bits.
                register.OnReadBits();
            }
        }
        /// <summary>
        /// Runs when the evaluation board reports a connection. It refreshes every register from
        /// the device, writes the hidden-register unlock sequence again if hidden registers were
        /// added earlier, then uses register 0 as a check that the device answers.
        /// </summary>
        public void BoardConnected()
        {
            // In the designer there is no hardware, so nothing is read or written and no error
            // dialog opens.
            if (GalaSoft.MvvmLight.ViewModelBase.IsInDesignModeStatic)
                return;
            
            // The device may have been power cycled since the unlock, so the hidden registers are
            // unlocked again before they are read. The flag is set only by AddHiddenRegisters.
            if (_HiddenRegistersAdded)
            {
                // Runs before ReadBits so that the hidden registers, which sit at the end of the
                // list, are read after the unlock words have gone out in this same call.
                UnlockHiddenRegistersWrite();
            }
            // Reading comes before the check because the check looks at cached bits of register 0,
            // and those bits only change through this read.
            ReadBits();

            // In register 0, bit 15 is defined as a default-0 bit and bit 0 as "must be set to 1".
            // A bus that reads back all ones (0xFFFF) fails on bit 15, and one that reads all
            // zeros (0x0000) fails on bit 0. Either pattern counts as a communication failure.
            if (Register0.GetBit(15).Value
                || !Register0.GetBit(0).Value //Check for other needed bit set
                )
            {
                // The flag is cleared before the mode check, so it is false in TI mode too. Only
                // the dialog is skipped there.
                GlobalValues.Instance.EVMConnected = false;
                // One message covers both failure patterns, so the dialog does not say whether the
                // all-ones or the all-zeros case was seen.
                var message = "CDCM6208 Device Communication error.  Please ensure that all EVM jumpers are set correctly and that device is powered";
                // In TI mode, set by AddHiddenRegisters, the failure is silent.
                if (GlobalValues.Instance.IsInTIMode == true)
                    return;
                // ShowMessage returns and BoardConnected ends normally, with no exception, so
                // callers learn of the failure only through EVMConnected. On a passing check
                // EVMConnected is left as it was, because this method only ever sets it to false.
                Utilities.ShowMessage(message);
            }
        }

        /// <summary>
        /// Writes a fixed four-word sequence to addresses 252, 253, 254 and 255 in that order.
        /// These addresses are also modelled by Register52Class to Register55Class. The USB device
        /// is opened and closed around each single write, so every word is a separate transfer.
        /// Keep the order and the values exactly as written.
        /// </summary>
        private void UnlockHiddenRegistersWrite()
        {
            // Every device write in this class is wrapped in its own Hera_OpenUsbDevice and
            // Hera_CloseUsbDevice pair, so no method here relies on another having left the device
            // open.
            ZeusIris.Hera_OpenUsbDevice();
            // The first argument, 3, is the same on all four unlock writes and in the lock
            // sequence. Only the address and the word vary between them.
            ZeusIris.Hera_Write_SPI_DWORD(3, 252, 32858);
            // Nothing returned by these calls is inspected, so the sequence carries on to the last
            // word whatever an earlier call reports.
            ZeusIris.Hera_CloseUsbDevice();
            ZeusIris.Hera_OpenUsbDevice();
            ZeusIris.Hera_Write_SPI_DWORD(3, 253, 12395);
            ZeusIris.Hera_CloseUsbDevice();
            ZeusIris.Hera_OpenUsbDevice();
            ZeusIris.Hera_Write_SPI_DWORD(3, 254, 37260);
            ZeusIris.Hera_CloseUsbDevice();
            ZeusIris.Hera_OpenUsbDevice();
            ZeusIris.Hera_Write_SPI_DWORD(3, 255, 64206);
            // After this last close the device is not held open, so the next caller opens it again
            // for itself.
            ZeusIris.Hera_CloseUsbDevice();
        }

        /// <summary>
        /// Writes all ones (65535) to the same four addresses, 252 to 255, that the unlock sequence
        /// uses. This replaces the unlock words.
        /// </summary>
        private void LockHiddenRegisters()
        {
            // Uses the same four addresses in the same ascending order as
            // UnlockHiddenRegistersWrite, so a change to one address list belongs in both methods.
            ZeusIris.Hera_OpenUsbDevice();
            // 65535 is 0xFFFF, with all 16 bits of the word set.
            ZeusIris.Hera_Write_SPI_DWORD(3, 252, 65535);
            ZeusIris.Hera_CloseUsbDevice();
            ZeusIris.Hera_OpenUsbDevice();
            ZeusIris.Hera_Write_SPI_DWORD(3, 253, 65535);
            ZeusIris.Hera_CloseUsbDevice();
            ZeusIris.Hera_OpenUsbDevice();
            ZeusIris.Hera_Write_SPI_DWORD(3, 254, 65535);
            ZeusIris.Hera_CloseUsbDevice();
            ZeusIris.Hera_OpenUsbDevice();
            ZeusIris.Hera_Write_SPI_DWORD(3, 255, 65535);
            // FixCFG_CAL_VMID is the caller of this private method. AddHiddenRegisters,
            // TempUnlockCommand and BoardConnected unlock without locking again.
            ZeusIris.Hera_CloseUsbDevice();
        }

        /// <summary>
        /// Writes one fixed word to address 241. Register56Class models that address even though
        /// its class number is 56.
        /// </summary>
        public void EFUSEMODERegisterWrite()
        {
            // Public and callable on its own. TempUnlockCommand is the caller in this class that
            // writes the unlock words before it.
            ZeusIris.Hera_OpenUsbDevice();
            // Same first argument, 3, as the unlock writes. The word is fixed and takes no
            // parameter.
            ZeusIris.Hera_Write_SPI_DWORD(3, 241, 48815);
            // Register56Class, which models address 241, is not updated by this write. Its cached
            // bits change only on a later read.
            ZeusIris.Hera_CloseUsbDevice();
        }

        /// <summary>
        /// value is a binary string, most significant bit first. Character index 9 is forced to
        /// '1'. In a 16-character string, index 9 is bit 6 (15 - 9 = 6), which is CFG_CAL_VMID in
        /// register 38. Example: "0000000000000000" becomes "0000000001000000", which is 64.
        /// </summary>
        public void FixCFG_CAL_VMID(string value)
        {
            // The word is written between an unlock and a lock, so the hidden registers are left
            // locked afterwards even if they were unlocked before this call.
            UnlockHiddenRegistersWrite();
            // Requires at least 10 characters, otherwise Substring throws. Characters other than
            // '0' and '1' make Convert.ToInt32 throw a FormatException.
            var bits = value.Substring(0, 9) + "1" + value.Substring(10);
            // Base-2 parse. A string that already has '1' at index 9 is unchanged, so sixteen ones
            // stay 65535. More than 32 digits makes Convert.ToInt32 throw OverflowException.
            var registerValue = Convert.ToInt32(bits, 2);
            // This write has its own open and close. The unlock before it and the lock after it
            // open and close the device once for each of their words.
            ZeusIris.Hera_OpenUsbDevice();
            // Unlike the other writes in this class, this one passes 2 as its first argument
            // instead of 3.
            ZeusIris.Hera_Write_SPI_DWORD(2, 38, registerValue);
            // The close comes before the lock words, so the write to address 38 takes place while
            // the unlock words are in place.
            ZeusIris.Hera_CloseUsbDevice();
            // If Substring or Convert above threw, this line is not reached and the device keeps
            // the unlock words already written, with no lock after them.
            LockHiddenRegisters();
        }

        /// <summary>
        /// Leaves the device unlocked and writes the address-241 word. Nothing locks it again here.
        /// </summary>
        public void TempUnlockCommand()
        {
            // Unlock runs first so that the address-241 word reaches the device after the four
            // unlock words. No register objects are added and the flag is not set, so
            // BoardConnected does not repeat this unlock.
            UnlockHiddenRegistersWrite();
            // EFUSEMODERegisterWrite opens and closes the device itself.
            EFUSEMODERegisterWrite();
        }

        /// <summary>
        /// Can be called repeatedly. The unlock is written on every call when shouldUnlock is true,
        /// but the hidden register objects are added only once. After this, BoardConnected repeats
        /// the unlock on every connection.
        /// </summary>
        public void AddHiddenRegisters(bool shouldUnlock = true)
        {
            // With shouldUnlock false, this call writes nothing to the device, yet the flag below
            // is still set, so the next BoardConnected writes the unlock words anyway.
            if (shouldUnlock)
            {
                // Written on every call with shouldUnlock true, even when the register objects are
                // already in the list.
                UnlockHiddenRegistersWrite();
            }
            // The hidden registers are appended after the registers collected by reflection.
            // ReadBits, ReadAll and ParseHex therefore visit them last, in the order added here.
            if (!_HiddenRegistersAdded)
            {
                // Eighteen objects are appended in this order: 32 to 39, 41, 48 to 51, then
                // classes 52 to 56. Register 40 is not among them because the reflection pass in
                // the constructor already added it.
                Add(new Register32Class());
                Add(new Register33Class());
                Add(new Register34Class());
                Add(new Register35Class());
                Add(new Register36Class());
                Add(new Register37Class());
                Add(new Register38Class());
                Add(new Register39Class());
                Add(new Register41Class());
                // Registers 48 to 51 hold the die ID. They follow register 41 in the list, and so
                // in any ParseHex dump.
                Add(new Register48Class());
                Add(new Register49Class());
                Add(new Register50Class());
                Add(new Register51Class());
                // Classes 52 to 55 use addresses 252 to 255, the words written by the unlock and
                // lock sequences. A later read returns whatever the device reports for those
                // addresses.
                Add(new Register52Class());
                Add(new Register53Class());
                Add(new Register54Class());
                Add(new Register55Class());
                // Register56Class uses address 241, the one EFUSEMODERegisterWrite writes, and
                // becomes the last entry in the list.
                Add(new Register56Class());
            }
            // Set outside the if, so every call leaves it true. Nothing in this class clears it,
            // so every later BoardConnected repeats the unlock.
            _HiddenRegistersAdded = true;
            // Setting TI mode also stops BoardConnected from showing its communication-error
            // dialog.
            GlobalValues.Instance.IsInTIMode = true;
        }

        /// <summary>
        /// Assigned to GlobalValues.Instance.ReadAll in the constructor. It does the same as
        /// ReadBits, over the hidden registers too once they are added.
        /// </summary>
        private void ReadAll()
        {
            // Private, so outside code reaches it only through the delegate stored in
            // GlobalValues.Instance.ReadAll.
            foreach (var register in this)
            {
                // Same loop as ReadBits, with the same rule that the list must not change while it
                // runs.
                register.OnReadBits();
            }
        }

        /// <summary>
        /// Assigns a space-separated dump to the registers in list order, one entry per register.
        /// Each entry is a 2-character prefix followed by 4 hex digits, and entries are 7
        /// characters apart. Example: "0x1234 0x5678" gives "1234" to the first register and "5678"
        /// to the second.
        /// </summary>
        public void ParseHex(string hexes)
        {
            // A null or empty dump leaves every register unchanged.
            if (string.IsNullOrEmpty(hexes))
                return;

            // Trace with three registers and "0x0001 0x0002": the first gets "0001"; the text
            // still has a space and 13 > 7 characters, so it becomes "0x0002"; the second gets
            // "0002"; no space is left, so the loop stops and the third keeps its value. A dump of
            // "0x0001 " is 7 characters long and also stops after one entry.
            foreach (var register in this)
            {
                // The current entry needs at least 6 characters, otherwise Substring throws.
                register.HexValue = hexes.Substring(2, 4);
                // The last entry has no following entry. It is still assigned, then the loop
                // stops. Registers past the end of the dump keep their values. Entries past the
                // last register are ignored.
                if (hexes.IndexOf(" ") == -1 || hexes.Length <= 7)
                    break;
                // Skips the 6 characters of the current entry plus one separator. This assumes a
                // single separator character between entries.
                hexes = hexes.Substring(7);
            }
        }

        /// <summary>
        /// Applies the same DontSolve flag to all four fractional-divider solvers.
        /// </summary>
        public void SetSolvers(bool dontSolve)
        {
            // Sets the flag on all four solvers in channel order 4 to 7. Nothing else on the
            // solvers changes, and what DontSolve does is decided inside FractionalDividerSolver.
            FractionalDivider1Solver.DontSolve = dontSolve;
            FractionalDivider2Solver.DontSolve = dontSolve;
            FractionalDivider3Solver.DontSolve = dontSolve;
            FractionalDivider4Solver.DontSolve = dontSolve;
        }

        /// <summary>
        /// Applies a whole computed frequency plan. Outputs start enabled and are disabled only
        /// where the plan gives a zero divider or a zero target. The calculator is recalculated
        /// once, at the end.
        /// </summary>
        public void FillFromFrequencyValues(FrequencyValues values)
        {
            // A null plan changes nothing.
            if (values == null)
                return;

            // Every output pair is enabled first. The checks below then disable only the outputs
            // that this plan does not use, so a channel disabled by an earlier plan does not stay
            // disabled.
            Register5.OutputChannel0Type = "Enable";
            // Each of these writes goes through the channel property setter, which sets enable
            // code "01" and also passes the text "Enable" to the type group's SetValue, although
            // that text is not one of the group's labels.
            Register5.OutputChannel1Type = "Enable";
            Register7.OutputChannel2Type = "Enable";
            Register7.OutputChannel3Type = "Enable";
            // Registers 9, 12, 15 and 18 take the value through OutputChannelType, which they
            // inherit from FractionalSettingsRegister rather than define in their own classes.
            Register9.OutputChannelType = "Enable";
            Register12.OutputChannelType = "Enable";
            Register15.OutputChannelType = "Enable";
            // All eight channels are enabled here, before any divider is written below.
            Register18.OutputChannelType = "Enable";

            // Input and target of every solver are zeroed before any new value is assigned, so no
            // solver runs with a mix of old and new settings.
            FractionalDivider1Solver.InputMegahertz = 0;
            FractionalDivider1Solver.DesiredOutput = 0;
            FractionalDivider2Solver.InputMegahertz = 0;
            FractionalDivider2Solver.DesiredOutput = 0;
            FractionalDivider3Solver.InputMegahertz = 0;
            FractionalDivider3Solver.DesiredOutput = 0;
            FractionalDivider4Solver.InputMegahertz = 0;
            // After this block all four solvers have input 0 and target 0 until their own block
            // below assigns the plan's values.
            FractionalDivider4Solver.DesiredOutput = 0;

            // Both calculator inputs are set from values.PriInput.
            GlobalValues.Instance.FrequencyCalculator.PriInput = values.PriInput;
            GlobalValues.Instance.FrequencyCalculator.SecInput = values.PriInput;

            // The reference divider register holds the divide value minus one. For example,
            // InputDivide 4 is stored as "3".
            Register1.MDivider = (values.InputDivide - 1).ToString();
            // A null feedback divide becomes 0. See the PLLFeedbackDivider setter for how values
            // up to 256 are stored.
            Register2.PLLFeedbackDivider = values.PLLFeedbackDivide ?? 0;

            // A null or zero divide turns off both channel 0 and channel 1, because they share
            // this divider.
            Register6.OutputIntegerDivideValue = values.IntegerDivide1 ?? 0;
            // The test repeats the ?? 0 of the assignment, so null and 0 behave the same. Traced
            // through Register6Class, 0 becomes -1, is clamped to a stored 0, and then reads back
            // as divide 1 while both channels are disabled.
            if ((values.IntegerDivide1 ?? 0) == 0)
            {
                // Disable clears bits 2 and 1 of register 5 for channel 0. The next line clears
                // bits 6 and 5 for channel 1.
                Register5.OutputChannel0Type = "Disable";
                Register5.OutputChannel1Type = "Disable";
            }

            // A null or zero divide turns off channels 2 and 3, which share this divider.
            Register8.OutputIntegerDivideValue = values.IntegerDivide2 ?? 0;
            // Same pattern for channels 2 and 3. Register8Class clamps a 0 divide to a stored 0,
            // which reads back as 1.
            if ((values.IntegerDivide2 ?? 0) == 0)
            {
                // Clears enable bits 2 and 1 of register 7. The next line clears bits 6 and 5.
                Register7.OutputChannel2Type = "Disable";
                Register7.OutputChannel3Type = "Disable";
            }

            // The prescaler groups take their value as text, which is matched against their labels
            // "4", "5" and "6".
            Register3.PSADivide.SetValue(values.PSADivide.ToString());
            // When the plan value's text is "6", it matches label index 2, code "10". Text other
            // than "4", "5" and "6" matches no label, and the result then depends on
            // BitGroup.SetValue.
            Register3.PSBDivide.SetValue(values.PSBDivide.ToString());

            // For each solver, AllowedPPM and EightBits are set before InputMegahertz and
            // DesiredOutput, so the solver inputs are already in place when the input and target
            // are assigned.
            FractionalDivider1Solver.AllowedPPM = values.Solver1.AllowedPPM;
            // values.Solver1 to values.Solver4 are read without a null check, so a plan has to
            // supply all four solver objects.
            FractionalDivider1Solver.EightBits = values.Solver1.EightBits;
            // Input frequency in megahertz for channel 4, taken from the plan.
            FractionalDivider1Solver.InputMegahertz = values.Solver1.InputMegahertz;
            // DesiredOutput is also tested right below. Only a target of exactly 0 disables the
            // channel; any other value, a negative one included, leaves it enabled.
            FractionalDivider1Solver.DesiredOutput = values.Solver1.DesiredOutput;
            // A zero target disables channel 4 and sets its integer divide to 0.
            if (values.Solver1.DesiredOutput == 0)
            {
                // Register 9's enable goes off before SetIntegerDivide(0) writes the divide, so
                // the channel is already disabled when its divider changes.
                Register9.OutputChannelType = "Disable";
                // SetIntegerDivide belongs to the solver, which holds register 10's integer divide
                // group.
                FractionalDivider1Solver.SetIntegerDivide(0);
            }

            // Solver 2 is filled in the same order as solver 1: AllowedPPM, EightBits, input, then
            // target.
            FractionalDivider2Solver.AllowedPPM = values.Solver2.AllowedPPM;
            FractionalDivider2Solver.EightBits = values.Solver2.EightBits;
            FractionalDivider2Solver.InputMegahertz = values.Solver2.InputMegahertz;
            FractionalDivider2Solver.DesiredOutput = values.Solver2.DesiredOutput;
            // A zero target disables channel 5 and sets its integer divide to 0.
            if (values.Solver2.DesiredOutput == 0)
            {
                // Channel 5 is disabled through register 12's inherited OutputChannelType.
                Register12.OutputChannelType = "Disable";
                FractionalDivider2Solver.SetIntegerDivide(0);
            }

            // Solver 3, for channel 6, is filled in the same order.
            FractionalDivider3Solver.AllowedPPM = values.Solver3.AllowedPPM;
            FractionalDivider3Solver.EightBits = values.Solver3.EightBits;
            FractionalDivider3Solver.InputMegahertz = values.Solver3.InputMegahertz;
            FractionalDivider3Solver.DesiredOutput = values.Solver3.DesiredOutput;
            // A zero target disables channel 6 and sets its integer divide to 0.
            if (values.Solver3.DesiredOutput == 0)
            {
                // Disables channel 6 through register 15.
                Register15.OutputChannelType = "Disable";
                FractionalDivider3Solver.SetIntegerDivide(0);
            }

            // Solver 4, for channel 7, is the last solver filled before the calculator
            // recalculates.
            FractionalDivider4Solver.AllowedPPM = values.Solver4.AllowedPPM;
            FractionalDivider4Solver.EightBits = values.Solver4.EightBits;
            FractionalDivider4Solver.InputMegahertz = values.Solver4.InputMegahertz;
            FractionalDivider4Solver.DesiredOutput = values.Solver4.DesiredOutput;
            // A zero target disables channel 7 and sets its integer divide to 0.
            if (values.Solver4.DesiredOutput == 0)
            {
                // Disables channel 7 through register 18.
                Register18.OutputChannelType = "Disable";
                // Writes 0 through solver 4, which holds register 19's integer divide group.
                FractionalDivider4Solver.SetIntegerDivide(0);
            }

            // Runs once, after all registers and solvers hold the new plan.
            GlobalValues.Instance.FrequencyCalculator.Recalculate();
        }

        /// <summary>
        /// Hidden test-control register 32. It is listed only after AddHiddenRegisters.
        /// </summary>
        public class Register32Class : Common.Register
        {
            /// <summary>
            /// base(32) sets the device address. The outer Registers constructor does not build
            /// this class; AddHiddenRegisters does.
            /// </summary>
            public Register32Class():base(32)
            {
                // IsHidden is set to true in all eighteen classes that AddHiddenRegisters appends,
                // and in none of the classes held in public fields.
                IsHidden = true;

                // The TESTMUX code spans bits 7..4 and the analog mux select spans bits 14..8.
                // They are kept as single bits here with a shared description.
                var description = "CKIN XO Test Control:\n“0” → XO Test mode Disable\n“1” → XO Test mode Enable\n";
                // Shared text for the seven AMUX bits 14..8, so each of them shows the same text.
                var defaultDescription = "Refer to TEST document";
                // One text for the four TESTMUX bits 7..4, listing 4-bit codes that apply to those
                // bits read together.
                var TestMuxDescription = "TESTMUX Selection: \n“0000” → TESTMUX disable  \n“0001” → DC parametric test for input pins \n“0010” → I2C Glitch Filter test \n“0011” → Boot Oscillator test \n“0100” → Input Characterization mode \n“0101” → Output Characterization mode \n“0110” → Charge Pump current test \n“1000” → AMUX (LDO) \n";
                // Text for the single glitch-filter bit 3.
                var GlitchFilterDescription = "I2C Glitch Filter Enable \n“0” → I2C Glitch Filter Disable \n“1” → I2C Glitch Filter Enable \n";
                // Bits 2 and 1 get separate texts for the up and down charge-pump force.
                var ChargePumpUpDescription = "PLL Charge Pump UP Current Control \n“0” → Charge Pump Current Force Disable \n“1” → Charge Pump Current Force Enable \n";
                var ChargePumpDownDescription = "PLL Charge Pump DN Current Control \n“0” → Charge Pump Current Force Disable \n“1” → Charge Pump Current Force Enable \n";
                // Every bit of this register defaults to 0, so the model's default word is 0.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 15,
                    BitName = "CFG_CKIN_ENTEST_XO",
                    Description = description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 14, 
                    BitName = "CFG_TEST_AMUX6",
                    Description = defaultDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 13, 
                    BitName = "CFG_TEST_AMUX5",
                    Description = defaultDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 12, 
                    BitName = "CFG_TEST_AMUX4",
                    Description = defaultDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 11, 
                    BitName = "CFG_TEST_AMUX3",
                    Description = defaultDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 10, 
                    BitName = "CFG_TEST_AMUX2",
                    Description = defaultDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "CFG_TEST_AMUX1",
                    Description = defaultDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 8, 
                    BitName = "CFG_TEST_AMUX0",
                    Description = defaultDescription,
                    DefaultValue = false
                });
                // TESTMUX3 is the top bit of the field in bits 7..4. For example, code "0001" sets
                // only bit 4, which is 16 in the register word.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 7,
                    BitName = "CFG_TESTMUX3",
                    Description = TestMuxDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 6, 
                    BitName = "CFG_TESTMUX2",
                    Description = TestMuxDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "CFG_TESTMUX1",
                    Description = TestMuxDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "CFG_TESTMUX0",
                    Description = TestMuxDescription,
                    DefaultValue = false
                });
                // I2C_GF_EN is a single enable bit between the TESTMUX field and the charge-pump
                // force bits.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "I2C_GF_EN",
                    Description = GlitchFilterDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "CFG_FORCE_UP",
                    Description = ChargePumpUpDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "CFG_FORCE_DN",
                    Description = ChargePumpDownDescription,
                    DefaultValue = false
                });
                // Bit 0 is given an empty Description string rather than no Description.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "CFG_SEL_TESTCLK_PS",
                    Description = "",
                    DefaultValue = false
                });

            }
        }

        /// <summary>
        /// Hidden register 33. The calibration word field CALWORD5..0 spans bits 12..7. Bits 14 and
        /// 13 are described with the same text.
        /// </summary>
        public class Register33Class : Common.Register
        {
            /// <summary>
            /// Address 33. Like register 32, it is built by AddHiddenRegisters.
            /// </summary>
            public Register33Class():base(33)
            {
                IsHidden = true;

                // Shared by bits 14 through 7, so the two CFG_I_CKBUF bits show the calibration
                // text as well.
                var calDescription = "PLL VCO Manual Calibration Control \n";
                // Text for the single bit 6.
                var vtuneDescription = "PLL VTUNE Control: \n“0” → disable \n“1” → Enable HOLD VTUNE during Calibration \n";
                var widepulseDescription = "PLL Charge Pump Pulse Width Control: \n“0” → Wide-pulse Disable \n“1” → Wide-pulse Enable \n";
                // Used by bit 0, CFG_PLL_CALBYPASS.
                var spare3cDescription = "PLL Calibration Bypass Control \n“0” → PLL Calibration Bypass Disable \n“1” → PLL Calibration Bypass Enable \n";
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 15, 
                    BitName = "EN_TEST_PK_DET",
                    Description = "",
                    DefaultValue = false
                });
                // Bits 14 and 13 both default to 1.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 14, 
                    BitName = "CFG_I_CKBUF[1]",
                    Description = calDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 13, 
                    BitName = "CFG_I_CKBUF[0]",
                    Description = calDescription,
                    DefaultValue = true
                });
                // CALWORD5 is the only calibration bit that defaults to 1, so the default word in
                // bits 12..7 is binary 100000, which is 32.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 12, 
                    BitName = "CALWORD5",
                    Description = calDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 11, 
                    BitName = "CALWORD4",
                    Description = calDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 10, 
                    BitName = "CALWORD3",
                    Description = calDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "CALWORD2",
                    Description = calDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 8, 
                    BitName = "CALWORD1",
                    Description = calDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 7, 
                    BitName = "CALWORD0",
                    Description = calDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 6, 
                    BitName = "CFG_HOLD_VTUNE",
                    Description = vtuneDescription,
                    DefaultValue = false
                });
                // CFG_PLL_WIDEPULSE defaults to 0, wide pulse disabled per its text.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "CFG_PLL_WIDEPULSE",
                    Description = widepulseDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "CFG_SPARE_33A",
                    Description = "",
                    DefaultValue = false
                });
                // Bits 3..1 share the CFG_SPARE_33C name with an index and have empty
                // descriptions.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "CFG_SPARE_33C[2]",
                    Description = "",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "CFG_SPARE_33C[1]",
                    Description = "",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "CFG_SPARE_33C[0]",
                    Description = "",
                    DefaultValue = false
                });
                // Default word of this register: bits 14, 13 and 12 set, which is 0x7000, or
                // 28672.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "CFG_PLL_CALBYPASS",
                    Description = spare3cDescription,
                    DefaultValue = false
                });
            }
        }

        /// <summary>
        /// Hidden register 34 with fractional-divider, duty-cycle-correction and calibration-delay
        /// settings. The defaults set bit 14 (sigma-delta bypass), bits 13..12 (reset delay) and
        /// bit 3.
        /// </summary>
        public class Register34Class : Common.Register
        {
            /// <summary>
            /// Address 34. Its default word has bits 14, 13, 12 and 3 set, which is 0x7008, or
            /// 28680.
            /// </summary>
            public Register34Class():base(34)
            {
                IsHidden = true;

                // Text for bit 14. Per this text, 1 bypasses the sigma-delta modulator, and the
                // default is 1.
                var spare34bDescription = "Fractional Divider Sigma-Delta Bypass \n“0” → Sigma-Delta Modulator Enable \n“1” → Sigma-Delta Modulator Bypass \n";
                // Shared by the two reset-delay bits 13 and 12, which both default to 1, giving
                // code "11".
                var rstDelayDescription = "Delay setting for start of fractional divider";
                // Shared by DCC_ADJ1 and DCC_ADJ0, bits 11 and 10.
                var dccProccessDescription = "Duty Cycle Correction Circuit Process Adjustment";
                var dccBandwidthDescription = "DCC bandwidth adjustment";
                // Shared by the four CFG_SEL_DIV bits 3..0, whose default code is "1000".
                var seldivDescription = "PLL Programmable Calibration Delay for FBDIV";
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 15, 
                    BitName = "CFG_SPARE34B",
                    Description = "",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 14, 
                    BitName = "CFG_BYPASS_SD",
                    Description = spare34bDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 13, 
                    BitName = "CFG_RST_DLY1",
                    Description = rstDelayDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 12, 
                    BitName = "CFG_RST_DLY0",
                    Description = rstDelayDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 11, 
                    BitName = "DCC_ADJ1",
                    Description = dccProccessDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 10, 
                    BitName = "DCC_ADJ0",
                    Description = dccProccessDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "CFG_DCC_CAP1",
                    Description = dccBandwidthDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 8, 
                    BitName = "CFG_DCC_CAP0",
                    Description = dccBandwidthDescription,
                    DefaultValue = false
                });
                // Bits 7..5 are created without a Description, so each keeps whatever RegisterBit
                // gives by default.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 7, 
                    BitName = "CFG_DCC_SEL[2]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 6, 
                    BitName = "CFG_DCC_SEL[1]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "CFG_DCC_SEL[0]",
                    DefaultValue = false
                });
                // Bit 4 is spare, with an empty description.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "CFG_SPARE34A",
                    Description = "",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "CFG_SEL_DIV[3]",
                    Description = seldivDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "CFG_SEL_DIV[2]",
                    Description = seldivDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "CFG_SEL_DIV[1]",
                    Description = seldivDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "CFG_SEL_DIV[0]",
                    Description = seldivDescription,
                    DefaultValue = false
                });
            }
        }

        /// <summary>
        /// Hidden register 35, holding programmable bias currents. Each pair of bits is one 2-bit
        /// current code described in the shared table, for example "01" is 50uA.
        /// </summary>
        public class Register35Class : Common.Register
        {
            /// <summary>
            /// Address 35. Default word bits: 14, 12, 11, 10, 7, 4, 2 and 1, which is 0x5C96, or
            /// 23702.
            /// </summary>
            public Register35Class():base(35)
            {
                IsHidden = true;

                // Base table appended to five descriptions. A 2-bit code picks one of four
                // currents.
                var currentBaseDescription = "\n“00” → 37.5uA \n“01” → 50uA \n“10” → 62.5uA \n“11” → 75uA \n";
                var prescalterDescription = "Programmable Current for PLL Prescaler:" + currentBaseDescription;
                var vcoDescription = "Programmable Current for PLL VCO:" + currentBaseDescription;
                var xoDescription = "Programmable Current for CKIN XO" + currentBaseDescription;
                var secDescription = "Programmable Current for CKIN Secondary:" + currentBaseDescription;
                var priDescription = "Programmable Current for CKIN Primary:" + currentBaseDescription;
                // A separate table for the trim bits 1..0, in 5uA steps from 40uA.
                var refTrimDescription = "Programmable Current Reference Trim: \n“00” → 40uA \n“01” → 45uA \n“10” → 50uA \n“11” → 55uA \n";
                // Prescaler current pair 15..14 defaults to "01", which the table reads as 50uA.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 15, 
                    BitName = "CFG_I_PS1",
                    Description = prescalterDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 14, 
                    BitName = "CFG_I_PS0",
                    Description = prescalterDescription,
                    DefaultValue = true
                });
                // The VCO current bits run over three positions, 13..11, and default to "011".
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 13, 
                    BitName = "CFG_I_VCO2",
                    Description = vcoDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 12, 
                    BitName = "CFG_I_VCO1",
                    Description = vcoDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 11, 
                    BitName = "CFG_I_VCO0",
                    Description = vcoDescription,
                    DefaultValue = true
                });
                // The XO current bits run over four positions, 10..7, and default to "1001".
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 10, 
                    BitName = "CFG_I_XO3",
                    Description = xoDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "CFG_I_XO2",
                    Description = xoDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 8, 
                    BitName = "CFG_I_XO1",
                    Description = xoDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 7, 
                    BitName = "CFG_I_XO0",
                    Description = xoDescription,
                    DefaultValue = true
                });
                // Bit 6 is the one spare bit and sits between the XO bits and the secondary-input
                // pair.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 6, 
                    BitName = "CFG_SPARE35",
                    Description = "",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "CFG_I_CKIN_SEC1",
                    Description = secDescription,
                    DefaultValue = false
                });
                // Secondary pair 5..4 defaults to "01", which is 50uA.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "CFG_I_CKIN_SEC0",
                    Description = secDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "CFG_I_CKIN_PRI1",
                    Description = priDescription,
                    DefaultValue = false
                });
                // Primary pair 3..2 defaults to "01", which is 50uA.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "CFG_I_CKIN_PRI0",
                    Description = priDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "CFG_IREF_TRIM1",
                    Description = refTrimDescription,
                    DefaultValue = true
                });
                // Trim pair 1..0 defaults to "10", which the trim table reads as 50uA.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "CFG_IREF_TRIM0",
                    Description = refTrimDescription,
                    DefaultValue = false
                });
            }
        }

        /// <summary>
        /// Hidden register 36 with output-driver and DLL bias currents. Each pair of bits uses the
        /// 37.5uA to 75uA table.
        /// </summary>
        public class Register36Class : Common.Register
        {
            /// <summary>
            /// Address 36. Default word: bits 14, 13, 12, 5, 4 and 3 set, which is 0x7038, or
            /// 28728.
            /// </summary>
            public Register36Class():base(36)
            {
                IsHidden = true;

                // Same base table as register 35, declared again as a local.
                var currentBaseDescription = "\n“00” → 37.5uA \n“01” → 50uA \n“10” → 62.5uA \n“11” → 75uA \n";
                var dccDescription = "Programmable Current for Duty-Cycle Control" + currentBaseDescription;
                var lvcmosDescription = "Programmable Current for LVCMOS Output" + currentBaseDescription;
                var hcslDescription = "Programmable Current for HCSL Output" + currentBaseDescription;
                var lpcmlDescription = "Programmable Current for LPCML Output" + currentBaseDescription;
                var cmlDescription = "Programmable Current for CML Output" + currentBaseDescription;
                var retimerDescription = "Programmable Current for Output Retimer" + currentBaseDescription;
                var cpDescription = "Programmable Current for DLL (FRAC CH)" + currentBaseDescription;
                var oaDescription = "Programmable Current for DLL OPAMP" + currentBaseDescription;
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 15, 
                    BitName = "CFG_SPARE36",
                    Description = "",
                    DefaultValue = false
                });
                // Duty-cycle current pair 14..13 defaults to "11", which is 75uA.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 14, 
                    BitName = "CFG_I_DCC1",
                    Description = dccDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 13, 
                    BitName = "CFG_I_DCC0",
                    Description = dccDescription,
                    DefaultValue = true
                });
                // LVCMOS pair 12..11 defaults to "10", which is 62.5uA.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 12, 
                    BitName = "CFG_I_LVCMOS1",
                    Description = lvcmosDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 11, 
                    BitName = "CFG_I_LVCMOS0",
                    Description = lvcmosDescription,
                    DefaultValue = false
                });
                // HCSL pair 10..9 defaults to "00", which is 37.5uA. The LPCML pair 8..7 also
                // defaults to "00".
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 10, 
                    BitName = "CFG_I_HCSL_OUT1",
                    Description = hcslDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "CFG_I_HCSL_OUT0",
                    Description = hcslDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 8, 
                    BitName = "CFG_I_LPCML_OUT1",
                    Description = lpcmlDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 7, 
                    BitName = "CFG_I_LPCML_OUT0",
                    Description = lpcmlDescription,
                    DefaultValue = false
                });
                // CML output pair 6..5 defaults to "01", which is 50uA.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 6, 
                    BitName = "CFG_I_CML_OUT1",
                    Description = cmlDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "CFG_I_CML_OUT0",
                    Description = cmlDescription,
                    DefaultValue = true
                });
                // Retimer pair 4..3 defaults to "11", which is 75uA.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "CFG_I_CML_RETIMER1",
                    Description = retimerDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "CFG_I_CML_RETIMER0",
                    Description = retimerDescription,
                    DefaultValue = true
                });
                // DLL charge-pump pair 2..1 defaults to "00", which is 37.5uA.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "CFG_I_DLL_CP1",
                    Description = cpDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "CFG_I_DLL_CP0",
                    Description = cpDescription,
                    DefaultValue = false
                });
                // Bit 0, the DLL opamp current bit, defaults to 0.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "CFG_I_DLL_OA",
                    Description = oaDescription,
                    DefaultValue = false
                });
            }
        }

        /// <summary>
        /// Hidden register 37 with the digital mux, XO peak detect and DPSE reference selections.
        /// </summary>
        public class Register37Class : Common.Register
        {
            /// <summary>
            /// Address 37. Default word: bits 14, 13, 12, 5, 4 and 3, which is 0x7038, or 28728,
            /// the same value as register 36.
            /// </summary>
            public Register37Class():base(37)
            {
                IsHidden = true;

                // Shared by the four DIGMUX select bits 14..11, whose default code is "1110".
                var digmuxselDescription = "Digital MUX Selection: \n“0000” \n“0001” \n";
                var digmuxDescription = "Digital MUX Control \n“0” → Disable Digital MUX \n“1” → Enable Digital MUX \n";
                // Text for bit 9. A 0 keeps peak detection on, and 0 is the default.
                var pkDetectDescription = "XO Peak Detection Bypass Control: \n“0” → XO Peak Detect Enable \n“1” → XO Peak Detect Bypass \n";
                // Shared by the amplitude pair 8..7, default "00".
                var pkAmplitudeDescription = "XO Peak Detect Amplitude Selection \n“00” →  \n“01” → \n“10” → \n“11” → \n";
                // Shared by the threshold pair 6..5, default "01".
                var vtDescription = "XO Peak Detect Voltage Threshold Selection: \n“00” →   \n“01” → \n“10” → \n“11” →   \n";
                // Shared by the four DPSE VREF bits 4..1, whose default code is "1100".
                var vrefDescription = "DPSE mode VREF Voltage Selection: \n“0000” →   \n“0001” → \n“0010” → \n“0011” →   \n";
                var vref1Description = "DPSE Mode Enable for VREF: \n“0” → Disable DPSE mode \n“1” → Enable DPSE mode \n";
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 15, 
                    BitName = "CFG_SPARE37",
                    Description = "",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 14, 
                    BitName = "CFG_SEL_DIGMUX3",
                    Description = digmuxselDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 13, 
                    BitName = "CFG_SEL_DIGMUX2",
                    Description = digmuxselDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 12, 
                    BitName = "CFG_SEL_DIGMUX1",
                    Description = digmuxselDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 11, 
                    BitName = "CFG_SEL_DIGMUX0",
                    Description = digmuxselDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 10, 
                    BitName = "CFG_EN_DIGMUX",
                    Description = digmuxDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "CFG_BYP_PK_DET",
                    Description = pkDetectDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 8, 
                    BitName = "CFG_CKIN_AMP_XO1",
                    Description = pkAmplitudeDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 7, 
                    BitName = "CFG_CKIN_AMP_XO0",
                    Description = pkAmplitudeDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 6, 
                    BitName = "CFG_CKIN_VTH_XO1",
                    Description = vtDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "CFG_CKIN_VTH_XO0",
                    Description = vtDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "SEL_VREF_DPSE3",
                    Description = vrefDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "SEL_VREF_DPSE2",
                    Description = vrefDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "SEL_VREF_DPSE1",
                    Description = vrefDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "SEL_VREF_DPSE0",
                    Description = vrefDescription,
                    DefaultValue = false
                });
                // EN_VREF_DPSE defaults to 0, DPSE mode off per its text.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "EN_VREF_DPSE",
                    Description = vref1Description,
                    DefaultValue = false
                });
            }
        }

        /// <summary>
        /// Hidden register 38. Bit 6 is CFG_CAL_VMID, the bit that FixCFG_CAL_VMID forces to 1.
        /// </summary>
        public class Register38Class : Common.Register
        {
            /// <summary>
            /// Address 38. Default word: bits 15, 14, 13, 5 and 4 set, which is 0xE030, or 57392.
            /// </summary>
            public Register38Class():base(38)
            {
                IsHidden = true;

                // No bit of this register is given a Description.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 15, 
                    BitName = "CFG_SPARE383",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 14, 
                    BitName = "CFG_SPARE382",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 13, 
                    BitName = "CFG_SPARE381",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 12, 
                    BitName = "CFG_SPARE380",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 11, 
                    BitName = "CFG_VCO_AUTOGAIN",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 10, 
                    BitName = "CFG_TC_OFFSET[1]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "CFG_TC_OFFSET[0]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 8, 
                    BitName = "CFG_TC_SLOPE[1]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 7, 
                    BitName = "CFG_TC_SLOPE[0]",
                    DefaultValue = false
                });
                // FixCFG_CAL_VMID writes this address directly with bit 6 forced on. That write
                // does not go through this object, so the cached bit changes only on a later read.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 6, 
                    BitName = "CFG_CAL_VMID",
                    DefaultValue = false
                });
                // The CAL_OFFSET pair 5..4 defaults to "11".
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "CFG_CAL_OFFSET[1]",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "CFG_CAL_OFFSET[0]",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "CFG_CAL_VCO_SLOPE[1]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "CFG_CAL_VCO_SLOPE[0]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "CFG_VCO_GAIN[1]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "CFG_VCO_GAIN[0]",
                    DefaultValue = false
                });
            }
        }

        /// <summary>
        /// Hidden register 39. All bits are spare, with defaults only.
        /// </summary>
        public class Register39Class : Common.Register
        {
            /// <summary>
            /// Address 39. Default word: bits 15, 14, 13, 6, 5 and 4 set, which is 0xE070, or
            /// 57456.
            /// </summary>
            public Register39Class():base(39)
            {
                IsHidden = true;

                // All sixteen bits have spare names and no Description.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 15, 
                    BitName = "CFG_SPARE3815",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 14, 
                    BitName = "CFG_SPARE3814",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 13, 
                    BitName = "CFG_SPARE3813",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 12, 
                    BitName = "CFG_SPARE3812",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 11, 
                    BitName = "CFG_SPARE3811",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 10, 
                    BitName = "CFG_SPARE3810",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "CFG_SPARE389",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 8, 
                    BitName = "CFG_SPARE388",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 7, 
                    BitName = "CFG_SPARE387",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 6, 
                    BitName = "CFG_SPARE386",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "CFG_SPARE385",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "CFG_SPARE384",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "CFG_SPARE383",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "CFG_SPARE382",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "CFG_SPARE381",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "CFG_SPARE380",
                    DefaultValue = false
                });
            }
        }

        /// <summary>
        /// Register 40, read-only version and die revision. CanWrite is false and the named bits
        /// cannot be edited by the user. It is collected with the regular registers, not the hidden
        /// ones.
        /// </summary>
        public class Register40Class : Common.Register
        {
            /// <summary>
            /// Address 40. Unlike the hidden registers, it is held in a public field and built by
            /// the outer constructor.
            /// </summary>
            public Register40Class()
                : base(40)
            {
                // CanWrite is cleared before any bit is added.
                CanWrite = false;
                // Shared by the three version bits 5..3.
                var vco_versionDescription = "Indicates the Device Version (Read Only)“000” – CDCM6208V1 \n“001” – CDCM6208V2 \n";
                var stat_dieDescription = "Indicates the silicon die revision (Read Only)“000” – PG1.0 (first silicon) \n“001” – PG2.0 (intended final silicon)\n";
                // Bits 15..6 are DefaultBit entries with value 0 and no name of their own.
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                Registers.Add(new DefaultBit(9, false));
                Registers.Add(new DefaultBit(8, false));
                Registers.Add(new DefaultBit(7, false));
                Registers.Add(new DefaultBit(6, false));
                // Bits 5..3 form one version code and share the name VCO_VERSION. Bits 2..0 form
                // the die revision code.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "VCO_VERSION",
                    Description = vco_versionDescription,
                    DefaultValue = false,
                    AllowUserEdit = false
                });
                // Bits 5..3 carry the same BitName, so a lookup by name rather than by number
                // finds more than one bit.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "VCO_VERSION",
                    Description = vco_versionDescription,
                    DefaultValue = false,
                    AllowUserEdit = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "VCO_VERSION",
                    Description = vco_versionDescription,
                    DefaultValue = false,
                    AllowUserEdit = false
                });
                // The die-revision bits 2..0 have distinct names ending in 2, 1 and 0.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "STAT_DIE_VER2",
                    Description = stat_dieDescription,
                    DefaultValue = false,
                    AllowUserEdit = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "STAT_DIE_VER1",
                    Description = stat_dieDescription,
                    DefaultValue = false,
                    AllowUserEdit = false
                });
                // All six named bits default to 0, so the model's default word is 0 until a read.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "STAT_DIE_VER0",
                    Description = stat_dieDescription,
                    DefaultValue = false,
                    AllowUserEdit = false
                });
            }
        }

        /// <summary>
        /// Hidden register 41. Test state in bits 15..9, PLL calibration word read-back in bits
        /// 5..0.
        /// </summary>
        public class Register41Class : Common.Register
        {
            /// <summary>
            /// Address 41. Default word: bits 15, 14, 13, 6, 5 and 4 set, which is 0xE070, or
            /// 57456.
            /// </summary>
            public Register41Class()
                : base(41)
            {
                IsHidden = true;
                // Shared by the six read-back bits 5..0.
                var stat_pllDescription = "PLL CALWORD READ-BACK";
                // TEST_STATE bits 15..9 default to "1110000".
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 15, 
                    BitName = "TEST_STATE[6]",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 14, 
                    BitName = "TEST_STATE[5]",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 13, 
                    BitName = "TEST_STATE[4]",
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 12, 
                    BitName = "TEST_STATE[3]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 11, 
                    BitName = "TEST_STATE[2]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 10, 
                    BitName = "TEST_STATE[1]",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "TEST_STATE[0]",
                    DefaultValue = false
                });
                // Bits 8..6 are spare, and bit 6 defaults to 1.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 8, 
                    BitName = "STAT_SPARE412",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 7, 
                    BitName = "STAT_SPARE411",
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 6, 
                    BitName = "STAT_SPARE410",
                    DefaultValue = true
                });
                // The read-back bits default to "110000", which is 48, while register 33's
                // writable calibration word defaults to 32.
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 5, 
                    BitName = "STAT_PLL_CALWORD5",
                    Description = stat_pllDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 4, 
                    BitName = "STAT_PLL_CALWORD4",
                    Description = stat_pllDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "STAT_PLL_CALWORD3",
                    Description = stat_pllDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "STAT_PLL_CALWORD2",
                    Description = stat_pllDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 1, 
                    BitName = "STAT_PLL_CALWORD1",
                    Description = stat_pllDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit()
                {
                    BitNumber = 0, 
                    BitName = "STAT_PLL_CALWORD0",
                    Description = stat_pllDescription,
                    DefaultValue = false
                });
            }
        }

        /// <summary>
        /// Hidden registers 48 to 51 together hold a 64-bit die ID. Register 48 has bits 15..0, 49
        /// has bits 31..16, 50 has bits 47..32 and 51 has bits 63..48. These bits have no default
        /// value.
        /// </summary>
        public class Register48Class : Common.Register
        {
            /// <summary>
            /// Address 48, the lowest 16 bits of the die ID: register bit n holds DIE_ID bit n.
            /// </summary>
            public Register48Class():base(48)
            {
                IsHidden = true;

                // Only BitName and BitNumber are given, with no DefaultValue and no Description.
                // The same holds in all four die ID registers.
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID15",
                    BitNumber = 15
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID14",
                    BitNumber = 14
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID13",
                    BitNumber = 13
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID12",
                    BitNumber = 12
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID11",
                    BitNumber = 11
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID10",
                    BitNumber = 10
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID9",
                    BitNumber = 9
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID8",
                    BitNumber = 8
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID7",
                    BitNumber = 7
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID6",
                    BitNumber = 6
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID5",
                    BitNumber = 5
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID4",
                    BitNumber = 4
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID3",
                    BitNumber = 3
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID2",
                    BitNumber = 2
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID1",
                    BitNumber = 1
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID0",
                    BitNumber = 0
                });
            }

        }

        /// <summary>
        /// Die ID bits 31..16. Register bit b holds DIE_ID(b + 16), so bit 0 is DIE_ID16 and bit 15
        /// is DIE_ID31.
        /// </summary>
        public class Register49Class : Common.Register
        {
            public Register49Class():base(49)
            {
                IsHidden = true;

                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID31",
                    BitNumber = 15
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID30",
                    BitNumber = 14
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID29",
                    BitNumber = 13
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID28",
                    BitNumber = 12
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID27",
                    BitNumber = 11
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID26",
                    BitNumber = 10
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID25",
                    BitNumber = 9
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID24",
                    BitNumber = 8
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID23",
                    BitNumber = 7
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID22",
                    BitNumber = 6
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID21",
                    BitNumber = 5
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID20",
                    BitNumber = 4
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID19",
                    BitNumber = 3
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID18",
                    BitNumber = 2
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID17",
                    BitNumber = 1
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID16",
                    BitNumber = 0
                });
            }

        }

        /// <summary>
        /// Die ID bits 47..32. Register bit b holds DIE_ID(b + 32).
        /// </summary>
        public class Register50Class : Common.Register
        {
            public Register50Class():base(50)
            {
                IsHidden = true;

                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID47",
                    BitNumber = 15
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID46",
                    BitNumber = 14
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID45",
                    BitNumber = 13
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID44",
                    BitNumber = 12
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID43",
                    BitNumber = 11
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID42",
                    BitNumber = 10
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID41",
                    BitNumber = 9
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID40",
                    BitNumber = 8
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID39",
                    BitNumber = 7
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID38",
                    BitNumber = 6
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID37",
                    BitNumber = 5
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID36",
                    BitNumber = 4
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID35",
                    BitNumber = 3
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID34",
                    BitNumber = 2
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID33",
                    BitNumber = 1
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID32",
                    BitNumber = 0
                });
            }

        }

        /// <summary>
        /// Die ID bits 63..48. Register bit b holds DIE_ID(b + 48). Read as one number following
        /// these names, the ID is r51 × 2^48 + r50 × 2^32 + r49 × 2^16 + r48.
        /// </summary>
        public class Register51Class : Common.Register
        {
            public Register51Class():base(51)
            {
                IsHidden = true;

                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID63",
                    BitNumber = 15
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID62",
                    BitNumber = 14
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID61",
                    BitNumber = 13
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID60",
                    BitNumber = 12
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID59",
                    BitNumber = 11
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID58",
                    BitNumber = 10
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID57",
                    BitNumber = 9
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID56",
                    BitNumber = 8
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID55",
                    BitNumber = 7
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID54",
                    BitNumber = 6
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID53",
                    BitNumber = 5
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID52",
                    BitNumber = 4
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID51",
                    BitNumber = 3
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID50",
                    BitNumber = 2
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID49",
                    BitNumber = 1
                });
                Registers.Add(new RegisterBit()
                {
                    BitName = "DIE_ID48",
                    BitNumber = 0
                });
            }

        }

        /// <summary>
        /// Models device address 252, the first of the four addresses written by the unlock and
        /// lock sequences. Register53Class to Register55Class model 253 to 255.
        /// </summary>
        public class Register52Class : Common.Register
        {
            /// <summary>
            /// base(252) gives the device address, not 52.
            /// </summary>
            public Register52Class():base(252)
            {
                IsHidden = true;

                // All sixteen bits are DefaultBit(…, false), so the model default is 0. The unlock
                // and lock sequences write this address through ZeusIris without touching this
                // object.
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                Registers.Add(new DefaultBit(9, false));
                Registers.Add(new DefaultBit(8, false));
                Registers.Add(new DefaultBit(7, false));
                Registers.Add(new DefaultBit(6, false));
                Registers.Add(new DefaultBit(5, false));
                Registers.Add(new DefaultBit(4, false));
                Registers.Add(new DefaultBit(3, false));
                Registers.Add(new DefaultBit(2, false));
                Registers.Add(new DefaultBit(1, false));
                Registers.Add(new DefaultBit(0, false));
            }

        }

        /// <summary>
        /// Address 253, the second of the unlock and lock addresses.
        /// </summary>
        public class Register53Class : Common.Register
        {
            public Register53Class():base(253)
            {
                IsHidden = true;

                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                Registers.Add(new DefaultBit(9, false));
                Registers.Add(new DefaultBit(8, false));
                Registers.Add(new DefaultBit(7, false));
                Registers.Add(new DefaultBit(6, false));
                Registers.Add(new DefaultBit(5, false));
                Registers.Add(new DefaultBit(4, false));
                Registers.Add(new DefaultBit(3, false));
                Registers.Add(new DefaultBit(2, false));
                Registers.Add(new DefaultBit(1, false));
                Registers.Add(new DefaultBit(0, false));
            }

        }

        /// <summary>
        /// Address 254, the third.
        /// </summary>
        public class Register54Class : Common.Register
        {
            public Register54Class():base(254)
            {
                IsHidden = true;

                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                Registers.Add(new DefaultBit(9, false));
                Registers.Add(new DefaultBit(8, false));
                Registers.Add(new DefaultBit(7, false));
                Registers.Add(new DefaultBit(6, false));
                Registers.Add(new DefaultBit(5, false));
                Registers.Add(new DefaultBit(4, false));
                Registers.Add(new DefaultBit(3, false));
                Registers.Add(new DefaultBit(2, false));
                Registers.Add(new DefaultBit(1, false));
                Registers.Add(new DefaultBit(0, false));
            }

        }

        /// <summary>
        /// Address 255, the fourth and last.
        /// </summary>
        public class Register55Class : Common.Register
        {
            public Register55Class():base(255)
            {
                IsHidden = true;

                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                Registers.Add(new DefaultBit(9, false));
                Registers.Add(new DefaultBit(8, false));
                Registers.Add(new DefaultBit(7, false));
                Registers.Add(new DefaultBit(6, false));
                Registers.Add(new DefaultBit(5, false));
                Registers.Add(new DefaultBit(4, false));
                Registers.Add(new DefaultBit(3, false));
                Registers.Add(new DefaultBit(2, false));
                Registers.Add(new DefaultBit(1, false));
                Registers.Add(new DefaultBit(0, false));
            }

        }

        /// <summary>
        /// Models device address 241, the address written by EFUSEMODERegisterWrite. Its class
        /// number and its address differ.
        /// </summary>
        public class Register56Class : Common.Register
        {
            /// <summary>
            /// base(241) is the address written by EFUSEMODERegisterWrite.
            /// </summary>
            public Register56Class():base(241)
            {
                IsHidden = true;

                // All bits default to 0. The direct write to address 241 leaves this object
                // unchanged until a read.
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                Registers.Add(new DefaultBit(9, false));
                Registers.Add(new DefaultBit(8, false));
                Registers.Add(new DefaultBit(7, false));
                Registers.Add(new DefaultBit(6, false));
                Registers.Add(new DefaultBit(5, false));
                Registers.Add(new DefaultBit(4, false));
                Registers.Add(new DefaultBit(3, false));
                Registers.Add(new DefaultBit(2, false));
                Registers.Add(new DefaultBit(1, false));
                Registers.Add(new DefaultBit(0, false));
            }

        }

        /// <summary>
        /// Register 0, the PLL loop filter and charge pump settings. Bit 15 must read 0 and bit 0
        /// must read 1. BoardConnected uses both to check communication.
        /// </summary>
        public class Register0Class : Common.Register
        {
            /// <summary>
            /// BitGroup(3, 9, labels) is a 3-bit field with bit 9 as its top bit, covering bits
            /// 9..7. A label is selected by the field value, so "000" gives 35pF and "111" gives
            /// 562.5pF.
            /// </summary>
            private readonly BitGroup PLCapacitorGroup = new BitGroup(3, 9, new List<string> { "35pF", "112.5pF", "177.5pF", "242.5pF", "310pF", "377.5pF", "445pF", "562.5pF" });
            /// <summary>
            /// Bits 6..4. For example, "011" gives 100Ω.
            /// </summary>
            private readonly BitGroup PLResistorGroup = new BitGroup(3, 6, new List<string> { "10Ω", "30Ω", "60Ω", "100Ω", "530Ω", "1050Ω", "2080Ω", "4010Ω" });
            /// <summary>
            /// Bits 3..1. For example, "011" gives 2.0mA.
            /// </summary>
            private readonly BitGroup PLCurrentGroup = new BitGroup(3, 3, new List<string> { "500uA", "1.0mA", "1.5mA", "2.0mA", "2.5mA", "3.0mA", "3.5mA", "4.0mA" });
            /// <summary>
            /// Address 0. Default word: bits 9..4 and bit 0 set, which is 0x03F1, or 1009, and
            /// passes the BoardConnected test.
            /// </summary>
            public Register0Class():base(0)
            {
                // Each description repeats the label list of its group in code order, so the two
                // have to be changed together.
                var c3Description = "PLL Internal Loop Filter Capacitor (C3) Selection \n“000” → 35pF\n“001” → 112.5pF\n" +
                    "“010” → 177.5pF\n“011” → 242.5pF\n“100” → 310pF\n“101” → 377.5pF\n“110” → 445pF\n“111” → 562.5pF\n";
                var r3Description = "PLL Internal Loop Filter Resistor (R3) Selection \n“000” → 10Ω\n“001” → 30Ω\n" +
                    "“010” → 60Ω\n“011” → 100Ω\n“100” → 530Ω\n“101” → 1050Ω\n“110” → 2080Ω\n“111” → 4010Ω\n";
                var icpDescription = "PLL Charge Pump Current Setting \n“000” → 500uA\n“001” → 1.0mA\n" +
                    "“010” → 1.5mA\n“011” → 2.0mA\n“100” → 2.5mA\n“101” → 3.0mA\n“110” → 3.5mA\n“111” → 4.0mA\n";
                // Bits 15..10 are unnamed DefaultBit entries with value 0.
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                // Bits go into each group from its top bit down, here 9, 8, 7. The defaults 1, 1,
                // 1 give code "111", label "562.5pF".
                PLCapacitorGroup.Add(new RegisterBit()
                {
                    BitNumber = 9, 
                    BitName = "LF_C32",
                    Description = c3Description,
                    DefaultValue = true
                });
                PLCapacitorGroup.Add(new RegisterBit()
                {
                    BitNumber = 8,
                    BitName = "LF_C31",
                    Description = c3Description,
                    DefaultValue = true
                });
                PLCapacitorGroup.Add(new RegisterBit()
                {
                    BitNumber = 7,
                    BitName = "LF_C30",
                    Description = c3Description,
                    DefaultValue = true
                });
                // Resistor bits 6..4 default to "111", label "4010Ω".
                PLResistorGroup.Add(new RegisterBit() 
                {
                    BitNumber = 6, 
                    BitName = "LF_R32",
                    Description = r3Description,
                    DefaultValue = true
                });
                PLResistorGroup.Add(new RegisterBit() 
                {
                    BitNumber = 5, 
                    BitName = "LF_R31",
                    Description = r3Description,
                    DefaultValue = true
                });
                PLResistorGroup.Add(new RegisterBit() 
                {
                    BitNumber = 4, 
                    BitName = "LF_R30",
                    Description = r3Description,
                    DefaultValue = true
                });
                // Current bits 3..1 default to "000", label "500uA".
                PLCurrentGroup.Add(new RegisterBit()
                {
                    BitNumber = 3, 
                    BitName = "PLL_ICP2",
                    Description = icpDescription,
                    DefaultValue = false
                });
                PLCurrentGroup.Add(new RegisterBit()
                {
                    BitNumber = 2, 
                    BitName = "PLL_ICP1",
                    Description = icpDescription,
                    DefaultValue = false
                });
                PLCurrentGroup.Add(new RegisterBit()
                {
                    BitNumber =1, 
                    BitName = "PLL_ICP0",
                    Description = icpDescription,
                    DefaultValue = false
                });
                // BoardConnected treats a clear bit 0 as a failed read, so this default must stay
                // true.
                Registers.Add(new DefaultBit(0, true) { Description = "This bit must be set to 1" });
                // The groups are attached only after all their bits have been added.
                AddBitGroup(PLCapacitorGroup);
                AddBitGroup(PLResistorGroup);
                AddBitGroup(PLCurrentGroup);
            }

            /// <summary>
            /// Reads and writes the loop filter capacitor by label text, not by bit value.
            /// </summary>
            public string PLCapacitor
            {
                // GUIValue returns the label for the current code, for example "562.5pF" for the
                // default code 111.
                get { return PLCapacitorGroup.GUIValue; }
                // SetValue takes a label, for example "310pF" for code 100. Text that matches no
                // label is handled by BitGroup.SetValue.
                set { PLCapacitorGroup.SetValue(value); }
            }

            /// <summary>
            /// Loop filter resistor by label, for example "1050Ω" for code 101 in bits 6..4.
            /// </summary>
            public string PLResistor
            {
                get { return PLResistorGroup.GUIValue; }
                set { PLResistorGroup.SetValue(value); }
            }

            /// <summary>
            /// Charge pump current by label, for example "2.5mA" for code 100 in bits 3..1.
            /// </summary>
            public string PLCurrent
            {
                get { return PLCurrentGroup.GUIValue; }
                set { PLCurrentGroup.SetValue(value); }
            }
        }

        /// <summary>
        /// Register 1, the 14-bit reference divider in bits 15..2 and the top two bits of the
        /// 10-bit PLL feedback divider in bits 1..0.
        /// </summary>
        public class Register1Class : Common.Register
        {
            /// <summary>
            /// 14-bit field with bit 15 as its top bit, covering bits 15..2. It stores the divide
            /// value minus one, so divides 1 to 16384 map to 0 to 16383.
            /// </summary>
            private readonly BitGroup MDividerGroup = new BitGroup(14, 15);

            /// <summary>
            /// Text for bits 15..2. It notes that the stored value is the divide minus one.
            /// </summary>
            private readonly string description15 = "PLL Reference 14-b Divider Selection\n(Divider value is register value +1) \n";
            /// <summary>
            /// Text for the two loose bits 1..0, which are bits 9:8 of the feedback divider.
            /// </summary>
            private readonly string description1 = "PLL Feedback 10-b Divider Selection, Bits 9:8 \n";
            /// <summary>
            /// Address 1. Every bit defaults to 0, so the default reference divide is 1 and
            /// FBDIV1's top bits are 00.
            /// </summary>
            public Register1Class():base(1)
            {
                // Bits go into the group from 15 down to 2, so the first one added is the field's
                // top bit. Example: a stored "3" sets register bits 3 and 2, which is 12 in the
                // register word and a reference divide of 4.
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 15,
                    BitName = "PLL_REFDIV[13]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 14,
                    BitName = "PLL_REFDIV[12]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 13,
                    BitName = "PLL_REFDIV[11]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "PLL_REFDIV[10]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "PLL_REFDIV[9]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "PLL_REFDIV[8]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "PLL_REFDIV[7]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "PLL_REFDIV[6]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "PLL_REFDIV[5]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "PLL_REFDIV[4]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "PLL_REFDIV[3]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "PLL_REFDIV[2]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "PLL_REFDIV[1]",
                    Description = description15,
                    DefaultValue = false
                });
                MDividerGroup.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "PLL_REFDIV[0]",
                    Description = description15,
                    DefaultValue = false
                });
                // The group is attached before bits 1 and 0 are added, so it covers bits 15..2
                // only.
                AddBitGroup(MDividerGroup);

                // These two bits are not grouped here. Register2Class takes them into its 10-bit
                // feedback group as the top bits.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "PLL_FBDIV1[9]",
                    Description = description1,
                    DefaultValue = false,
                    IsStretched = true
                });
                // PLL_FBDIV1[8] becomes bit 8 of FBDIV1 once Register2Class adds it to its group.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "PLL_FBDIV1[8]",
                    Description = description1,
                    DefaultValue = false,
                    IsStretched = true
                });
            }

            /// <summary>
            /// Raw register value as text. Callers pass the divider minus one, as
            /// FillFromFrequencyValues does.
            /// </summary>
            public string MDivider
            {
                // Returns the stored value, for example "0" for the default, meaning divide by 1.
                get { return MDividerGroup.GUIValue; }
                // FillFromFrequencyValues passes InputDivide - 1, so InputDivide 1 gives "0".
                set { MDividerGroup.SetValue(value); }
            }
        }

        /// <summary>
        /// Register 2, the PLL feedback divider. The total divide is (FBDIV1 + 1) × (FBDIV0 + 1).
        /// FBDIV1 is 10 bits, split over register 1 bits 1..0 and this register's bits 15..8.
        /// FBDIV0 is this register's bits 7..0.
        /// </summary>
        public class Register2Class : Common.Register
        {
            /// <summary>
            /// 10-bit group whose top two bits live in register 1 and whose lower eight bits are
            /// this register's bits 15..8.
            /// </summary>
            private readonly BitGroup PllFeedbackDividerGroup1 = new BitGroup(10, 15);
            /// <summary>
            /// 8-bit group covering bits 7..0.
            /// </summary>
            private readonly BitGroup PllFeedbackDividerGroup2 = new BitGroup(8, 7);
            /// <summary>
            /// register has to be the Register1Class built just before. Its bits 1 and 0 become
            /// FBDIV1 bits 9 and 8.
            /// </summary>
            public Register2Class(Register1Class register)
                : base(2)
            {
                // Text for FBDIV1's lower bits, which sit in this register's bits 15..8.
                const string description1 = "PLL Feedback 10-b Divider Selection, Bits 7:0\n(Divider value is register value +1)\n";
                const string description = "PLL Feedback 8-b Divider Selection\n(Divider value is register value +1)\n";
                // Register 1 is linked to the group so that writing the group also reaches the two
                // bits that live in register 1.
                PllFeedbackDividerGroup1.Registers.Add(register);
                // Register 1's bits are added first because they are the top bits, 9 and 8, of
                // FBDIV1.
                PllFeedbackDividerGroup1.Add(register.Registers.First(x => x.BitNumber == 1) as RegisterBit);
                // Bit 0 of register 1 follows bit 1, giving group bits 9 then 8 before this
                // register's own bits.
                PllFeedbackDividerGroup1.Add(register.Registers.First(x => x.BitNumber == 0) as RegisterBit);
                // Register 2's bit 15 is FBDIV1 bit 7. All eight of these bits default to 0.
                PllFeedbackDividerGroup1.Add(new RegisterBit
                {
                    BitNumber = 15,
                    BitName = "PLL_FBDIV1[7]",
                    Description = description1,
                    DefaultValue = false,
                });
                PllFeedbackDividerGroup1.Add(new RegisterBit
                {
                    BitNumber = 14,
                    BitName = "PLL_FBDIV1[6]",
                    Description = description1,
                    DefaultValue = false,
                });
                PllFeedbackDividerGroup1.Add(new RegisterBit
                {
                    BitNumber = 13,
                    BitName = "PLL_FBDIV1[5]",
                    Description = description1,
                    DefaultValue = false,
                });
                PllFeedbackDividerGroup1.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "PLL_FBDIV1[4]",
                    Description = description1,
                    DefaultValue = false,
                });
                PllFeedbackDividerGroup1.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "PLL_FBDIV1[3]",
                    Description = description1,
                    DefaultValue = false,
                });
                PllFeedbackDividerGroup1.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "PLL_FBDIV1[2]",
                    Description = description1,
                    DefaultValue = false,
                });
                PllFeedbackDividerGroup1.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "PLL_FBDIV1[1]",
                    Description = description1,
                    DefaultValue = false,
                });
                PllFeedbackDividerGroup1.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "PLL_FBDIV1[0]",
                    Description = description1,
                    DefaultValue = false,
                });

                // FBDIV0 bits 7..0 default to 00011000, bits 4 and 3, which is 24, a divide of 25.
                PllFeedbackDividerGroup2.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "PLL_FBDIV0[7]",
                    Description = description,
                    DefaultValue = false
                });
                PllFeedbackDividerGroup2.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "PLL_FBDIV0[6]",
                    Description = description,
                    DefaultValue = false
                });
                PllFeedbackDividerGroup2.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "PLL_FBDIV0[5]",
                    Description = description,
                    DefaultValue = false
                });
                PllFeedbackDividerGroup2.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "PLL_FBDIV0[4]",
                    Description = description,
                    DefaultValue = true
                });
                PllFeedbackDividerGroup2.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "PLL_FBDIV0[3]",
                    Description = description,
                    DefaultValue = true
                });
                PllFeedbackDividerGroup2.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "PLL_FBDIV0[2]",
                    Description = description,
                    DefaultValue = false
                });
                PllFeedbackDividerGroup2.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "PLL_FBDIV0[1]",
                    Description = description,
                    DefaultValue = false
                });
                PllFeedbackDividerGroup2.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "PLL_FBDIV0[0]",
                    Description = description,
                    DefaultValue = false
                });
                // Both groups are attached after all their bits exist, FBDIV0 first.
                AddBitGroup(PllFeedbackDividerGroup2);
                AddBitGroup(PllFeedbackDividerGroup1);
            }

            /// <summary>
            /// The product of both dividers, each stored minus one. For example, FBDIV1 = 3 and
            /// FBDIV0 = 249 give 4 × 250 = 1000.
            /// </summary>
            public int PLLFeedbackDivider
            {
                // With the defaults the getter returns (0 + 1) × (24 + 1) = 25.
                get
                {
                    // Int32.Parse throws FormatException when GUIValue is not integer text.
                    var value1 = Int32.Parse(PllFeedbackDividerGroup1.GUIValue) + 1;
                    var value2 = Int32.Parse(PllFeedbackDividerGroup2.GUIValue) + 1;
                    return value1 * value2;
                }
                // A value of 0, which FillFromFrequencyValues passes for a null divide, also takes
                // the first branch below and hands "-1" to SetValue.
                set
                {
                    // Values up to 256 fit in FBDIV0 alone, with FBDIV1 = 0. For example, 200 is
                    // stored as FBDIV0 = 199 and FBDIV1 = 0.
                    if (value <= 256)
                    {
                        // BatchWrite brackets both group writes so they are applied as one update.
                        BatchWrite = true;
                        // FBDIV0 is written before FBDIV1 in this branch and after it in the other
                        // branch.
                        PllFeedbackDividerGroup2.SetValue((value - 1).ToString());
                        // FBDIV1 is forced to 0, so an earlier split such as 4 × 250 is cleared.
                        PllFeedbackDividerGroup1.SetValue("0");
                        BatchWrite = false;
                        return;
                    }

                    // For larger values a divisor is taken from the helper, given the current
                    // prescaler A output. -1 means no usable factor was found.
                    var clkFBDIV0 = Utilities.PossibleFeedbackDivide(value, GlobalValues.Instance.FrequencyCalculator.PSAOutput);
                    // The check runs before anything is written, so a rejected value leaves both
                    // groups as they were.
                    if (clkFBDIV0 == -1)
                    {
                        // Nothing is changed when no factor is found. A message is shown instead.
                        Utilities.ShowMessage("Invalid value for N, please try something else");
                        return;
                    }
                    // The rest of N goes to FBDIV1. For example, 1000 with a divisor of 250 gives
                    // FBDIV1 = 4, stored as 3.
                    var clkFBDIV1 = value / clkFBDIV0;
                    // Example: 512 with a divisor of 128 gives FBDIV1 = 4, stored "3", and FBDIV0
                    // stored "127"; the getter then returns 4 × 128 = 512.
                    BatchWrite = true;
                    // The fields hold at most 1023 and 255, so FBDIV1 goes up to 1024 and FBDIV0
                    // up to 256.
                    PllFeedbackDividerGroup1.SetValue((clkFBDIV1 - 1).ToString());
                    PllFeedbackDividerGroup2.SetValue((clkFBDIV0 - 1).ToString());
                    BatchWrite = false;
                }
            }
        }

        /// <summary>
        /// Register 3, holding status-pin enables, reset, sync, calibration enable and the two
        /// prescaler dividers.
        /// </summary>
        public class Register3Class : Common.Register
        {
            /// <summary>
            /// 2-bit field covering bits 3..2. Codes 0 to 2 mean divide by 4, 5 and 6. Code "11" is
            /// reserved and has no label.
            /// </summary>
            public readonly BitGroup PSBDivide = new BitGroup(2, 3, new List<string> { "4", "5", "6" });
            /// <summary>
            /// Six status-pin enables, bits 12..7, grouped without labels.
            /// </summary>
            public readonly BitGroup StatusBits = new BitGroup(6, 12);
            /// <summary>
            /// Prescaler A covers bits 1..0, with the same codes as prescaler B.
            /// </summary>
            public readonly BitGroup PSADivide = new BitGroup(2, 1, new List<string> { "4", "5", "6" });
            /// <summary>
            /// Address 3. Default word: bits 7, 6, 5, 4 and 2 set, which is 0x00F4, or 244.
            /// </summary>
            public Register3Class():base(3)
            {
                const string enable_clk_statDescription = "Reference clock status enable on Status 1 pin: \n“0” → Disable \n“1” → Enable \n";
                const string losr_enableDescription = "Loss-of-reference Enable on Status 1 pin: \n“0” → Disable \n“1” → Enable \n";
                const string pllLockDescription = "PLL Lock Indication Enable on Status 1 pin: \n“0” → Disable \n“1” → Enable \n";
                const string enable_clk_stat_Description = "Reference clock status enable on Status 0 pin: \n“0” → Disable \n“1” → Enable \n";
                const string losr_enable_Description = "Loss-of-reference Enable on Status 0 pin: \n“0” → Disable \n“1” → Enable \n";
                const string pllLock_Description = "PLL Lock Indication Enable on Status 0 pin: \n“0” → Disable \n“1” → Enable \n";
                const string rstnDescription = "Device Reset Selection: \n“0” → Device In Reset (retains register values) \n“1” → Normal Operation \n";
                const string syncDescription = "Output Channel Dividers Synchronization Enable: \n“0” → Forces synchronization \n“1” → Exits synchronization \n";
                const string calDescription = "PLL/VCO Calibration Enable: \n“0” → Disable \n“1” → Enable \n";
                const string psb1dDescription = "PLL Prescaler 1 Integer Divider Selection: \n“00” → Divide-by-4 \n“01” → Divide-by-5 \n“10” → Divide-by-6 \n“11” → RESERVED \nused for Y2, Y3, Y6, and Y7 \n";
                const string psa1dDescription = "PLL Prescaler 0 Integer Divider Selection: \n“00” → Divide-by-4 \n“01” → Divide-by-5 \n“10” → Divide-by-6 \n“11” → RESERVED \nused in PLL feedback, Y0, Y1, Y4, and Y5 \n";

                // Bits 15..13 are unnamed default-0 bits.
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                // Six status enables in one group with no labels. Only ST0_PLLLOCK_EN defaults to
                // 1, so the group value is binary 000001.
                StatusBits.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "ST1_SEL_REFCLK",
                    Description = enable_clk_statDescription,
                    DefaultValue = false
                });
                StatusBits.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "ST1_LOR_EN",
                    Description = losr_enableDescription,
                    DefaultValue = false
                });
                StatusBits.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "ST1_PLLLOCK_EN",
                    Description = pllLockDescription,
                    DefaultValue = false
                });
                StatusBits.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "ST0_SEL_REFCLK",
                    Description = enable_clk_stat_Description,
                    DefaultValue = false
                });
                StatusBits.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "ST0_LOR_EN",
                    Description = losr_enable_Description,
                    DefaultValue = false
                });
                StatusBits.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "ST0_PLLLOCK_EN",
                    Description = pllLock_Description,
                    DefaultValue = true
                });
                // StatusBits is attached before bits 6..4 are added, and those three stay outside
                // any group.
                AddBitGroup(StatusBits);
                // RSTN = 0 holds the device in reset but keeps the register values.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "RSTN",
                    Description = rstnDescription,
                    DefaultValue = true
                });
                // SYNCN = 0 forces output divider synchronization, and 1 releases it.
                Registers.Add(new RegisterBit { 
                    BitNumber = 5, 
                    BitName = "SYNCN",
                    Description = syncDescription,
                    DefaultValue = true
                });
                // ENCAL defaults to 1, calibration enabled per its text.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "ENCAL",
                    Description = calDescription,
                    DefaultValue = true
                });
                // PSB bits 3..2 default to "01", label "5".
                PSBDivide.Add(new RegisterBit
                {
                    BitNumber = 3, 
                    BitName = "PS1[1]",
                    Description = psb1dDescription,
                    DefaultValue = false
                });
                PSBDivide.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "PS1[0]",
                    Description = psb1dDescription,
                    DefaultValue = true
                });
                AddBitGroup(PSBDivide);
                // PSA bits 1..0 default to "00", label "4".
                PSADivide.Add(new RegisterBit{
                    BitNumber = 1, 
                    BitName = "PS0[1]",
                    Description = psa1dDescription,
                    DefaultValue = false
                });
                PSADivide.Add(new RegisterBit{
                    BitNumber = 0,
                    BitName = "PS0[0]",
                    Description = psa1dDescription,
                    DefaultValue = false
                });
                AddBitGroup(PSADivide);
            }

            /// <summary>
            /// The prescaler label parsed as a number, for example 5.0 for "01".
            /// </summary>
            public double PSADivideValue
            {
                // Double.Parse throws FormatException when GUIValue is not numeric text. With the
                // default code "00" this returns 4.0.
                get { return Double.Parse(PSADivide.GUIValue); }
            }

            /// <summary>
            /// The default code "01" reads as 5.0.
            /// </summary>
            public double PSBDivideValue
            {
                get { return Double.Parse(PSBDivide.GUIValue); }
            }
        }

        /// <summary>
        /// Register 7, driver type and enable for output channels 2 and 3, plus their shared supply
        /// bit.
        /// </summary>
        public class Register7Class : Common.Register
        {
            /// <summary>
            /// Driver-type field for channel 3, bits 8..7. Codes "00" and "01" are both LVDS, so
            /// the label list repeats LVDS.
            /// </summary>
            private readonly BitGroup _OutputChannel3Type = new BitGroup(2, 8, new List<string> { "LVDS", "LVDS", "CML", "LVPECL" });
            /// <summary>
            /// Channel 2 type field, bits 4..3, with the same labels as channel 3.
            /// </summary>
            private readonly BitGroup _OutputChannel2Type = new BitGroup(2, 4, new List<string> { "LVDS", "LVDS", "CML", "LVPECL" });
            /// <summary>
            /// Address 7. Default word: bits 5 and 1 set, which is 0x0022, or 34, so both channels
            /// start with enable code "01" and type code "00", LVDS.
            /// </summary>
            public Register7Class():base(7)
            {
                const string sel_ch3Description = "Output Channel 3 Type Selection:\n“00”, “01” → LVDS\n“10” → CML\n“11” → LVPECL\n";
                const string en_ch3Description = "Output channel 3 enable:\n“00” → Disable\n“01” → Enable\n" +
                    "“10” → Drive static ‘0’\n“11” → Drive static ‘1’\n";
                const string sel_ch2Description = "Output Channel 2 Type Selection:\n“00”, “01” → LVDS\n“10” → CML\n“11” → LVPECL\n";
                const string en_ch2Description = "Output channel 2 enable:\n“00” → Disable\n“01” → Enable\n" +
                    "“10” → Drive static ‘0’\n“11” → Drive static ‘1’\n";
                const string supplyDescription = "Output Channels 2 and 3 Supply Voltage Selection:\n“0” → 1.8V\n“1” → 2.5/3.3V\n";
                // Bits 15..9 are unnamed default-0 bits.
                Registers.Add(new DefaultBit(15,false));
                Registers.Add(new DefaultBit(14,false));
                Registers.Add(new DefaultBit(13,false));
                Registers.Add(new DefaultBit(12,false));
                Registers.Add(new DefaultBit(11,false));
                Registers.Add(new DefaultBit(10,false));
                Registers.Add(new DefaultBit(9,false));
                _OutputChannel3Type.Add(new RegisterBit
                {
                    BitNumber = 8, 
                    BitName = "SEL_DRVR_CH3[1]",
                    Description = sel_ch3Description,
                    DefaultValue = false
                });
                _OutputChannel3Type.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "SEL_DRVR_CH3[0]",
                    Description = sel_ch3Description,
                    DefaultValue = false
                });
                // Enable bits 6..5 stay outside any group. The OutputChannel3Type property reads
                // and writes them by number.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "EN_CH3[1]",
                    Description = en_ch3Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "EN_CH3[0]",
                    Description = en_ch3Description,
                    DefaultValue = true
                });
                _OutputChannel2Type.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "SEL_DRVR_CH2[1]",
                    Description = sel_ch2Description,
                    DefaultValue = false
                });
                _OutputChannel2Type.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "SEL_DRVR_CH2[0]",
                    Description = sel_ch2Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "EN_CH2[1]",
                    Description = en_ch2Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "EN_CH2[0]",
                    Description = en_ch2Description,
                    DefaultValue = true
                });
                // One supply bit for both channels 2 and 3, default 0.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "SUPPLY_CH2_3",
                    Description = supplyDescription,
                    DefaultValue = false
                });
                // The two type groups are attached last, channel 3 first.
                AddBitGroup(_OutputChannel3Type);
                AddBitGroup(_OutputChannel2Type);
            }

            /// <summary>
            /// Reads "Disable" only for enable code "00". The static-drive codes "10" and "11"
            /// still report the driver type.
            /// </summary>
            public string OutputChannel3Type
            {
                // ReadBit returns text, so the tests compare with "0". Enable "01", "10" or "11"
                // falls through to the type label, for example "LVDS" with the defaults.
                get
                {
                    if (ReadBit(6) == "0" && ReadBit(5) == "0") 
                        return "Disable";
                    return _OutputChannel3Type.GUIValue;
                }
                // Trace for "CML": bit 5 is set, neither branch runs, bit 6 keeps its old value,
                // and the group gets "CML", code "10". So enable "00" becomes "01", and "10"
                // becomes "11".
                set
                {
                    // The enable and type writes are batched so the register is updated once.
                    BatchWrite = true;
                    // Any value other than "Disable" leaves bit 5 set. Choosing a driver type
                    // therefore enables the channel if it was off.
                    SetBit(5, true);
                    // For "Disable", bit 5, set just above, is cleared again here.
                    if (value == "Disable")
                    {
                        SetBit(6, false);
                        SetBit(5, false);
                    }
                    else if (value == "Enable")
                    {
                        SetBit(6, false);
                        SetBit(5, true);
                    }
                    // Reached for every value, so "Disable" and "Enable" are also passed to the
                    // type group, although neither is one of its labels.
                    _OutputChannel3Type.SetValue(value);
                    BatchWrite = false;
                }
            }

            /// <summary>
            /// Same rules as OutputChannel3Type, for channel 2 with enable bits 2..1.
            /// </summary>
            public string OutputChannel2Type
            {
                // Channel 2 uses enable bits 2..1 and type bits 4..3.
                get
                {
                    if (ReadBit(2) == "0" && ReadBit(1) == "0")
                        return "Disable";
                    return _OutputChannel2Type.GUIValue;
                }
                // Same steps as the channel 3 setter, with bits 2 and 1 in place of 6 and 5.
                set
                {
                    BatchWrite = true;
                    SetBit(1, true);
                    if (value == "Disable")
                    {
                        SetBit(2, false);
                        SetBit(1, false);
                    }
                    else if (value == "Enable")
                    {
                        SetBit(2, false);
                        SetBit(1, true);
                    }
                    _OutputChannel2Type.SetValue(value);
                    BatchWrite = false;
                }
            }
        }

        /// <summary>
        /// Register 8, the 8-bit integer divider shared by output channels 2 and 3.
        /// </summary>
        public class Register8Class : Common.Register
        {
            /// <summary>
            /// 8-bit field covering bits 7..0.
            /// </summary>
            private readonly BitGroup _OutputIntegerDivide = new BitGroup(8, 7);
            /// <summary>
            /// Address 8. Default divider bits 4, 1 and 0 give 00010011, which is 19, a divide of
            /// 20.
            /// </summary>
            public Register8Class():base(8)
            {
                const string outdiv2_3Description = "Output channels 2 and 3 8-b output integer divider setting";
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                Registers.Add(new DefaultBit(9, false));
                Registers.Add(new DefaultBit(8, false));
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 7, 
                    BitName = "OUTDIV2_3[7]",
                    Description = outdiv2_3Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "OUTDIV2_3[6]",
                    Description = outdiv2_3Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "OUTDIV2_3[5]",
                    Description = outdiv2_3Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "OUTDIV2_3[4]",
                    Description = outdiv2_3Description,
                    DefaultValue = true
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "OUTDIV2_3[3]",
                    Description = outdiv2_3Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "OUTDIV2_3[2]",
                    Description = outdiv2_3Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "OUTDIV2_3[1]",
                    Description = outdiv2_3Description,
                    DefaultValue = true
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "OUTDIV2_3[0]",
                    Description = outdiv2_3Description,
                    DefaultValue = true
                });
                AddBitGroup(_OutputIntegerDivide);
            }

            /// <summary>
            /// The register stores the divide minus one. For example, 4 is stored as 3. Values
            /// below 1 clamp to register 0, which reads back as 1.
            /// </summary>
            public int OutputIntegerDivideValue
            {
                // The default stored 19 reads back as 20.
                get { return Int32.Parse(_OutputIntegerDivide.GUIValue) + 1; }
                // Unlike in Register6Class, this setter does not set BatchWrite around the write.
                // Values above 256 give text outside the 8-bit range, and BitGroup.SetValue
                // decides what happens then.
                set 
                {
                    var output = value - 1;
                    // A value of 0 gives -1, clamped to 0. A value of 1 also stores 0, so both
                    // read back as divide 1.
                    if (output < 0) output = 0;
                    _OutputIntegerDivide.SetValue(output.ToString()); 
                }
            }
        }

        /// <summary>
        /// Register 9, the channel 4 output mux, pre-divider, fractional-divider enable, LVCMOS
        /// controls, driver type and enable. The pre-divider and type groups come from
        /// FractionalSettingsRegister.
        /// </summary>
        public class Register9Class : FractionalSettingsRegister
        {
            /// <summary>
            /// 2-bit mux covering bits 14..13. Both "00" and "11" select the PLL.
            /// </summary>
            public readonly BitGroup OutputMux = new BitGroup(2, 14);
            /// <summary>
            /// Address 9. OutputChannelPredivide and _OutputChannelType come from
            /// FractionalSettingsRegister. The default word has bits 9 and 1 set, which is 0x0202,
            /// or 514.
            /// </summary>
            public Register9Class():base(9)
            {
                var outmuxDescription = "Output MUX setting for output channel 4: \n“00” and “11” → PLL \n“01” → Primary input \n“10” → Secondary input \n";
                var predivDescription = "Output channel 4 fractional divider’s 3-b pre-divider setting  \n(this pre-divider is bypassed if Q9.9=0) \n“000” – Divide by 2 \n“110” – Divide by 8 \n“111” – Reserved \n";
                var en_fracdiv_ch4Description = "Output channel 4 fractional divider enable: \n“0” → Disable \n“1” → Enable \n";
                const string slewDescription = "Output channel 4 LVCMOS output slew: \n“0” → Normal \n“1” → Slow \n";
                const string lvcmos_nDescription = "Output channel 4 negative-side LVCMOS enable: \n“0” → Disable \n“1” → Enable \n";
                const string lvcmos_pDescription = "Output channel 4 positive-side LVCMOS enable: \n“0” → Disable \n“1” → Enable \n";
                const string selDrvr_ch4Description = "Output channel 4 type selection: \n“00” or “01” → LVDS \n“10” → LVCMOS \n“11” → HCSL \n";
                const string en_ch4Description = "Output channel 4 enable: \n“00” → Disable \n“01” → Enable \n“10” → Drive static ‘0’ \n“11” → Drive static ‘1’ \n";
                const string supplyDescription = "Output channel 4 Supply Voltage Selection: \n“0” → 1.8V \n“1” → 2.5/3.3V \n";
                Registers.Add(new DefaultBit(15, false));
                // Mux bits 14..13 default to "00", the PLL per the text.
                OutputMux.Add(new RegisterBit
                {
                    BitNumber = 14, 
                    BitName = "OUTMUX_CH4[1]",
                    Description = outmuxDescription,
                    DefaultValue = false
                });
                OutputMux.Add(new RegisterBit
                {
                    BitNumber = 13,
                    BitName = "OUTMUX_CH4[0]",
                    Description = outmuxDescription,
                    DefaultValue = false
                });
                // Predivide bits 12..10 fill the inherited 3-bit group and default to "000".
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "PRE_DIV_CH4[2]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "PRE_DIV_CH4[1]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "PRE_DIV_CH4[0]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                // Per the description, the pre-divider in bits 12..10 is bypassed when this bit is
                // 0.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "EN_FRACDIV_CH4",
                    Description = en_fracdiv_ch4Description,
                    DefaultValue = true
                });
                // Bits 8..6 are the LVCMOS slew and the per-side LVCMOS enables, all defaulting to
                // 0.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "LVCMOS_SLEW_CH4",
                    Description = slewDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "EN_LVCMOS_N_CH4",
                    Description = lvcmos_nDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "EN_LVCMOS_P_CH4",
                    Description = lvcmos_pDescription,
                    DefaultValue = false
                });
                // Bit 5 is an unnamed default-0 bit.
                Registers.Add(new DefaultBit(5, false));
                // Driver type bits 4..3 default to "00", LVDS per the text.
                _OutputChannelType.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "SEL_DRVR_CH4[1]",
                    Description = selDrvr_ch4Description,
                    DefaultValue = false
                });
                _OutputChannelType.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "SEL_DRVR_CH4[0]",
                    Description = selDrvr_ch4Description,
                    DefaultValue = false
                });
                // Enable bits 2..1 default to "01" and stay outside the groups.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "EN_CH4[1]",
                    Description = en_ch4Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "EN_CH4[0]",
                    Description = en_ch4Description,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "SUPPLY_CH4",
                    Description = supplyDescription,
                    DefaultValue = false
                });
                // Three groups are attached once all their bits exist: mux, predivide, then type.
                AddBitGroup(OutputMux);
                AddBitGroup(OutputChannelPredivide);
                AddBitGroup(_OutputChannelType);
            }
        }

        /// <summary>
        /// Register 12, the same layout as register 9, for output channel 5.
        /// </summary>
        public class Register12Class : FractionalSettingsRegister
        {
            /// <summary>
            /// Output mux for channel 5, bits 14..13, as in register 9.
            /// </summary>
            public readonly BitGroup OutputMux = new BitGroup(2, 14);
            /// <summary>
            /// Address 12, with the same defaults as register 9: 0x0202, or 514.
            /// </summary>
            public Register12Class():base(12)
            {
                const string outmuxDescription = "Output MUX setting for output channel 5: \n“00” and “11” → PLL \n“01” → Primary input \n“10” → Secondary input\n";
                const string predivDescription = "Output channel 5 fractional divider’s 3-b pre-divider setting \n(this pre-divider is bypassed if Q12.9=0) \n“000” – Divide by 2 \n“110” – Divide by 8 \n“111” – Reserved \n";
                const string en_fracdiv_ch5Description = "Output channel 5 fractional divider enable: \n“0” → Disable \n“1” → Enable \n";
                const string slewDescription = "Output channel 5 LVCMOS output slew: \n“0” → Normal \n“1” → Slow \n";
                const string lvcmos_nDescription = "Output channel 5 negativ-side LVCMOS enable: \n“0” → Disable \n“1” → Enable \n";
                const string lvcmos_pDescription = "Output channel 5 positive-side LVCMOS enable: \n“0” → Disable \n“1” → Enable \n";
                const string selDrvr_ch5Description = "Output channel 5 type selection: \n“00” or “01” → LVDS \n“10” → LVCMOS \n“11” → HCSL \n";
                const string en_ch5Description = "Output channel 5 enable: \n“00” → Disable \n“01” → Enable \n“10” → Drive ‘0’ \n“11” → Drive ‘1’ \n";
                const string supplyDescription = "Output channel 5Supply Voltage Selection: \n“0” → 1.8V \n“1” → 2.5/3.3V \n";
                Registers.Add(new DefaultBit(15, false));
                OutputMux.Add(new RegisterBit
                {
                    BitNumber = 14,
                    BitName = "OUTMUX_CH5[1]",
                    Description = outmuxDescription,
                    DefaultValue = false
                });
                OutputMux.Add(new RegisterBit
                {
                    BitNumber = 13,
                    BitName = "OUTMUX_CH5[0]",
                    Description = outmuxDescription,
                    DefaultValue = false
                });
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "PRE_DIV_CH5[2]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "PRE_DIV_CH5[1]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "PRE_DIV_CH5[0]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                // EN_FRACDIV for channel 5 defaults to 1, as in register 9.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "EN_FRACDIV_CH5 ",
                    Description = en_fracdiv_ch5Description,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "LVCMOS_SLEW_CH5",
                    Description = slewDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "EN_LVCMOS_N_CH5",
                    Description = lvcmos_nDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "EN_LVCMOS_P_CH5",
                    Description = lvcmos_pDescription,
                    DefaultValue = false
                });
                Registers.Add(new DefaultBit(5, false));
                _OutputChannelType.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "SEL_DRVR_CH5[1]",
                    Description = selDrvr_ch5Description,
                    DefaultValue = false
                });
                _OutputChannelType.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "SEL_DRVR_CH5[0]",
                    Description = selDrvr_ch5Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "EN_CH5[1]",
                    Description = en_ch5Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "EN_CH5[0]",
                    Description = en_ch5Description,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "SUPPLY_CH5 ",
                    Description = supplyDescription,
                    DefaultValue = false
                });
                // Same three groups in the same order as register 9.
                AddBitGroup(OutputMux);
                AddBitGroup(OutputChannelPredivide);
                AddBitGroup(_OutputChannelType);
            }
        }

        /// <summary>
        /// Register 15, for channel 6. It has no output mux, so bits 15..13 are default bits.
        /// </summary>
        public class Register15Class : FractionalSettingsRegister
        {
            /// <summary>
            /// Address 15. Only bit 1 is set by default, 0x0002, or 2, because EN_FRACDIV_CH6
            /// defaults to 0 here.
            /// </summary>
            public Register15Class():base(15)
            {
                const string predivDescription = "Output channel 6 fractional divider’s 3-b pre-divider setting \n(this pre-divider is bypassed if Q15.9=0) \n“000” – Divide by 2 \n“110” – Divide by 8 \n“111” – Reserved \n";
                const string en_fracdiv_ch6Description = "Output channel 6 fractional divider enable: \n“0” → Disable \n“1” → Enable \n";
                const string slewDescription = "Output channel 6 LVCMOS output slew: \n“0” → Normal \n“1” → Slow \n";
                const string lvcmos_nDescription = "Output channel 6 negative-side LVCMOS enable: \n“0” → Disable \n“1” → Enable \n";
                const string lvcmos_pDescription = "Output channel 6 positive-side LVCMOS enable: \n“0” → Disable \n“1” → Enable \n";
                const string selDrvrDescription = "Output channel 6 type selection: \n“00” or “01” → LVDS \n“10” → LVCMOS \n“11” → HCSL \n";
                const string en_ch6Description = "Output channel 6 enable: \n“00” → Disable \n“01” → Enable \n“10” → Drive ‘0’ \n“11” → Drive ‘1’ \n";
                const string supplyDescription = "Output channel 6 Supply Voltage Selection: \n“0” → 1.8V \n“1” → 2.5/3.3V \n";
                // Bits 15..13 are default-0 bits, where registers 9 and 12 have a default bit 15
                // and a mux in 14..13.
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "PRE_DIV_CH6[2]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "PRE_DIV_CH6[1]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "PRE_DIV_CH6[0]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                // Defaults to 0, unlike channels 4, 5 and 7, so per the predivide text the
                // pre-divider is bypassed by default.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "EN_FRACDIV_CH6",
                    Description = en_fracdiv_ch6Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "LVCMOS_SLEW_CH6",
                    Description = slewDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "EN_LVCMOS_N_CH6",
                    Description = lvcmos_nDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "EN_LVCMOS_P_CH6",
                    Description = lvcmos_pDescription,
                    DefaultValue = false
                });
                Registers.Add(new DefaultBit(5, false));
                _OutputChannelType.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "SEL_DRVR_CH6[1]",
                    Description = selDrvrDescription,
                    DefaultValue = false
                });
                _OutputChannelType.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "SEL_DRVR_CH6[0]",
                    Description = selDrvrDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "EN_CH6[1]",
                    Description = en_ch6Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "EN_CH6[0]",
                    Description = en_ch6Description,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "SUPPLY_CH6",
                    Description = supplyDescription,
                    DefaultValue = false
                });
                // Only the predivide and type groups are attached, as there is no mux group.
                AddBitGroup(OutputChannelPredivide);
                AddBitGroup(_OutputChannelType);
            }
        }

        /// <summary>
        /// Register 18, for channel 7, with the same layout as register 15.
        /// </summary>
        public class Register18Class: FractionalSettingsRegister
        {
            /// <summary>
            /// Address 18. Default word: bits 10, 9 and 1 set, which is 0x0602, or 1538.
            /// </summary>
            public Register18Class() : base(18)
            {
                const string predivDescription = "Output channel 7 fractional divider’s 3-b pre-divider setting \n(this pre-divider is bypassed if Q18.9=0) \n“000” – Divide by 2 \n“110” – Divide by 8 \n“111” – Reserved \n";
                const string en_fracdiv_ch7Description = "Output channel 7 fractional divider enable: \n“0” → Disable \n“1” → Enable \n";
                const string slewDescription = "Output channel 7 LVCMOS output slew: \n“0” → Normal \n“1” → Slow \n";
                const string lvcmos_nDescription = "Output channel 7 negative-side LVCMOS enable: \n“0” → Disable \n“1” → Enable \n";
                const string lvcmos_pDescription = "Output channel 7 positive-side LVCMOS enable: \n“0” → Disable \n“1” → Enable \n";
                const string selDrvrDescription = "Output channel 7 type selection: \n“00” or “01” → LVDS \n“10” → LVCMOS \n“11” → HCSL \n";
                const string en_ch7Description = "Output channel 7 enable: \n“00” → Disable \n“01” → Enable \n“10” → Drive ‘0’ \n“11” → Drive ‘1’ \n";
                const string supplyDescription = "Output channel 7 Supply Voltage Selection: \n“0” → 1.8V \n“1” → 2.5/3.3V \n";
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "PRE_DIV_CH7[2]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "PRE_DIV_CH7[1]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                // PRE_DIV_CH7[0] defaults to 1, so the default predivide code is "001".
                OutputChannelPredivide.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "PRE_DIV_CH7[0]",
                    Description = predivDescription,
                    DefaultValue = true
                });
                // EN_FRACDIV_CH7 defaults to 1.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "EN_FRACDIV_CH7",
                    Description = en_fracdiv_ch7Description,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "LVCMOS_SLEW_CH7",
                    Description = slewDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "EN_LVCMOS_N_CH7",
                    Description = lvcmos_nDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "EN_LVCMOS_P_CH7",
                    Description = lvcmos_pDescription,
                    DefaultValue = false
                });
                Registers.Add(new DefaultBit(5, false));
                _OutputChannelType.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "SEL_DRVR_CH7[1]",
                    Description = selDrvrDescription,
                    DefaultValue = false
                });
                _OutputChannelType.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "SEL_DRVR_CH7[0]",
                    Description = selDrvrDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "EN_CH7[1]",
                    Description = en_ch7Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "EN_CH7[0]",
                    Description = en_ch7Description,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "SUPPLY_CH7",
                    Description = supplyDescription,
                    DefaultValue = false
                });
                // Same two groups as register 15.
                AddBitGroup(OutputChannelPredivide);
                AddBitGroup(_OutputChannelType);
            }
        }

        /// <summary>
        /// Register 10, the channel 4 8-bit integer divider in bits 11..4. Bits 3..0 are the top
        /// four bits, 19..16, of the 20-bit fractional divider, which Register11Class takes into
        /// its group.
        /// </summary>
        public class Register10Class : Common.Register
        {
            /// <summary>
            /// 8-bit field with bit 11 as its top bit, covering bits 11..4.
            /// </summary>
            public readonly BitGroup IntegerDivide = new BitGroup(8, 11);
            /// <summary>
            /// Address 10. Default word: bits 4, 2, 1 and 0 set, which is 0x0017, or 23: integer
            /// divide field 1 and fractional bits 19..16 "0111".
            /// </summary>
            public Register10Class():base(10)
            {
                const string outdiv4Description = "Output channel 4 8-b integer divider setting";
                const string fracdiv4Description = "Output channel 4 20-b fractional divider setting, bits 19-16";
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                // Group bits run from 11 down to 4, so the field value is (word >> 4) & 0xFF of
                // the register word.
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 11, 
                    BitName = "OUTDIV4[7]",
                    Description = outdiv4Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "OUTDIV4[6]",
                    Description = outdiv4Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "OUTDIV4[5]",
                    Description = outdiv4Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "OUTDIV4[4]",
                    Description = outdiv4Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "OUTDIV4[3]",
                    Description = outdiv4Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "OUTDIV4[2]",
                    Description = outdiv4Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "OUTDIV4[1]",
                    Description = outdiv4Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "OUTDIV4[0]",
                    Description = outdiv4Description,
                    DefaultValue = true
                });
                // Left ungrouped here so that the fractional-divider group in register 11 can own
                // these bits.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "FRACDIV4[19]",
                    Description = fracdiv4Description,
                    DefaultValue = false,
                    IsStretched = true
                });
                // Bits 2, 1 and 0 default to 1, so fractional bits 19..16 start as "0111".
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "FRACDIV4[18]",
                    Description = fracdiv4Description,
                    DefaultValue = true,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "FRACDIV4[17]",
                    Description = fracdiv4Description,
                    DefaultValue = true,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "FRACDIV4[16]",
                    Description = fracdiv4Description,
                    DefaultValue = true,
                    IsStretched = true
                });
                // Only the integer group is attached here. The four loose bits belong to register
                // 11's group.
                AddBitGroup(IntegerDivide);
            }

        }

        /// <summary>
        /// Register 11, the lower 16 bits of the channel 4 fractional divider. Together with
        /// register 10 bits 3..0 they form one 20-bit group.
        /// </summary>
        public class Register11Class : Common.Register
        {
            /// <summary>
            /// 20-bit group. Its four top bits come from register 10, and its lower sixteen bits
            /// are this register's bits 15..0.
            /// </summary>
            public readonly BitGroup FractionalDivide1 = new BitGroup(20, 15);
            /// <summary>
            /// register has to be the Register10Class already built. Its bits 3..0 become group
            /// bits 19..16.
            /// </summary>
            public Register11Class(Register10Class register)
                : base(11)
            {
                // Register 10 is linked so that writes to the group reach bits 19..16.
                FractionalDivide1.Registers.Add(register);
                // Register 10's bits are added first, from 3 down to 0, because they are group
                // bits 19..16.
                FractionalDivide1.Add(register.Registers.First(x => x.BitNumber == 3) as RegisterBit);
                // Taken in order 3, 2, 1, 0 so that group bits run from 19 down to 16.
                FractionalDivide1.Add(register.Registers.First(x => x.BitNumber == 2) as RegisterBit);
                FractionalDivide1.Add(register.Registers.First(x => x.BitNumber == 1) as RegisterBit);
                FractionalDivide1.Add(register.Registers.First(x => x.BitNumber == 0) as RegisterBit);
                // Text for this register's own sixteen bits.
                const string description = "Output channel 4 20-b fractional divider setting, bits 15-0";
                // The lower sixteen defaults are bits 14, 12, 9, 6, 4 and 2, which is 0x5254. With
                // register 10's "0111" the 20-bit default is 0x75254, or 479828.
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 15, 
                    BitName = "FRACDIV4[15]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 14,
                    BitName = "FRACDIV4[14]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 13,
                    BitName = "FRACDIV4[13]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "FRACDIV4[12]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "FRACDIV4[11]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "FRACDIV4[10]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "FRACDIV4[9]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "FRACDIV4[8]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "FRACDIV4[7]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "FRACDIV4[6]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "FRACDIV4[5]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "FRACDIV4[4]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "FRACDIV4[3]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "FRACDIV4[2]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "FRACDIV4[1]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide1.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "FRACDIV4[0]",
                    Description = description,
                    DefaultValue = false
                });
                // Attached after all twenty bits are in place.
                AddBitGroup(FractionalDivide1);
            }

        }

        /// <summary>
        /// Register 13, the channel 5 counterpart of register 10.
        /// </summary>
        public class Register13Class : Common.Register
        {
            /// <summary>
            /// Channel 5 integer divide, bits 11..4.
            /// </summary>
            public readonly BitGroup IntegerDivide = new BitGroup(8, 11);
            /// <summary>
            /// Address 13. Default word: bits 1 and 0 set, which is 0x0003, or 3: integer divide
            /// field 0 and fractional bits 19..16 "0011".
            /// </summary>
            public Register13Class():base(13)
            {
                const string outdiv5Description = "Output channel 5 8-b integer divider setting";
                const string fracdiv5Description = "Output channel 5 20-b fractional divider setting, bits 19-16";
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "OUTDIV5[7]",
                    Description = outdiv5Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "OUTDIV5[6]",
                    Description = outdiv5Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "OUTDIV5[5]",
                    Description = outdiv5Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "OUTDIV5[4]",
                    Description = outdiv5Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "OUTDIV5[3]",
                    Description = outdiv5Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "OUTDIV5[2]",
                    Description = outdiv5Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "OUTDIV5[1]",
                    Description = outdiv5Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "OUTDIV5[0]",
                    Description = outdiv5Description,
                    DefaultValue = false
                });
                // Bits 3..0 stay outside the integer group so that Register14Class can take them.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "FRACDIV5[19]",
                    Description = fracdiv5Description,
                    DefaultValue = false,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "FRACDIV5[18]",
                    Description = fracdiv5Description,
                    DefaultValue = false,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "FRACDIV5[17]",
                    Description = fracdiv5Description,
                    DefaultValue = true,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "FRACDIV5[16]",
                    Description = fracdiv5Description,
                    DefaultValue = true,
                    IsStretched = true
                });
                // Only the integer group is attached here.
                AddBitGroup(IntegerDivide);
            }

        }

        /// <summary>
        /// Register 14, the lower 16 fractional bits of channel 5. Its top four bits come from
        /// register 13.
        /// </summary>
        public class Register14Class : Common.Register
        {
            /// <summary>
            /// 20-bit group for channel 5: four bits from register 13, then this register's bits
            /// 15..0.
            /// </summary>
            public readonly BitGroup FractionalDivide2 = new BitGroup(20, 15);
            /// <summary>
            /// register has to be the Register13Class already built.
            /// </summary>
            public Register14Class(Register13Class register)
                : base(14)
            {
                // Linking register 13 lets writes to the group reach bits 19..16 there.
                FractionalDivide2.Registers.Add(register);
                // Bits 3, 2, 1 and 0 of register 13 become group bits 19, 18, 17 and 16.
                FractionalDivide2.Add(register.Registers.First(x => x.BitNumber == 3) as RegisterBit);
                FractionalDivide2.Add(register.Registers.First(x => x.BitNumber == 2) as RegisterBit);
                FractionalDivide2.Add(register.Registers.First(x => x.BitNumber == 1) as RegisterBit);
                FractionalDivide2.Add(register.Registers.First(x => x.BitNumber == 0) as RegisterBit);
                const string description = "Output channel 5 20-b fractional divider setting, bits 15-0";
                // The lower sixteen defaults are bits 15, 13, 11, 8, 5, 3 and 1, which is 0xA92A.
                // With "0011" from register 13 the 20-bit default is 0x3A92A, or 239914.
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 15, 
                    BitName = "FRACDIV5[15]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 14,
                    BitName = "FRACDIV5[14]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 13,
                    BitName = "FRACDIV5[13]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "FRACDIV5[12]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "FRACDIV5[11]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "FRACDIV5[10]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "FRACDIV5[9]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "FRACDIV5[8]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "FRACDIV5[7]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "FRACDIV5[6]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "FRACDIV5[5]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "FRACDIV5[4]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "FRACDIV5[3]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "FRACDIV5[2]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "FRACDIV5[1]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide2.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "FRACDIV5[0]",
                    Description = description,
                    DefaultValue = false
                });
                // Attached once all twenty bits are in.
                AddBitGroup(FractionalDivide2);
            }

        }

        /// <summary>
        /// Register 16, the channel 6 counterpart of register 10.
        /// </summary>
        public class Register16Class : Common.Register
        {
            /// <summary>
            /// Channel 6 integer divide, bits 11..4.
            /// </summary>
            public readonly BitGroup IntegerDivide = new BitGroup(8, 11);
            /// <summary>
            /// Address 16. Default word: bit 6 only, 0x0040, or 64: integer divide field 4 and
            /// fractional bits 19..16 "0000".
            /// </summary>
            public Register16Class():base(16)
            {
                const string outdiv6Description = "Output channel 6 8-b integer divider setting";
                const string fracdiv6Description = "Output channel 6 20-b fractional divider setting, bits 19-16";
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "OUTDIV6[7]",
                    Description = outdiv6Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "OUTDIV6[6]",
                    Description = outdiv6Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "OUTDIV6[5]",
                    Description = outdiv6Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "OUTDIV6[4]",
                    Description = outdiv6Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "OUTDIV6[3]",
                    Description = outdiv6Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "OUTDIV6[2]",
                    Description = outdiv6Description,
                    DefaultValue = true
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "OUTDIV6[1]",
                    Description = outdiv6Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "OUTDIV6[0]",
                    Description = outdiv6Description,
                    DefaultValue = false
                });
                // Here the integer group is attached before bits 3..0 are added, while the other
                // integer-divide registers attach it last.
                AddBitGroup(IntegerDivide);
                // Bits 3..0 stay outside the integer group for Register17Class to take.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "FRACDIV6[19]",
                    Description = fracdiv6Description,
                    DefaultValue = false,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "FRACDIV6[18]",
                    Description = fracdiv6Description,
                    DefaultValue = false,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "FRACDIV6[17]",
                    Description = fracdiv6Description,
                    DefaultValue = false,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "FRACDIV6[16]",
                    Description = fracdiv6Description,
                    DefaultValue = false,
                    IsStretched = true
                });
            }

        }

        /// <summary>
        /// Register 17, the lower 16 fractional bits of channel 6. Its top four bits come from
        /// register 16.
        /// </summary>
        public class Register17Class : Common.Register
        {
            /// <summary>
            /// 20-bit group for channel 6.
            /// </summary>
            public readonly BitGroup FractionalDivide3 = new BitGroup(20, 15);
            /// <summary>
            /// register has to be the Register16Class already built.
            /// </summary>
            public Register17Class(Register16Class register)
                : base(17)
            {
                // Linking register 16 lets writes reach bits 19..16 there.
                FractionalDivide3.Registers.Add(register);
                // Text for this register's own bits 15..0.
                const string description = "Output channel 6 20-b fractional divider setting, bits 15-0";
                // GetBit picks the same register 16 bits 3..0 that the other fractional registers
                // find by BitNumber.
                FractionalDivide3.Add(register.GetBit(3));
                FractionalDivide3.Add(register.GetBit(2));
                FractionalDivide3.Add(register.GetBit(1));
                FractionalDivide3.Add(register.GetBit(0));
                // Every bit of register 17 defaults to 0, and so do register 16's bits 3..0, so
                // the 20-bit default is 0.
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 15, 
                    BitName = "FRACDIV6[15]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 14,
                    BitName = "FRACDIV6[14]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 13,
                    BitName = "FRACDIV6[13]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "FRACDIV6[12]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "FRACDIV6[11]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "FRACDIV6[10]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "FRACDIV6[9]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "FRACDIV6[8]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "FRACDIV6[7]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "FRACDIV6[6]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "FRACDIV6[5]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "FRACDIV6[4]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "FRACDIV6[3]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "FRACDIV6[2]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "FRACDIV6[1]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide3.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "FRACDIV6[0]",
                    Description = description,
                    DefaultValue = false
                });
                AddBitGroup(FractionalDivide3);
            }

        }

        /// <summary>
        /// Register 19, the channel 7 counterpart of register 10.
        /// </summary>
        public class Register19Class : Common.Register
        {
            /// <summary>
            /// Channel 7 integer divide, bits 11..4.
            /// </summary>
            public readonly BitGroup IntegerDivide = new BitGroup(8, 11);
            /// <summary>
            /// Address 19. Default word: bits 4 and 0 set, which is 0x0011, or 17: integer divide
            /// field 1 and fractional bits 19..16 "0001".
            /// </summary>
            public Register19Class():base(19)
            {
                const string outdiv7Description = "Output channel 7 8-b integer divider setting";
                const string fracdiv7Description = "Output channel 7 20-b fractional divider setting, bits 19-16";
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "OUTDIV7[7]",
                    Description = outdiv7Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "OUTDIV7[6]",
                    Description = outdiv7Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "OUTDIV7[5]",
                    Description = outdiv7Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "OUTDIV7[4]",
                    Description = outdiv7Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "OUTDIV7[3]",
                    Description = outdiv7Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "OUTDIV7[2]",
                    Description = outdiv7Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "OUTDIV7[1]",
                    Description = outdiv7Description,
                    DefaultValue = false
                });
                IntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "OUTDIV7[0]",
                    Description = outdiv7Description,
                    DefaultValue = true
                });
                // Loose bits 3..0, left for Register20Class.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "FRACDIV7[19]",
                    Description = fracdiv7Description,
                    DefaultValue = false,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "FRACDIV7[18]",
                    Description = fracdiv7Description,
                    DefaultValue = false,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "FRACDIV7[17]",
                    Description = fracdiv7Description,
                    DefaultValue = false,
                    IsStretched = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "FRACDIV7[16]",
                    Description = fracdiv7Description,
                    DefaultValue = true,
                    IsStretched = true
                });
                // Only the integer group is attached here.
                AddBitGroup(IntegerDivide);
            }

        }

        /// <summary>
        /// Register 20, the lower 16 fractional bits of channel 7. Its top four bits come from
        /// register 19.
        /// </summary>
        public class Register20Class : Common.Register
        {
            /// <summary>
            /// 20-bit group for channel 7.
            /// </summary>
            public readonly BitGroup FractionalDivide4 = new BitGroup(20, 15);
            /// <summary>
            /// register has to be the Register19Class already built.
            /// </summary>
            public Register20Class(Register19Class register) : base(20)
            {
                // Linking register 19 lets writes reach bits 19..16 there.
                FractionalDivide4.Registers.Add(register);
                // Bits 3..0 of register 19 are taken from 3 down, to become group bits 19..16.
                FractionalDivide4.Add(register.Registers.First(x => x.BitNumber == 3) as RegisterBit);
                FractionalDivide4.Add(register.Registers.First(x => x.BitNumber == 2) as RegisterBit);
                FractionalDivide4.Add(register.Registers.First(x => x.BitNumber == 1) as RegisterBit);
                FractionalDivide4.Add(register.Registers.First(x => x.BitNumber == 0) as RegisterBit);
                const string description = "Output channel 7 20-b fractional divider setting, bits 15-0";
                // The lower sixteen defaults are bits 13, 10, 9, 7, 6, 5, 3 and 0, which is
                // 0x26E9. With "0001" from register 19 the 20-bit default is 0x126E9, or 75497.
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 15, 
                    BitName = "FRACDIV7[15]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 14, 
                    BitName = "FRACDIV7[14]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 13, 
                    BitName = "FRACDIV7[13]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 12, 
                    BitName = "FRACDIV7[12]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 11, 
                    BitName = "FRACDIV7[11]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 10, 
                    BitName = "FRACDIV7[10]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 9, 
                    BitName = "FRACDIV7[9]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 8, 
                    BitName = "FRACDIV7[8]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 7, 
                    BitName = "FRACDIV7[7]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 6, 
                    BitName = "FRACDIV7[6]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 5, 
                    BitName = "FRACDIV7[5]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 4, 
                    BitName = "FRACDIV7[4]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 3, 
                    BitName = "FRACDIV7[3]",
                    Description = description,
                    DefaultValue = true
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 2, 
                    BitName = "FRACDIV7[2]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 1, 
                    BitName = "FRACDIV7[1]",
                    Description = description,
                    DefaultValue = false
                });
                FractionalDivide4.Add(new RegisterBit
                {
                    BitNumber = 0, 
                    BitName = "FRACDIV7[0]",
                    Description = description,
                    DefaultValue = true
                });
                // Attached once all twenty bits exist.
                AddBitGroup(FractionalDivide4);
            }
        }

        /// <summary>
        /// Register 21, read-only status: PLL unlock, loss of reference, and which reference is
        /// selected.
        /// </summary>
        public class Register21Class : Common.Register
        {
            /// <summary>
            /// Address 21. The descriptions are built before CanWrite is cleared, and the bits are
            /// added after that.
            /// </summary>
            public Register21Class():base(21)
            {
                var pllUnlockDescription = "Indicates unlock status for PLL (digital):\n“0” → PLL locked\n“1” → PLL unlocked\n";
                var loslDescription = "Loss of reference input observed at input Smart MUX output in observation window for PLL:\n“0” → Reference input present\n“1” → Loss of reference input\n";
                CanWrite = false;
                // Bits 15..3 are DefaultReadOnlyBit entries, a different bit type from the
                // DefaultBit used in register 40.
                Registers.Add(new DefaultReadOnlyBit(15));
                Registers.Add(new DefaultReadOnlyBit(14));
                Registers.Add(new DefaultReadOnlyBit(13));
                Registers.Add(new DefaultReadOnlyBit(12));
                Registers.Add(new DefaultReadOnlyBit(11));
                Registers.Add(new DefaultReadOnlyBit(10));
                Registers.Add(new DefaultReadOnlyBit(9));
                Registers.Add(new DefaultReadOnlyBit(8));
                Registers.Add(new DefaultReadOnlyBit(7));
                Registers.Add(new DefaultReadOnlyBit(6));
                Registers.Add(new DefaultReadOnlyBit(5));
                Registers.Add(new DefaultReadOnlyBit(4));
                Registers.Add(new DefaultReadOnlyBit(3));
                // Status bits 2..0 all default to 0: PLL locked, reference present and primary
                // selected, per their texts.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "PLL_UNLOCK",
                    Description = pllUnlockDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "LOS_REF",
                    Description = loslDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "SEL_REF",
                    Description = "Indicates Reference Selected for PLL:\n“0” → Primary\n“1” → Secondary\n",
                    DefaultValue = false
                });
            }
        }

        /// <summary>
        /// Register 4, the input configuration. Smart mux mode and reference, a 4-bit primary
        /// pre-divider, buffer types, enables and supplies.
        /// </summary>
        public class Register4Class : Common.Register
        {
            /// <summary>
            /// Secondary buffer type, bits 7..6. All four codes have a label, with "11" for a
            /// crystal.
            /// </summary>
            private readonly BitGroup _SecInput = new BitGroup(2, 7, new List<string>{"CML","LVDS","LVCMOS","Crystal"});
            /// <summary>
            /// Primary buffer type, bits 4..3. Code "11" has no label, although the description
            /// lists it as LVCMOS.
            /// </summary>
            private readonly BitGroup _PriInput = new BitGroup(2, 4, new List<string>{"CML","LVDS","LVCMOS"});
            /// <summary>
            /// 4-bit primary pre-divider covering bits 11..8. "0000" divides by 1 and "1111"
            /// divides by 16.
            /// </summary>
            public readonly BitGroup PriInputDivider = new BitGroup(4, 11);
            /// <summary>
            /// Address 4. Default word: bits 7, 5, 3 and 2 set, which is 0x00AC, or 172: secondary
            /// buffer "10" LVCMOS enabled, primary buffer "01" LVDS enabled, primary divide 1.
            /// </summary>
            public Register4Class():base(4)
            {
                const string Smux_pwDescription = "Smart MUX Pulse Width Selection. This bit controls\nthe Smart MUX delay and waveform reshaping.\n“00” → PLL Smart MUX Clock Delay & Reshape Disabled (default in all pin modes)\n“01” → PLL Smart MUX Clock Delay Enable \n“10” → PLL Smart MUX Clock Reshape Enable\n“11” → PLL Smart MUX Clock Delay & Reshape Enable \n";
                // In auto-select mode both input enables, bits 5 and 2, must be set.
                const string smux_modeDescription = "Smart MUX Mode Selection:\n“0” → Auto select\n“1” → Manual select\nNote: in auto select mode, both input buffers must be enabled\nSET: R4.5 = 1 and 4.2=1";
                // Text for bit 12. Per this text, the choice is ignored in auto select.
                const string smux_refDescription = "Smart MUX Selection for PLL Reference:\n“0” → Primary\n“1” → Secondary (only if REF_SEL pin is high) Ignored when smartmux is set to auto select. \n";
                const string predivDescription = "Primary Input 4-b Divider Selection\n“0000” – Divide by 1\n“1111” – Divide by 16";
                const string selbufDescription = "Secondary Input Buffer Type Selection:\n“00” → CML\n“01” → LVDS\n“10” → LVCMOS\n“11” → Crystal\n";
                const string enable_secDescription = "Secondary input enable:\n“0” → Disable\n“1” → Enable\n";
                const string pri_selbufDescription = "Primary Input Buffer Type Selection:\n“00” → CML\n“01” → LVDS\n“10” → LVCMOS\n“11” → LVCMOS\n";
                const string enable_priDescription = "Primary input enable:\n“0” → Disable\n“1” → Enable\n";
                const string sec_supplyDescription = "Supply voltage for secondary input:\n“0” → 1.8V\n“1” → 2.5/3.3V\n";
                const string pri_supplyDescription = "Supply voltage for primary input:\n“0” → 1.8V\n“1” → 2.5/3.3V\n";
                // Smart mux pulse-width bits 15..14 stay loose and default to "00".
                Registers.Add(new RegisterBit
                {
                    BitNumber = 15, 
                    BitName = "SMUX_PW[1]",
                    Description = Smux_pwDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 14,
                    BitName = "SMUX_PW[0]",
                    Description = Smux_pwDescription,
                    DefaultValue = false
                });
                // SMUX_MODE_SEL defaults to 0, auto select. The defaults also set both enable bits
                // 5 and 2, as the text asks for in that mode.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 13,
                    BitName = "SMUX_MODE_SEL",
                    Description = smux_modeDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 12,
                    BitName = "SMUX_REF_SEL",
                    Description = smux_refDescription,
                    DefaultValue = false
                });
                // Group bits 11..8, default "0000", divide 1. By the same pattern, a stored 3
                // divides by 4.
                PriInputDivider.Add(new RegisterBit
                {
                    BitNumber = 11,
                    BitName = "CLK_PRI_DIV[3]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                PriInputDivider.Add(new RegisterBit
                {
                    BitNumber = 10,
                    BitName = "CLK_PRI_DIV[2]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                PriInputDivider.Add(new RegisterBit
                {
                    BitNumber = 9,
                    BitName = "CLK_PRI_DIV[1]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                PriInputDivider.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "CLK_PRI_DIV[0]",
                    Description = predivDescription,
                    DefaultValue = false
                });
                // Secondary buffer bits 7..6 default to "10", label "LVCMOS".
                _SecInput.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "SEC_SELBUF[1]",
                    Description = selbufDescription,
                    DefaultValue = true
                });
                _SecInput.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "SEC_SELBUF[0]",
                    Description = selbufDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "EN_SEC_CLK",
                    Description = enable_secDescription,
                    DefaultValue = true
                });
                // Primary buffer bits 4..3 default to "01", label "LVDS".
                _PriInput.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "PRI_SELBUF[1]",
                    Description = pri_selbufDescription,
                    DefaultValue = false
                });
                _PriInput.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "PRI_SELBUF[0]",
                    Description = pri_selbufDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "EN_PRI_CLK",
                    Description = enable_priDescription,
                    DefaultValue = true
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "SEC_SUPPLY",
                    Description = sec_supplyDescription,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "PRI_SUPPLY",
                    Description = pri_supplyDescription,
                    DefaultValue = false
                });
                // Three groups are attached last: divider, secondary type, primary type.
                AddBitGroup(PriInputDivider);
                AddBitGroup(_SecInput);
                AddBitGroup(_PriInput);
            }

            /// <summary>
            /// "Disable" is derived from the enable bit alone. Otherwise the buffer label is
            /// returned.
            /// </summary>
            public string PrimaryInputType
            {
                // With the defaults, bit 2 is 1 and code "01" gives "LVDS". A single enable bit
                // means there is no static-drive case here, unlike the output channels.
                get
                {
                    if (ReadBit(2) == "0")
                        return "Disable";
                    return _PriInput.GUIValue;
                }
                // Trace for "CML": bit 2 is set and code "00" is written. For "Disable", bit 2 is
                // cleared and the text "Disable" is passed to the type group, where it is not a
                // label.
                set
                {
                    BatchWrite = true;
                    // The enable bit follows the value, and the type is written in the same batch.
                    SetBit(2, value != "Disable");
                    _PriInput.SetValue(value);
                    BatchWrite = false;
                }
            }

            /// <summary>
            /// Secondary input, with enable bit 5 and type bits 7..6. The default reads "LVCMOS".
            /// </summary>
            public string SecondaryInputType
            {
                get
                {
                    if (ReadBit(5) == "0")
                        return "Disable";
                    return _SecInput.GUIValue;
                }
                // Same two steps as PrimaryInputType, with bit 5 for the enable.
                set
                {
                    BatchWrite = true;
                    SetBit(5, value != "Disable");
                    _SecInput.SetValue(value);
                    BatchWrite = false;
                }
            }
        }

        /// <summary>
        /// Register 5, driver type and enable for output channels 0 and 1, plus their shared supply
        /// bit.
        /// </summary>
        public class Register5Class : Common.Register
        {
            /// <summary>
            /// Channel 1 type field, bits 8..7. Codes "00" and "01" both carry the LVDS label.
            /// </summary>
            private readonly BitGroup _OutputChannel1Type = new BitGroup(2, 8, new List<string> { "LVDS", "LVDS", "CML", "LVPECL" });
            /// <summary>
            /// Channel 0 type field, bits 4..3.
            /// </summary>
            private readonly BitGroup _OutputChannel0Type = new BitGroup(2, 4, new List<string> { "LVDS", "LVDS", "CML", "LVPECL" });
            private readonly BitGroup _OutputChannel1Enable = new BitGroup(2, 6);
            private readonly BitGroup _OutputChannel2Enable = new BitGroup(2, 2);
            /// <summary>
            /// Address 5. Default word: bits 5 and 1 set, which is 0x0022, or 34, the same layout
            /// and defaults as register 7.
            /// </summary>
            public Register5Class() : base(5)
            {
                const string sel_ch1Description = "Output Channel 1 Type Selection:\n“00”, “01” → LVDS\n“10” → CML\n“11” → LVPECL\n";
                const string en_ch1Description = "Output channel 1 enable:\n“00” → Disable\n“01” → Enable\n“10” → Drive static ‘0’\n“11” → Drive static ‘1’\n";
                const string sel_ch0Description = "Output Channel 0 Type Selection:\n“00”, “01” → LVDS\n“10” → CML\n“11” → LVPECL\n";
                const string en_ch0Description = "Output channel 0 enable:\n“00” → Disable\n“01” → Enable\n" +
                    "“10” → Drive static ‘0’\n“11” → Drive static ‘1’\n";
                const string supplyDescription = "Output Channels 0 and 1 Supply Voltage Selection:\n“0” → 1.8V\n“1” → 2.5/3.3V\n";
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                Registers.Add(new DefaultBit(9, false));
                _OutputChannel1Type.Add(new RegisterBit
                {
                    BitNumber = 8,
                    BitName = "SEL_DRVR_CH1[1]",
                    Description = sel_ch1Description,
                    DefaultValue = false
                });
                _OutputChannel1Type.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "SEL_DRVR_CH1[0]",
                    Description = sel_ch1Description,
                    DefaultValue = false
                });
                // Enable bits 6..5 of channel 1 are loose bits, read and written by number in
                // OutputChannel1Type.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "EN_CH1[1]",
                    Description = en_ch1Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "EN_CH1[0]",
                    Description = en_ch1Description,
                    DefaultValue = true
                });
                _OutputChannel0Type.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "SEL_DRVR_CH0[1]",
                    Description = sel_ch0Description,
                    DefaultValue = false
                });
                _OutputChannel0Type.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "SEL_DRVR_CH0[0]",
                    Description = sel_ch0Description,
                    DefaultValue = false
                });
                // Enable bits 2..1 of channel 0 work the same way for OutputChannel0Type.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "EN_CH0[1]",
                    Description = en_ch0Description,
                    DefaultValue = false
                });
                Registers.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "EN_CH0[0]",
                    Description = en_ch0Description,
                    DefaultValue = true
                });
                // Shared supply bit for channels 0 and 1, default 0.
                Registers.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "SUPPLY_CH0_1",
                    Description = supplyDescription,
                    DefaultValue = false
                });
                AddBitGroup(_OutputChannel1Type);
                AddBitGroup(_OutputChannel0Type);
            }

            /// <summary>
            /// Same rules as in register 7. Enable code "00" reads as Disable, and any type other
            /// than Disable sets bit 5.
            /// </summary>
            public string OutputChannel1Type
            {
                // Enable "00" reads as "Disable". Otherwise the type label is returned, "LVDS" by
                // default.
                get
                {
                    if (ReadBit(6) == "0" && ReadBit(5) == "0") 
                        return "Disable";
                    return _OutputChannel1Type.GUIValue;
                }
                // Trace for "LVPECL": bit 5 is set, bit 6 is untouched, and the type code becomes
                // "11". FillFromFrequencyValues does not take this path, because it passes only
                // "Enable" and "Disable".
                set
                {
                    BatchWrite = true;
                    SetBit(5, true);
                    if (value == "Disable")
                    {
                        SetBit(6, false);
                        SetBit(5, false);
                    }
                    else if (value == "Enable")
                    {
                        SetBit(6, false);
                        SetBit(5, true);
                    }
                    _OutputChannel1Type.SetValue(value);
                    BatchWrite = false;
                }
            }

            /// <summary>
            /// Channel 0 uses enable bits 2..1, with the same rules as channel 1.
            /// </summary>
            public string OutputChannel0Type
            {
                // Channel 0 getter, using bits 2 and 1 for the enable test.
                get
                {
                    if (ReadBit(2) == "0" && ReadBit(1) == "0") 
                        return "Disable";
                    return _OutputChannel0Type.GUIValue;
                }
                // Channel 0 setter, with bit 1 in place of bit 5 and bit 2 in place of bit 6.
                set
                {
                    BatchWrite = true;
                    SetBit(1, true);
                    if (value == "Disable")
                    {
                        SetBit(2, false);
                        SetBit(1, false);
                    }
                    else if (value == "Enable")
                    {
                        SetBit(2, false);
                        SetBit(1, true);
                    }
                    _OutputChannel0Type.SetValue(value);
                    BatchWrite = false;
                }
            }
        }

        /// <summary>
        /// Register 6, the 8-bit integer divider shared by output channels 0 and 1.
        /// </summary>
        public class Register6Class : Common.Register
        {
            /// <summary>
            /// 8-bit field covering bits 7..0.
            /// </summary>
            private readonly BitGroup _OutputIntegerDivide = new BitGroup(8, 7);
            /// <summary>
            /// Address 6. Default divider bit 2 gives 00000100, which is 4, a divide of 5.
            /// </summary>
            public Register6Class() : base(6)
            {
                const string outdiv0_1Description = "Output channels 0 and 1 8-b output integer divider setting";
                Registers.Add(new DefaultBit(15, false));
                Registers.Add(new DefaultBit(14, false));
                Registers.Add(new DefaultBit(13, false));
                Registers.Add(new DefaultBit(12, false));
                Registers.Add(new DefaultBit(11, false));
                Registers.Add(new DefaultBit(10, false));
                Registers.Add(new DefaultBit(9, false));
                Registers.Add(new DefaultBit(8, false));
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 7,
                    BitName = "OUTDIV0_1[7]",
                    Description = outdiv0_1Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 6,
                    BitName = "OUTDIV0_1[6]",
                    Description = outdiv0_1Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 5,
                    BitName = "OUTDIV0_1[5]",
                    Description = outdiv0_1Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 4,
                    BitName = "OUTDIV0_1[4]",
                    Description = outdiv0_1Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 3,
                    BitName = "OUTDIV0_1[3]",
                    Description = outdiv0_1Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 2,
                    BitName = "OUTDIV0_1[2]",
                    Description = outdiv0_1Description,
                    DefaultValue = true
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 1,
                    BitName = "OUTDIV0_1[1]",
                    Description = outdiv0_1Description,
                    DefaultValue = false
                });
                _OutputIntegerDivide.Add(new RegisterBit
                {
                    BitNumber = 0,
                    BitName = "OUTDIV0_1[0]",
                    Description = outdiv0_1Description,
                    DefaultValue = false
                });
                AddBitGroup(_OutputIntegerDivide);
            }

            /// <summary>
            /// Divide minus one, clamped at 0, for example 5 stored as 4. The write is batched.
            /// </summary>
            public int OutputIntegerDivideValue
            {
                // The default stored 4 reads back as 5. Int32.Parse throws FormatException on text
                // that is not an integer.
                get { return Int32.Parse(_OutputIntegerDivide.GUIValue) + 1; }
                set
                {
                    // BatchWrite goes back to false only after SetValue returns.
                    BatchWrite = true;
                    var output = value - 1;
                    // An IntegerDivide1 of 0, or a null turned into 0, becomes -1 here and is
                    // clamped to a stored 0, which reads back as 1.
                    if (output < 0) output = 0;
                    _OutputIntegerDivide.SetValue(output.ToString());
                    BatchWrite = false;
                }
            }
        }
    }
}
