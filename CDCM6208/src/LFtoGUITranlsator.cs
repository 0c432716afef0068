/*
 * Converts the fixed settings for C3, R3 and the CP current between a display form with units (pF,
 * Ω, A) and a shorter LF form, and the bool picks the direction, true meaning display to LF. Each
 * method has one switch per direction with eight exact-match string cases. Any other value,
 * including null, falls through to an empty string.
 */
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Common;

namespace CDCM6208
{
    /// <summary>
    /// Every member is static, so callers use the methods without creating an instance.
    /// </summary>
    public class LFtoGUITranlsator
    {
        /// <summary>
        /// Example: C3Translate("310pF", true) returns "310p", and C3Translate("310p", false)
        /// returns "310pF"; matching is exact and case-sensitive.
        /// </summary>
        public static string C3Translate(string value, bool guiToLF)
        {
            if (guiToLF)
            {
                switch (value)
                {
                    case "35pF": return "35p";
                    case "112.5pF": return "112.5p";
                    case "177.5pF": return "177.5p";
                    case "242.5pF": return "242.5p";
                    case "310pF": return "310p";
                    case "377.5pF": return "377.5p";
                    case "445pF": return "445p";
                    case "562.5pF": return "562.5p";
                }
            }
            else
            {
                switch (value)
                {
                    case "35p": return "35pF";
                    case "112.5p": return "112.5pF";
                    case "177.5p": return "177.5pF";
                    case "242.5p": return "242.5pF";
                    case "310p": return "310pF";
                    case "377.5p": return "377.5pF";
                    case "445p": return "445pF";
                    case "562.5p": return "562.5pF";
                }
            }
            // An unmatched value in either direction yields an empty string, never null.
            return "";
        }

        public static string R3Translate(string value, bool guiToLF)
        {
            if (guiToLF)
            {
                switch (value)
                {
                    case "10Ω": return "10";
                    case "30Ω": return "30";
                    case "60Ω": return "60";
                    case "100Ω": return "100";
                    case "530Ω": return "530";
                    case "1050Ω": return "1050";
                    case "2080Ω": return "2080";
                    case "4010Ω": return "4010";
                }
            }
            else
            {
                // The reverse table takes the larger values in k notation, so R3Translate("1.05k",
                // false) gives "1050Ω", while R3Translate("1050", false) matches nothing and
                // returns an empty string.
                switch (value)
                {
                    case "10": return "10Ω";
                    case "30": return "30Ω";
                    case "60": return "60Ω";
                    case "100": return "100Ω";
                    case "530": return "530Ω";
                    case "1.05k": return "1050Ω";
                    case "2.08k": return "2080Ω";
                    case "4.01k": return "4010Ω";
                }
            }
            return "";
        }

        public static string CPTranslate(string value, bool guiToLF)
        {
            if (guiToLF)
            {
                switch (value)
                {
                    case "500uA": return "500u";
                    case "1.0mA": return "1.0m";
                    case "1.5mA": return "1.5m";
                    case "2.0mA": return "2.0m";
                    case "2.5mA": return "2.5m";
                    case "3.0mA": return "3.0m";
                    case "3.5mA": return "3.5m";
                    case "4.0mA": return "4.0m";
                }
            }
            else
            {
                // Some reverse keys are spelled differently from the forward outputs: "1000u" maps
                // to "1.0mA" and "2m" maps to "2.0mA". Meanwhile CPTranslate("2.0mA", true)
                // returns "2.0m", which this table does not match.
                switch (value)
                {
                    case "500u": return "500uA";
                    case "1000u": return "1.0mA";
                    case "1.5m": return "1.5mA";
                    case "2m": return "2.0mA";
                    case "2.5m": return "2.5mA";
                    case "3m": return "3.0mA";
                    case "3.5m": return "3.5mA";
                    case "4m": return "4.0mA";
                }
            }
            return "";
        }
    }
}
