/*
 * Holds an output's name, type and divide value.
 */
namespace PhaseNoise
{
    public class PhaseNoiseOutput
    {
        public string OutputName { get; set; }
        public string OutputType { get; set; }
        public double Divide { get; set; }
    }
}
