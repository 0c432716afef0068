/*
 * Declares contracts for a clock model with inputs, a VCO and dividers, for single register bits
 * or bit groups, and for the register that gives FractionalDividerSolver its enable bit and
 * predivide group.
 */
using GalaSoft.MvvmLight.Command;
namespace Common
{
    public interface ICommonClock
    {
        double PriInput { get; set; }
        double SecInput { get; set; }
        double UsedInput { get; }
        double VCOValue { get; }
        double PSAOutput { get; }
        double PSBOutput { get; }

        int NDivider { get; set; }
        long MDivider { get; set; }
        int InputDivide { get; }
        int PSADivide{get; set; }
        int PostLFDivide { get; set; }  
        void Recalculate();
    }

    public interface IRegisterBitThing
    {
        int BitNumber { get; }
        string GUIValue { get; }
        void SetValue(string value);
        void SetValue(bool value);
        void ReadInValue(bool value);
    }

    /// <summary>
    /// FractionalDividerSolver changes OutputChannelType from "Disable" to "Enable" when it is
    /// given a nonzero target.
    /// </summary>
    public interface IFractionalSettingsRegister
    {
        RegisterBit FractionalEnableBit { get; }
        string OutputChannelType { get; set; }
        void EnableDivider(string toEnable);
        BitGroup OutputChannelPredivide { get; set; }
    }
}
