/*
 * Reserved register bit with a fixed name and description whose value comes from its default,
 * because ReadInValue ignores it and editing depends on a global mode flag.
 */
namespace Common
{
    public class DefaultBit : RegisterBit
    {
        public DefaultBit(int bitNumber, bool defaultValue = false)
        {
            BitNumber = bitNumber;
            BitName = "RESERVED";
            Description = "This bit must be set to 0";
            DefaultValue = defaultValue;
            AllowUserEdit = false;
        }
        
    }
}
