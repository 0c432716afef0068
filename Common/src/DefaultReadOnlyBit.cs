/*
 * A DefaultBit built with false, described as reading 0.
 */
namespace Common
{
    public class DefaultReadOnlyBit : DefaultBit
    {
        public DefaultReadOnlyBit(int bitNumber)
            : base(bitNumber, false)
        {
            Description = "This bit will read a “0”";
        }
    }
}
