/*
 * Holds one shared clock setup, reached through Instance; the private constructor leaves the
 * eagerly created static object as the only one. Every divider starts at 1.
 */
namespace Common
{
    public class StandardClock
    {
        private static StandardClock _Instance = new StandardClock();
        public static StandardClock Instance
        {
            get
            {
                return _Instance;
            }
        }

        private StandardClock()
        {
            RDivide = 1;
            PDivide = 1;
            NDivide = 1;
            MDivide = 1;
        }

        public double Input { get; set; }

        public double RDivide { get; set; }

        public double PDivide { get; set; }

        public double NDivide { get; set; }

        public double MDivide { get; set; }

        /// <summary>
        /// Both this and Output return Input unchanged, whatever the dividers hold.
        /// </summary>
        public double VCOValue
        {
            get
            {
                return Input;
            }
        }

        public double Output
        {
            get
            {
                return Input;
            }
        }

    }

}
